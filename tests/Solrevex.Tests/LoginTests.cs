using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Controller.A_Controller;
using Solrevex.Method;
using Solrevex.View;
using Xunit;

namespace Solrevex.Tests
{
    /// <summary>
    /// The login window's jobs as a user does them (type, click) on the real client, against the server stand-in.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Known logs in with secret1, Banned carries phoneBanned, Forbidden carries forbidden, and
        /// Fresh has no account in the data file.
        /// </summary>
        const string Known = "13800000001", Banned = "13800000002", Forbidden = "13800000003", Fresh = "13800000009";

        /// <summary>
        /// The stored password is the MD5 of the plain text, the same form the client sends. The
        /// flag is raw JSON put inside the object, so it must start with a comma.
        /// </summary>
        static string Account(string userId, string pwd, string flag = "")
        {
            return "{\"userId\":\"" + userId + "\",\"pwd\":\"" + Encrypt_Util.GetMd5(pwd) + "\"" + flag + "}";
        }

        /// <summary>
        /// With the default "{}" no channel has a version entry. 13900000000 is listed only for the
        /// blacklist registration test.
        /// </summary>
        static string Data(string versions = "{}")
        {
            return ClientHarness.WriteData("{\"versions\":" + versions + ",\"blacklist\":[\"13900000000\"],\"accounts\":["
                + Account(Known, "secret1") + "," + Account(Banned, "secret1", ",\"phoneBanned\":true") + ","
                + Account(Forbidden, "secret1", ",\"forbidden\":true") + "]}");
        }

        static LoginForm Form(ClientHarness h)
        {
            return h.Controller.loadView.loginForm;
        }

        /// <summary>
        /// Controls are set inside h.Invoke so they are only touched on the UI thread. An omitted
        /// code clears the code box.
        /// </summary>
        static void Fill(ClientHarness h, string user, string pwd, string code = "")
        {
            h.Invoke(() =>
            {
                LoginPanel p = Form(h).loginForm;
                p.textBox_UserId.Text = user;
                p.textBox_PWD.Text = pwd;
                p.textBox_Code.Text = code;
            });
        }

        /// <summary>Clicks a button; a click that opens a modal box is only queued (wait=false).</summary>
        static void Click(ClientHarness h, string text, bool wait = true)
        {
            h.Invoke(() =>
            {
                // Single throws unless exactly one button on the whole form has this text.
                Button button = Controls(Form(h)).OfType<Button>().Single(b => b.Text == text);
                if (wait)
                {
                    button.PerformClick();
                }
                else
                {
                    // Queued rather than run, so Invoke returns before a modal box blocks the UI
                    // thread's click handler.
                    button.BeginInvoke(new Action(button.PerformClick));
                }
            });
        }

        static Control[] Controls(Control root)
        {
            // Depth first, each parent before its children, so nested buttons are found too.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c))).ToArray();
        }

        static bool ShowsMessage(ClientHarness h, string text)
        {
            return h.WaitFor(() => Form(h).panel_login_message.Visible && Form(h).panel_login_message.Text == text);
        }

        /// <summary>Asks for a code for phone (button) and returns the one the server "texts".</summary>
        static string Code(ClientHarness h, string phone)
        {
            Fill(h, phone, "");
            Click(h, "获取验证码");
            // For example, the line "verify code 13800000009 123456" splits into four words, and
            // the fourth (index 3) is the code.
            return h.WaitForLine("verify code " + phone + " ").Split(' ')[3];
        }

