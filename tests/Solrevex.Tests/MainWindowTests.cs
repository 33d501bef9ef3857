using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.jalnetix.solrevex.Client;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Controller.A_Controller;
using Solrevex.Method;
using Solrevex.View;
using Xunit;

namespace Solrevex.Tests
{
    /// <summary>
    /// The main window's jobs (StartViewController, startForm) against the server stand-in, after a real login.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Account A. Account B in the data file exists only for its invite code.
        /// </summary>
        private const string User = "13800000001";

        /// <summary>A data file with one app and server 1 (two nodes), accounts A (User) and B (invite code 222222), and extra top-level entries.</summary>
        private static string Data(string accountA = "", string extra = "")
        {
            // accountA is raw JSON put inside A's object and extra is raw JSON put at the top
            // level, so both must start with a comma.
            string pwd = Encrypt_Util.GetMd5("secret1");
            return ClientHarness.WriteData("{ \"AgentSequence\": \"7\", \"defaultServerId\": 1, \"WeitoutilReserve\": \"标准加速\", "
                + "\"accounts\": [ { \"userId\": \"" + User + "\", \"pwd\": \"" + pwd + "\"" + accountA + " }, { \"userId\": \"13800000002\", \"pwd\": \"" + pwd + "\", \"inviteCode\": \"222222\" } ], "
                + "\"apps\": [ { \"appId\": 1, \"nikeName\": \"Solrevex\", \"iconId\": \"1\", \"channel\": \"jalnetix\", \"type\": \"pc\", \"appServerInfos\": [ { \"serverId\": 1, \"serverName\": \"电信一区\" } ] } ], "
                + "\"servers\": [ { \"ServerId\": 1, \"ServerName\": \"电信一区\", \"Os\": 1, \"PktimeOut\": 3000, \"TimeoutThreshold\": 5, "
                + "\"AppServerInfo\": [ { \"serverId\": 1, \"serverName\": \"电信一区\", \"Ip\": \"127.0.0.2\", \"Port\": 9810, \"ZoneIndex\": 1 } ], "
                + "\"lstNodeInfo\": [ { \"noteId\": \"101\", \"NodeName\": \"上海\" }, { \"noteId\": \"102\", \"NodeName\": \"广州\" } ] } ]" + extra + " }");
        }

        /// <summary>Logs in as LoginForm's button does and waits until the main window has shown the app list.</summary>
        private static startForm Login(ClientHarness h)
        {
            // Sends the login request directly on the UI thread, skipping the login form's fields.
            h.Invoke(() => LoginController.thisController.LoginReq((int)ViewEnum.LoginType.LOGIN_TYPE_STANDARD_INT, User, Encrypt_Util.GetMd5("secret1")));
            // A filled server list shows the app list answer has been handled, not only that the
            // window opened.
            Assert.True(h.WaitFor(() => h.Controller.mainForm.Visible && Find<ComboBox>(h, "comboBoxServer").Items.Count > 0), "the main window did not show the app list");
            return h.Controller.mainForm;
        }

        private static T Find<T>(ClientHarness h, string name) where T : Control
        {
            // Searches all nested controls. Single throws unless the name is unique.
            return (T)h.Controller.mainForm.Controls.Find(name, true).Single();
        }

        private static void Click(ClientHarness h, string button)
        {
            h.Invoke(() => Find<Button>(h, button).PerformClick());
        }

        private static void Type(ClientHarness h, string textBox, string text)
        {
            h.Invoke(() => Find<TextBox>(h, textBox).Text = text);
        }

        private static string Prompt()
        {
            // Returns the first control's text of a visible form named "Prompt", or null when none
            // is shown.
            return Application.OpenForms.Cast<Form>().Where(f => f.Name == "Prompt" && f.Visible).Select(f => f.Controls[0].Text).FirstOrDefault();
        }

        private static void AssertPrompt(ClientHarness h, string text)
        {
            // On failure the message also gives the prompt actually shown.
            Assert.True(h.WaitFor(() => Prompt() == text), "prompt '" + text + "' not shown; shown: " + h.Invoke(Prompt));
        }

