using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Controller.A_Controller;
using Solrevex.Util;
using Solrevex.View;
using Xunit;

namespace Solrevex.Tests
{
    /// <summary>
    /// Notices and adverts as the client shows them: the push message from the server stand-in, and the advert
    /// windows of StartViewController.ShowAdvert, clicked through their own handlers. Links go to a recorder named
    /// xdg-open put first on PATH, which writes the link it was given to a file.
    /// </summary>
    public class NoticeTests : IDisposable
    {
        /// <summary>
        /// A fresh name per run, so runs on the same machine never read each other's recorded
        /// links.
        /// </summary>
        static readonly string opened = Path.Combine(Path.GetTempPath(), "solrevex-opened-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs once before the first test, so every test finds the recorder already first on PATH.
        /// </summary>
        static NoticeTests()
        {
            string bin = Directory.CreateDirectory(opened + ".bin").FullName;
            string recorder = Path.Combine(bin, "xdg-open");
            // The quoted "$1" writes a link with & or # whole, and each call appends one line.
            File.WriteAllText(recorder, "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + recorder).WaitForExit();
            // Putting this folder first makes it shadow any real xdg-open.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// A field initializer, so each test gets its own harness with this push message, built
        /// before the constructor body runs.
        /// </summary>
        readonly ClientHarness h = new ClientHarness(ClientHarness.WriteData(
            "{ \"push\": { \"title\": \"【pelvalor】财务安全公告\", \"content\": \"今晚维护\", \"link\": \"http://127.0.0.1:9801/\", \"remark\": \"客服\" } }"));

        public NoticeTests()
        {
            // File.Delete does not throw on a missing file; after it, File.Exists(opened) means
            // this test opened a link.
            File.Delete(opened);
        }

        public void Dispose()
        {
            h.Dispose();
        }

        static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        /// <summary>A click (or, with "OnMouseMove", a move) as the control gets it from the window system.</summary>
        static void Click(Control control, string raise = "OnMouseClick")
        {
            // Calls the protected handler by reflection; the point (10, 10) lies inside the
            // control.
            typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
        }

        static Form ShownBox()
        {
            // Matched by type name, not by type.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Shows one advert through ShowAdvert and posts a click on it (a dialog it opens blocks the click).</summary>
        ShowAdvertForm ShowAndClick(string link)
        {
            return h.Invoke(() =>
            {
                StartViewController.AdvertImage = new Image[] { new Bitmap(240, 120) };
                StartViewController.AdvertUrlPath = new string[] { link };
                StartViewController.thisController.ShowAdvert(null, EventArgs.Empty);
                ShowAdvertForm advert = Open<ShowAdvertForm>();
                // Posted rather than run here, so a modal dialog the click opens does not block
                // this Invoke.
                advert.BeginInvoke(new Action(() => Click(advert.Controls[0])));
                return advert;
            });
        }

        [Fact]
        public void PushMessageShowsNoticeWithItsTextsAtBottomRight()
        {
            h.Invoke(() => StartViewController.thisController.GetPushBDCMsgReq());

            Assert.True(h.WaitFor(() => Open<PopForm>() != null));
            h.Invoke(() =>
            {
                PopForm notice = Open<PopForm>();
                string[] texts = notice.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                Assert.Contains("【pelvalor】财务安全公告", texts);
                // Content and remark share one label, joined by a newline.
                Assert.Contains("今晚维护\n客服", texts);
                // this title has its own background
                Assert.NotNull(notice.BackgroundImage);
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                // One pixel in from the right edge, flush with the bottom.
                Assert.Equal(new Point(screen.Width - notice.Width - 1, screen.Height - notice.Height), notice.Location);
                notice.BeginInvoke(new Action(() => Click(notice, "OnMouseMove")));
            });
            // moving over the notice opens nothing; a click shows a box, then opens the notice's link
            Assert.False(h.WaitFor(() => ShownBox() != null || File.Exists(opened), 1000));
            h.Invoke(() => Open<PopForm>().BeginInvoke(new Action(() => Click(Open<PopForm>()))));
            Assert.True(h.WaitFor(() => ShownBox() != null));
            // The link is opened only once the box is closed.
            h.Invoke(() => ShownBox().Close());
            Assert.True(h.WaitFor(() => File.Exists(opened)));
            // Exactly one line: the link was opened once.
            Assert.Equal("http://127.0.0.1:9801/\n", File.ReadAllText(opened));
            h.Invoke(() =>
            {
                PopForm notice = Open<PopForm>();
                notice.Closebutton.PerformClick();
                Assert.True(notice.IsDisposed);
            });
        }

        [Fact]
        public void AdvertClickOpensItsLinkReportsAndCloses()
        {
            ShowAdvertForm advert = ShowAndClick("http://127.0.0.1:9801/advert?a=1&b=2#top");

            h.WaitForLine("advert click ");
            Assert.True(h.WaitFor(() => advert.IsDisposed));
            Assert.True(h.WaitFor(() => File.Exists(opened)));
            // Query and fragment come through intact as one argument.
            Assert.Equal("http://127.0.0.1:9801/advert?a=1&b=2#top\n", File.ReadAllText(opened));
            Assert.Empty(h.UiErrors);
        }

        [Theory]
        [InlineData("http://set/")]
        [InlineData("")]
        public void AdvertClickWithoutWebLinkOpensNoPage(string link)
        {
            ShowAdvertForm advert = ShowAndClick(link);

            // An empty link opens no settings dialog.
            if (link != "")
            {
                // the settings dialog is modal: the advert stays until it is closed
                Assert.True(h.WaitFor(() => Open<SetForm>() != null));
                Assert.False(h.Invoke(() => advert.IsDisposed));
                h.Invoke(() => Open<SetForm>().AcceptButton.PerformClick());
            }
            Assert.True(h.WaitFor(() => advert.IsDisposed));
            // No settings dialog is left open.
            Assert.Null(h.Invoke(() => Open<SetForm>()));
            Assert.False(File.Exists(opened));
            Assert.Empty(h.UiErrors);
        }
    }

    public class SerializeTests
    {
        [Fact]
        public void SerializeReadsMessageBack()
        {
            GetPushBDCMsgResp message = new GetPushBDCMsgResp { code = 0, title = "公告", content = "维护", link = "http://127.0.0.1/", remark = "今晚" };

            byte[] data = Serialize.serialize(message);
            GetPushBDCMsgResp generic = Serialize.deserialize<GetPushBDCMsgResp>(data);
            GetPushBDCMsgResp byType = (GetPushBDCMsgResp)Serialize.deserialize(data, typeof(GetPushBDCMsgResp));

            foreach (GetPushBDCMsgResp read in new[] { generic, byType })
            {
                Assert.Equal(new object[] { 0, "公告", "维护", "http://127.0.0.1/", "今晚" }, new object[] { read.code, read.title, read.content, read.link, read.remark });
            }
        }
    }
}