        /// <summary>Waits for the message box that the UI thread shows modally, and closes it; returns its text.</summary>
        static string CloseBox(ClientHarness h)
        {
            Form box = null;
            // The lambda assigns box as a side effect, so the found form can be read once the wait
            // succeeds.
            Assert.True(h.WaitFor(() => (box = Application.OpenForms.OfType<MsgBoxForm>().FirstOrDefault()) != null));
            return h.Invoke(() =>
            {
                // All label texts are joined by single spaces, so a one-label box returns just its
                // text.
                string text = string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text));
                box.Close();
                return text;
            });
        }

        static bool InMainWindow(ClientHarness h)
        {
            return h.WaitFor(() => h.Controller.mainForm.Visible && !Form(h).Visible);
        }

        [Fact]
        public void VerifyCode_IsTextedByTheServer_UntilTooManyAreAsked()
        {
            using (var h = new ClientHarness(Data()))
            {
                Assert.Matches("^[0-9]{6}$", Code(h, Fresh));
                Assert.True(ShowsMessage(h, "【验证码】请求成功"));
                // These four requests plus the first make five codes for the same phone.
                for (int i = 0; i < 4; i++)
                {
                    Code(h, Fresh);
                }
                // the sixth code within 15 minutes: -12
                Click(h, "获取验证码");
                Assert.True(ShowsMessage(h, "【验证码】请求失败"));
            }
        }

        [Fact]
        public void Register_NeedsTheTextedCode_AndANewAccount()
        {
            using (var h = new ClientHarness(Data()))
            {
                string code = Code(h, Fresh);
                // This code is sure to differ from the texted one, so the failure comes from the
                // wrong code only.
                Fill(h, Fresh, "12345", code == "000000" ? "111111" : "000000");
                Click(h, "注册");
                Assert.True(ShowsMessage(h, "【注册】请求失败"));

                // Known already has an account, so even a correct code is refused.
                Fill(h, Known, "secret1", Code(h, Known));
                Click(h, "注册");
                Assert.True(ShowsMessage(h, "【注册】账号已存在"));

                Fill(h, Fresh, "12345", code);
                Click(h, "注册");
                h.WaitForLine("registered " + Fresh);
                // back to the login panel; a password under 6 characters offers the change-password entry
                Assert.True(h.WaitFor(() => !Form(h).loginForm.Visible && Form(h).panel_login.Visible && Form(h).panel_login_ChangePWD_User.Visible));
                Assert.Equal(LoginForm.loginType.login, LoginController.nowLoginType);

                // the kept account and password log in
                Click(h, "登录");
                Assert.True(InMainWindow(h));
            }
        }

        [Fact]
        public void Login_WrongPasswordIsShown_RightOneOpensTheMainWindowAndStoresTheAccount()
        {
            using (var h = new ClientHarness(Data()))
            {
                Fill(h, Known, "secret2");
                Click(h, "登录");
                Assert.True(ShowsMessage(h, "密码错误"));
                Assert.Null(LoginController.UserId);

                Fill(h, Known, "secret1");
                Click(h, "登录");
                Assert.True(InMainWindow(h));
                Assert.Equal(Known, h.Invoke(() => Form(h).panel_login_Text.Text));
                string[] stored = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserInfo.txt"));
                // UserInfo.txt holds exactly two lines: the user id, then the token.
                Assert.Equal(new[] { Known, LoginController.Token }, stored);
                Assert.Equal(32, LoginController.Token.Length);
            }
        }

        [Fact]
        public void Login_BarredAccountsAreTold()
        {
            using (var h = new ClientHarness(Data()))
            {
                Fill(h, Banned, "secret1");
                Click(h, "登录");
                Assert.Equal("您的账号已经被限制登录，如有问题，请联系客服。", CloseBox(h));

                Fill(h, Forbidden, "secret1");
                Click(h, "登录");
                Assert.Equal("此账号被禁止登录", CloseBox(h));
                // This waits the full 1000 ms to show the password message never appears for a
                // forbidden account.
                Assert.False(h.WaitFor(() => Form(h).panel_login_message.Text == "密码错误", 1000), "the password was not wrong");
                Assert.False(h.Invoke(() => h.Controller.mainForm.Visible));
            }
        }

        [Fact]
        public void Login_WithoutAccount_AsksFirst_AndCancelSendsNothing()
        {
            using (var h = new ClientHarness(Data()))
            {
                Fill(h, "", "secret1");
                // wait=false because this click opens a modal box.
                Click(h, "登录", false);
                Form box = null;
                // This box is matched by its type name, unlike the MsgBoxForm that CloseBox waits
                // for.
                Assert.True(h.WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null));
                h.Invoke(() => box.Close());
                Assert.True(h.WaitFor(() => !Form(h).panel_login_message.Visible));
                // The next request the server sees is the code request (1009), so cancelling sent
                // no login request.
                Click(h, "获取验证码");
                Assert.StartsWith("request 1009 ", h.WaitForLine("request "));
            }
        }

        [Fact]
        public void ChangePassword_WithTheTextedCode_ThenTheNewPasswordLogsIn()
        {
            using (var h = new ClientHarness(Data()))
            {
                string code = Code(h, Known);
                Fill(h, Known, "secret2", code == "000000" ? "111111" : "000000");
                Click(h, "修改密码");
                Assert.True(ShowsMessage(h, "【密码】请求失败"));

                Fill(h, Known, "secret2", code);
                Click(h, "修改密码");
                h.WaitForLine("password changed " + Known);
                Assert.True(h.WaitFor(() => !Form(h).loginForm.Visible && !Form(h).panel_login_ChangePWD_User.Visible));
                Click(h, "登录");
                Assert.True(InMainWindow(h));
            }
        }

        [Fact]
        public void CheckVersion_IsSkippedForJalnetix_OtherwiseEachAnswerIsHandled()
        {
            // Port 0 lets the OS pick a free port. It is released at once so HttpListener can bind
            // it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var web = new HttpListener();
            web.Prefixes.Add("http://127.0.0.1:" + port + "/");
            web.Start();
            // An arbitrary payload that the downloaded file must match byte for byte.
            byte[] setup = { 77, 90, 1, 2, 3 };
            string asked = null;
            // Only one request is served, since BeginGetContext is called once.
            web.BeginGetContext(r =>
            {
                HttpListenerContext c = web.EndGetContext(r);
                asked = c.Request.Url.AbsolutePath;
                c.Response.OutputStream.Write(setup, 0, setup.Length);
                c.Response.Close();
            }, null);
            string url = "\"updateAddress\":\"http://127.0.0.1:" + port + "/download/Solrevex\"";
            // Removed first, so the file's appearance proves this run downloaded it.
            File.Delete(Const_Util.UPDATE_FILE_NAME);
            try
            {
                using (var h = new ClientHarness(Data("{\"beta\":{\"version\":\"99.0.0.0\"," + url + "},\"old\":{\"version\":\"0.0.0.0\"," + url + "}}")))
                {
                    // Under the default channel "jalnetix" no version request goes out: the next
                    // request is the code request.
                    Click(h, "检查更新");
                    Click(h, "获取验证码");
                    Assert.StartsWith("request 1009 ", h.WaitForLine("request "));

                    // A channel with no version entry gives error code 1.
                    LoginController.channelID = "unknown";
                    Click(h, "检查更新");
                    Assert.True(ShowsMessage(h, "更新失败，错误码 1"));

                    LoginController.channelID = "beta";
                    Click(h, "检查更新");
                    Assert.True(h.WaitFor(() => File.Exists(Const_Util.UPDATE_FILE_NAME)));
                    // The requested path is the updateAddress path plus "." and the version.
                    Assert.Equal("/download/Solrevex.99.0.0.0", asked);
                    Assert.Equal(setup, File.ReadAllBytes(Const_Util.UPDATE_FILE_NAME));

                    // no newer version: the check is done (state 3); nobody is logged in, so the login window stays
                    LoginController.channelID = "old";
                    Click(h, "检查更新");
                    Assert.True(h.WaitFor(() => h.Controller.loadView.state == 3));
                    Assert.True(h.Invoke(() => Form(h).Visible && !h.Controller.mainForm.Visible));
                    Assert.Empty(h.UiErrors);
                }
            }
            finally
            {
                // channelID is static, so it is restored for the tests that follow.
                LoginController.channelID = "jalnetix";
                web.Close();
            }
        }

        [Fact]
        public void RegistResultsArrivingOffTheUiThread_AreShownWithAndWithoutTheirText()
        {
            using (var h = new ClientHarness(Data()))
            {
                // Called straight from the test thread, not through h.Invoke.
                LoginController.thisController.RegistResp(new RegistResp { result = 1 });
                Assert.True(ShowsMessage(h, "【注册】请求失败"));
                // This result shows the same message as registering an existing account through
                // the form.
                LoginController.thisController.RegistResp(new RegistResp { result = 65537 });
                Assert.True(ShowsMessage(h, "【注册】账号已存在"));
            }
        }

        [Fact]
        public void Register_BlacklistedPhone_ClosesTheClient()
        {
            using (var h = new ClientHarness(Data()))
            {
                string code = Code(h, "13900000000");
                Fill(h, "13900000000", "secret1", code);
                Click(h, "注册");
                Assert.Equal("用户注册请求：该账号是黑名单用户，系统禁止注册。", CloseBox(h));
                // The blacklist answer shuts the client down after the box is closed.
                Assert.True(h.WaitFor(() => !h.Running));
            }
        }
    }
}