        private static StartViewController Start
        {
            get { return StartViewController.thisController; }
        }

        [Fact]
        public void AppListFillsTheWindowAndChoosingAServerSetsServerId()
        {
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                h.Invoke(() =>
                {
                    Assert.Equal("7", Find<Label>(h, "labelAgentSequence").Text);
                    Assert.Equal("标准加速", Find<Label>(h, "labelAccleStyle").Text);
                    ComboBox servers = Find<ComboBox>(h, "comboBoxServer");
                    // Each item is the app's nikeName, a space, and the server name.
                    Assert.Equal(new object[] { "Solrevex 电信一区" }, servers.Items.Cast<object>());
                    servers.SelectedIndex = 0;
                    Assert.Equal("1", Start.ServerID);
                    Assert.Equal("pc", Start.QQType);
                    Assert.Equal(1, Start.gameId);
                });
                Assert.Empty(h.UiErrors);
            }
        }

        /// <summary>A process named as the resource "ProcessExist - frmUpMessage" says (QQ), run from a copy of sleep.</summary>
        private static Process StartGame()
        {
            // A fresh directory per test, so parallel runs do not clash over the copied file.
            string dir = Path.Combine(Path.GetTempPath(), "solrevex-game-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The copy is named QQ so the client's process check sees a running game. It needs
            // /bin/sleep to exist.
            File.Copy("/bin/sleep", Path.Combine(dir, "QQ"));
            // sleep 120 keeps the process alive well past the test. It is killed in finally.
            return Process.Start(new ProcessStartInfo(Path.Combine(dir, "QQ"), "120") { UseShellExecute = false });
        }

        [Fact]
        public void GameTimerAsksForAServerThenGetsItsNodeInfoAndWaits40sForAnUnpaidUser()
        {
            using (Process game = StartGame())
            using (ClientHarness h = new ClientHarness(Data()))
            {
                try
                {
                    Login(h);
                    // The game is running but no server is chosen yet, so the client asks for one.
                    AssertPrompt(h, Resources.MessageText.MessageSelectServer);
                    h.Invoke(() => Find<ComboBox>(h, "comboBoxServer").SelectedIndex = 0);
                    h.WaitForLine("request 2011 GetServerNodeInfoReq user " + User);
                    // 40000 ms is the interval for an account without PropValue.
                    Assert.True(h.WaitFor(() => Start.timer.Interval == 40000), "the unpaid interval was not set");
                    h.Invoke(() =>
                    {
                        Assert.Equal(40000, Start.actIntervalTime);
                        Assert.Equal(1, Start.CurServerId);
                        Assert.Equal("电信一区", Start.CurOwnerServerName);
                        Assert.Equal("127.0.0.2", Start.CurAppServerInfo.Ip);
                        // The server's PktimeOut of 3000 is not taken and no address is set, so an
                        // unpaid user gets no acceleration.
                        Assert.Equal(0, Start.CurPktimeout);
                        Assert.Equal("", Start.QQServerIP);
                    });
                }
                finally
                {
                    game.Kill();
                }
            }
        }

        [Fact]
        public void GameTimerStoresThresholdsAndAcceleratesForAPayingUser()
        {
            using (Process game = StartGame())
            using (ClientHarness h = new ClientHarness(Data(", \"PropValue\": \"vip\"")))
            {
                try
                {
                    Login(h);
                    h.Invoke(() => Find<ComboBox>(h, "comboBoxServer").SelectedIndex = 0);
                    h.WaitForLine("request 2013 UseAccelerateReq user " + User);
                    Assert.True(h.WaitFor(() => Start.QQServerIP == "127.0.0.2"), "the acceleration address was not taken");
                    h.Invoke(() =>
                    {
                        Assert.Equal(3000, Start.CurPktimeout);
                        Assert.Equal(5, Start.CurTimeOutThreshold);
                        // A paying user's timer runs every 5000 ms instead of 40000.
                        Assert.Equal(5000.0, Start.timer.Interval);
                    });
                }
                finally
                {
                    game.Kill();
                }
            }
        }

        [Fact]
        public void GameTimerOfTheXMBuildAsksForThePcAppListWithTheChannelFromServerId()
        {
            using (Process game = StartGame())
            using (ClientHarness h = new ClientHarness(Data()))
            {
                try
                {
                    // IsXM is static and is reset in finally so later tests run the normal build.
                    ClientConfig.IsXM = true;
                    Login(h);
                    h.Invoke(() => Start.ServerID = "12");
                    h.WaitForLine("request 2009 GetPcAppInfoListReq user " + User);
                    // then the node info of the selected server
                    h.WaitForLine("request 2011 GetServerNodeInfoReq user " + User);
                    h.Invoke(() =>
                    {
                        // "12" is 49, 50; shifted by 128: 177, 178
                        Assert.Equal(Convert.ToBase64String(new byte[] { 177, 178 }), Start.Channel);
                        // The XM build uses PackageProto.APPID rather than the app id 1 from the
                        // data file.
                        Assert.Equal(PackageProto.APPID, Start.gameId);
                    });
                }
                finally
                {
                    ClientConfig.IsXM = false;
                    game.Kill();
                }
            }
        }

        [Fact]
        public void AccelerationTakesTheServersAddressOrShowsTheRefusal()
        {
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                Click(h, "buttonAccelerate");
                AssertPrompt(h, "请先选择区服");
                // Without a server, acceleration is refused before the loading window appears.
                Assert.False(h.Invoke(() => Loading.GetInstance().Visible));
                // Server 99 is not in the data file. The callback throws if run, so the empty
                // UiErrors check at the end proves it is not called on failure.
                h.Invoke(() => Start.GetServerNodeInfoReq(1, 99, r => { throw new InvalidOperationException("callback on failure"); }));
                AssertPrompt(h, "区服不存在");
                // A null callback is accepted on success.
                h.Invoke(() => Start.GetServerNodeInfoReq(1, 1, null));
                Assert.True(h.WaitFor(() => Start.CurAppServerInfo != null));
                Click(h, "buttonAccelerate");
                // no node is known yet (node details not asked for): the address is taken, acceleration does not start
                AssertPrompt(h, Resources.MessageText.MessageSelectNode);
                Assert.Equal("127.0.0.2", h.Invoke(() => Start.QQServerIP));
                h.Invoke(() =>
                {
                    Assert.Equal(9810, Start.CurAppServerInfo.Port);
                    Assert.Equal(1, Start.CurAppServerInfo.ZoneIndex);
                });
                Assert.Empty(h.UiErrors);
            }
        }

        [Fact]
        public void NodeDetailsListTheNodes()
        {
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                Click(h, "buttonNodeDetail");
                Assert.True(h.WaitFor(() => Find<ListBox>(h, "listBoxNode").Items.Count == 2));
                h.Invoke(() =>
                {
                    Assert.Equal(new object[] { "上海", "广州" }, Find<ListBox>(h, "listBoxNode").Items.Cast<object>());
                    // Listing the nodes selects none of them.
                    Assert.Equal(-1, Find<ListBox>(h, "listBoxNode").SelectedIndex);
                    Assert.Equal(2, StartViewController.CurNoteInfos.Count);
                });
            }
        }

        private static NodeInfo Node(string name, string reserve = "")
        {
            return new NodeInfo { NodeName = name, Reserve1 = reserve };
        }

        [Fact]
        public void CheckNodeReturnsTheFirstSpecNodeNamedLikeOneOfTenDistinctNormalNodes()
        {
            // Ten normal nodes, n0 to n9, all with an empty Reserve1.
            List<NodeInfo> nodes = Enumerable.Range(0, 10).Select(i => Node("n" + i)).ToList();
            // "x" is a spec node matching no normal name. spec and later both match, but spec
            // comes first.
            NodeInfo other = Node("x", "spec"), spec = Node("n3", "spec"), later = Node("n4", "spec");
            nodes.AddRange(new[] { other, spec, later });
            // The very instance is returned, not an equal copy.
            Assert.Same(spec, StartViewController.checkNode(nodes));
            // fewer than ten distinct normal names: nothing
            nodes[9].NodeName = "n0";
            // Now only nine distinct normal names (n0 to n8) remain.
            Assert.Null(StartViewController.checkNode(nodes));
            // fewer than ten entries at all
            Assert.Null(StartViewController.checkNode(nodes.Take(9).ToList()));
            // no spec node named like a normal one
            nodes[9].NodeName = "n9";
            // Take(11) keeps the ten normal nodes and "x", so no spec node matches a normal name.
            Assert.Null(StartViewController.checkNode(nodes.Take(11).ToList()));
        }

        [Fact]
        public void PropsSetTheFlagsTheMoneyTheCompanionButtonAndTheHighestVipLevel()
        {
            // Prop 40 with Count 5 shows as money 5. Prop 118 gives level 4, and beats 115 as the
            // highest.
            string props = ", \"props\": [ { \"PropId\": 40, \"Count\": 5 }, { \"PropId\": 33, \"Count\": 1 }, { \"PropId\": 11, \"Count\": 1 }, { \"PropId\": 118, \"Count\": 1 }, { \"PropId\": 115, \"Count\": 1 } ]";
            using (ClientHarness h = new ClientHarness(Data(props)))
            {
                // VipCWLevel is static and survives between tests, so it is reset before each
                // check.
                ClientConfig.VipCWLevel = 0;
                Login(h);
                Assert.True(h.WaitFor(() => Find<Button>(h, "buttonON").Enabled), "the companion mode was not opened");
                Assert.True(h.WaitFor(() => ClientConfig.VipCWLevel == 4));
                h.Invoke(() =>
                {
                    Assert.Equal("钱：5", Find<Label>(h, "labelMoney").Text);
                    Assert.Equal(1, h.Controller.JswmessageGold);
                    Assert.Equal(1, h.Controller.JswmessageMoney);
                    Assert.Equal(1, h.Controller.JswmessageMagic);
                    Assert.Equal(0, h.Controller.JswmessageTrade);
                });
            }
        }

        [Fact]
        public void VipLevelComesFromProps115To118AndAnEmptyListKeepsIt()
        {
            using (ClientHarness h = new ClientHarness(Data(", \"props\": [ { \"PropId\": 117, \"Count\": 1 }, { \"PropId\": 115, \"Count\": 1 } ]")))
            {
                ClientConfig.VipCWLevel = 0;
                Login(h);
                // 117 with 115 gives 3: the highest wins.
                Assert.True(h.WaitFor(() => ClientConfig.VipCWLevel == 3));
            }
            // No props are sent here, so the level 3 left by the block above must stay.
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                // the answers come in order: once the invite info (sent after the VIP request) is shown, the VIP answer was handled
                Assert.True(h.WaitFor(() => Find<Button>(h, "buttonWelfareGiveaway").Visible));
                Assert.Equal(3, ClientConfig.VipCWLevel);
            }
        }

        [Fact]
        public void GiftCodeGivesItsPropsOnceThenIsRefused()
        {
            using (ClientHarness h = new ClientHarness(Data("", ", \"giftCodes\": { \"GIFT-1\": [ { \"PropId\": 40, \"Count\": 7 } ] }")))
            {
                Login(h);
                // The padded code is still accepted, so the client trims it before sending.
                Type(h, "textBoxGiftCode", " GIFT-1 ");
                Click(h, "buttonGiftCode");
                Assert.True(h.WaitFor(() => Find<Label>(h, "labelMoney").Text == "钱：7"), "the gift was not shown");
                Click(h, "buttonGiftCode");
                // A second use of the same code is refused with code 1.
                AssertPrompt(h, "code:1");
            }
        }

        [Fact]
        public void InviteCodeClosesTheWelfarePanelOrShowsTheRefusal()
        {
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                Assert.True(h.WaitFor(() => Find<Button>(h, "buttonWelfareGiveaway").Visible), "no welfare offer");
                Click(h, "buttonWelfareGiveaway");
                Assert.True(h.Invoke(() => Find<Panel>(h, "panelWelfareGiveawayInvite").Visible));
                // An invite code held by no account.
                Type(h, "textBoxInviteCode", "999999");
                Click(h, "buttonInviteCode");
                AssertPrompt(h, "邀请码无效");
                Type(h, "textBoxInviteCode", "222222");
                // Account B's invite code.
                Click(h, "buttonInviteCode");
                Assert.True(h.WaitFor(() => !Find<Panel>(h, "panelWelfareGiveawayInvite").Visible && !Find<Button>(h, "buttonWelfareGiveaway").Visible), "the welfare offer stayed");
            }
        }

        [Fact]
        public void MailsAreShownAndAnEmptyInboxShowsNothing()
        {
            string mail = ", \"mails\": [ { \"emailId\": 1, \"title\": \"欢迎\", \"emailType\": 1, \"readType\": 0, \"effectDate\": 0, \"content\": \"祝您愉快\" } ]";
            using (ClientHarness h = new ClientHarness(Data("", mail)))
            {
                Login(h);
                Click(h, "buttonEmail");
                // A mail is shown as title, a full-width colon, then content.
                AssertPrompt(h, "欢迎：祝您愉快");
            }
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                Click(h, "buttonEmail");
                // Waits until the mail request has gone out, then 2 s more for any empty prompt.
                h.WaitForLine("request 2029 GetUserEmailInfoReq");
                Assert.False(h.WaitFor(() => Prompt() == "", 2000), "an empty prompt was shown");
            }
        }

        [Fact]
        public void QQLoginParameterZeroChoosesTheBuiltInRefreshAndAMissingOneIsPrompted()
        {
            using (ClientHarness h = new ClientHarness(Data("", ", \"parameters\": { \"QQsdkLogin\": \"0\" }")))
            {
                Login(h);
                Click(h, "buttonQQLogin");
                AssertPrompt(h, "请重新登录QQ，使加速生效");
            }
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                Click(h, "buttonQQLogin");
                AssertPrompt(h, "参数不存在");
            }
        }

        [Fact]
        public void AdvertClickIsRecorded()
        {
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                // Static advert data, cleared in finally so other tests see none.
                StartViewController.AdvertImage = new Image[] { new Bitmap(40, 30) };
                StartViewController.AdvertUrlPath = new[] { "" };
                try
                {
                    Click(h, "buttonAdvert");
                    Assert.True(h.WaitFor(() => Application.OpenForms.OfType<ShowAdvertForm>().Any(f => f.Visible)), "the advert was not shown");
                    h.Invoke(() =>
                    {
                        Control panel = Application.OpenForms.OfType<ShowAdvertForm>().Single().Controls[0];
                        // OnMouseClick is protected, so a left click at (5, 5) on the advert panel
                        // is raised by reflection.
                        typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    });
                    h.WaitForLine("advert click " + User);
                }
                finally
                {
                    StartViewController.AdvertImage = null;
                    StartViewController.AdvertUrlPath = null;
                }
                Assert.Empty(h.UiErrors);
            }
        }

        [Fact]
        public void VerifyCodeBytesBecomeTheImage()
        {
            // This harness has no data file, since only the image decoding is checked.
            using (ClientHarness h = new ClientHarness())
            using (MemoryStream png = new MemoryStream())
            {
                new Bitmap(60, 20).Save(png, ImageFormat.Png);
                Start.VerifyCode = png.ToArray();
                // The bytes decode back to the 60×20 picture they were saved from.
                Assert.Equal(new Size(60, 20), Start.Get_img().Size);
            }
        }

        [Fact]
        public void ClosingTheMainWindowEndsTheProgram()
        {
            using (ClientHarness h = new ClientHarness(Data()))
            {
                Login(h);
                h.Invoke(() => h.Controller.mainForm.CloseFormNow());
                Assert.True(h.WaitFor(() => !h.Running), "the program kept running");
            }
        }
    }
}
