using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using com.jalnetix.solrevex.Client.proto;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using psTools;
using Solrevex.Controller;
using Solrevex.Controller.A_Controller;
using Solrevex.Method;
using Solrevex.Tap;
using Solrevex.Util;
using Solrevex.View;
using Xunit;

namespace Solrevex.Tests
{
    /// <summary>
    /// Acceleration (TapController, WFPController, XmlController). Each test runs in a fresh working directory with the
    /// Windows-program stand-ins (stubs/WindowsPrograms) first on PATH; they record their command lines in a log there.
    /// </summary>
    public class AccelerationTests : IDisposable
    {
        /// <summary>
        /// The folder five levels above the test binaries: the one that holds stubs/.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        const string User = "13800000009";
        /// <summary>
        /// The second route's gateway is not an IP address; the first test expects the client to
        /// skip it and add only the first route.
        /// </summary>
        const string Routes = "{ \"1\": [ { \"Gateway\": \"127.0.9.0\", \"Mask\": \"255.255.255.0\", \"Metric\": 1 }, { \"Gateway\": \"bad\", \"Mask\": \"255.0.0.0\", \"Metric\": 2 } ] }";

        readonly string oldDir = Environment.CurrentDirectory;
        readonly string log;

        public AccelerationTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "solrevex-tap-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            log = Path.Combine(dir, "windows-programs.log");
            Environment.SetEnvironmentVariable("WINDOWS_PROGRAMS_LOG", log);
            string programs = Path.Combine(Root, "stubs", "WindowsPrograms");
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH is split on ':' here. The programs folder is prepended only once, so PATH does
            // not grow with each test.
            if (!path.StartsWith(programs + ":"))
            {
                Environment.SetEnvironmentVariable("PATH", programs + ":" + path);
            }
            // the node of the server stand-in's data, and the acceleration server
            NodeInfo node = new NodeInfo { LocalIp = "127.0.8.2", NextHop = "127.0.8.1", PreHop = "127.0.8.1" };
            node.NodeList.Add(new NodeItem { Ip = "127.0.1.1", CityCode = "SH", NetName = "ct", NodeId = 101 });
            TapController.curNoteInfo = node;
            Config.ip = "127.0.0.2";
            Config.nodeId = 1;
            Config.baseName = "";
        }

        public void Dispose()
        {
            // Stops a tap still running from a failed test, so the next test starts with none.
            if (TapController.isProcStarted())
            {
                TapController.stopTap();
            }
            Environment.CurrentDirectory = oldDir;
        }

        /// <summary>
        /// The server stand-in's data with an account and a route list for game 1 that also holds an address that is not one
        /// </summary>
        static string RoutesData()
        {
            // The data.json copied beside the tests, with its routes and accounts replaced. The
            // password is stored as an MD5 hash because the client sends it that way.
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            data["routes"] = JObject.Parse(Routes);
            data["accounts"] = JArray.Parse("[ { \"userId\": \"" + User + "\", \"pwd\": \"" + Encrypt_Util.GetMd5("secret1") + "\" } ]");
            return ClientHarness.WriteData(data.ToString());
        }

        List<string> Log()
        {
            // No log file yet means no Windows program has been run in this directory.
            return File.Exists(log) ? File.ReadAllLines(log).ToList() : new List<string>();
        }

        [Fact]
        public void AccelerationFromTheMainWindowAddsTheServersRoutesAndStopDeletesOnlyThese()
        {
            using (ClientHarness h = new ClientHarness(RoutesData()))
            {
                h.Invoke(() => LoginController.thisController.LoginReq((int)ViewEnum.LoginType.LOGIN_TYPE_STANDARD_INT, User, Encrypt_Util.GetMd5("secret1")));
                Assert.True(h.WaitFor(() => h.Controller.mainForm.Visible && Find<ComboBox>(h, "comboBoxServer").Items.Count > 0), "not logged in");
                // the user chooses the area; its node info (as the game timer asks for it), the node details, then the acceleration button
                h.Invoke(() => Find<ComboBox>(h, "comboBoxServer").SelectedIndex = 0);
                h.Invoke(() => StartViewController.thisController.GetServerNodeInfoReq(1, 1, null));
                Click(h, "buttonNodeDetail");
                Assert.True(h.WaitFor(() => StartViewController.thisController.CurAppServerInfo != null && StartViewController.CurNoteInfos.Count > 0));
                Click(h, "buttonAccelerate");
                Assert.True(h.WaitFor(() => Log().Any(l => l.StartsWith("route "))), "no route command");
                Assert.Equal(EStartMode.标准加速, h.Invoke(() => h.Controller.mode));
                Assert.True(h.Controller.aop.isDaemonStarted());
                Assert.Contains("clash.exe -f config.yaml -config-prefix config -ext-ctl 9099 -ext-ctl-path /" + Config.routeName, Log());
                // the server's route list, through the first node's address; the address that is none is skipped
                string add = Assert.Single(Log().Where(l => l.StartsWith("route ")));
                // The gateway is the node's LocalIp and the metric is the one from the route list.
                Assert.StartsWith("route add 127.0.9.0 MASK 255.255.255.0 127.0.8.2 metric 1 if ", add);

                // Deleting the log leaves only the commands run by stopping.
                File.Delete(log);
                Click(h, "buttonAccelerate");
                Assert.Equal(EStartMode.未知, h.Invoke(() => h.Controller.mode));
                Assert.False(h.Controller.aop.isDaemonStarted());
                // only the route that was added is deleted, then the node's own addresses
                Assert.Equal(new[] { "route delete 127.0.9.0", "route delete 127.0.1.1", "route delete 127.0.8.2" }, Log().Where(l => l.StartsWith("route ")));
                Assert.Contains("devcon_x64.exe disable tap0901", Log());
                Assert.Empty(h.UiErrors);
            }
        }

        static T Find<T>(ClientHarness h, string name) where T : Control
        {
            return (T)h.Controller.mainForm.Controls.Find(name, true).Single();
        }

        static void Click(ClientHarness h, string button)
        {
            h.Invoke(() => Find<Button>(h, button).PerformClick());
        }

        [Fact]
        public void StartOpenVPNStartsClashByDefaultAndOpenVpnOnceOvServerSaveChoseIt()
        {
            using (ClientHarness h = new ClientHarness(RoutesData()))
            {
                AopController aop = h.Invoke(() => h.Controller.aop);
                // no mode file: the standard mode, clash with its files
                h.Invoke(() => TapController.startOpenVPN());
                Assert.True(aop.isDaemonStarted());
                Assert.Contains(Log(), l => l.StartsWith("clash.exe "));
                Assert.True(h.WaitFor(() => Log().Contains("clash.exe running")), "clash blocked on its output");
                Assert.Equal("127.0.0.2\r\n", File.ReadAllText("openvpn/server.txt"));
                Assert.True(h.WaitFor(() => Log().Any(l => l.StartsWith("route add 127.0.9.0 "))));
                h.Invoke(() => TapController.stopTap());
                Assert.False(aop.isDaemonStarted());

                // the route list says OpenVPN: ovServerSave keeps that choice in the mode file, which the next start reads
                Config.route[0].type = "openvpn";
                TapController.ovServerSave();
                // With the in-memory list cleared, the OpenVPN choice can only come from the mode
                // file.
                Config.route = null;
                // Gives the .ovpn file name asserted below.
                Config.baseName = "nbench";
                File.Delete(log);
                h.Invoke(() => TapController.startOpenVPN());
                Assert.True(aop.isDaemonStarted());
                // The two netsh commands must be the first ones run.
                Assert.Equal(new[] { "netsh interface set interface name=solrevex admin=enabled", "netsh interface ip dump" }, Log().Take(2));
                Assert.Contains("openvpn.exe login.cert nbench.ovpn", Log());
                Assert.DoesNotContain(Log(), l => l.StartsWith("clash.exe"));
                h.Invoke(() => TapController.stopTap());
                Assert.False(aop.isDaemonStarted());
            }
        }

        [Fact]
        public void StartOpenVPNThreedKeepsTheStartedProxyRunning()
        {
            using (ClientHarness h = new ClientHarness(RoutesData()))
            {
                h.Invoke(() => TapController.startOpenVPN_threed());
                Assert.True(h.WaitFor(() => Log().Contains("clash.exe running")), "clash did not start or blocked on its output");
                Assert.True(h.WaitFor(() => Log().Any(l => l.StartsWith("route add 127.0.9.0 "))));
                // Leaves time for the start task to finish, so the checks below see the state
                // after it ended.
                System.Threading.Thread.Sleep(500);
                // the start task has ended: acceleration goes on
                Assert.True(TapController.isProcStarted());
                Assert.DoesNotContain("devcon_x64.exe disable tap0901", Log());
            }
        }

        [Fact]
        public void IsDnsDHCPReadsTheStaticDnsServersOfTheAdapters()
        {
            // the adapters that isDnsDHCP reads, with static DNS servers as Windows keeps them in the registry
            string[] keys = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet && n.OperationalStatus == OperationalStatus.Up)
                .Select(n => @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces\" + n.Id).ToArray();
            Assert.NotEmpty(keys);
            Action<string> nameServer = value =>
            {
                foreach (string key in keys)
                {
                    RegistryKey rk = Registry.LocalMachine.CreateSubKey(key);
                    rk.SetValue("EnableDHCP", "0");
                    rk.SetValue("NameServer", value);
                }
            };
            TapController.netName = "solrevex";
            try
            {
                nameServer("114.114.114.114,8.8.8.8");
                // Each call reads the adapters again. With a single server, _DNS2 is 0.0.0.0.
                TapController.isDnsDHCP();
                Assert.Equal(new[] { IPAddress.Parse("114.114.114.114"), IPAddress.Parse("8.8.8.8") }, new[] { TapController._DNS1, TapController._DNS2 });
                nameServer("8.8.8.8");
                TapController.isDnsDHCP();
                Assert.Equal(new[] { IPAddress.Parse("8.8.8.8"), new IPAddress(0) }, new[] { TapController._DNS1, TapController._DNS2 });
            }
            finally
            {
                foreach (string key in keys)
                {
                    // false: a key that is already gone does not throw.
                    Registry.LocalMachine.DeleteSubKeyTree(key, false);
                }
            }
        }

        static object Call(string type, string method, params object[] args)
        {
            // The types are looked up by name in the client's assembly. GetMethod finds only
            // public methods. Exceptions come back wrapped in TargetInvocationException.
            return typeof(Config).Assembly.GetType(type).GetMethod(method).Invoke(null, args);
        }

        [Fact]
        public void CheckProxyIsTrueOnlyWhenTheSocks5ServerAcceptsTheUser()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            List<string> seen = new List<string>();
            System.Threading.Tasks.Task.Run(() =>
            {
                // SOCKS5 server (RFC 1928) that wants user/password (RFC 1929) and accepts user/pass
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream s = client.GetStream();
                        byte[] b = new byte[515];
                        // Reads the greeting as version, method count and one method, so the
                        // client must offer exactly one method.
                        s.Read(b, 0, 3);
                        // Version 5 and method 2, the user/password method, so the client must
                        // authenticate.
                        s.Write(new byte[] { 5, 2 }, 0, 2);
                        // One read is expected to take the whole request: version, user length,
                        // user, password length, password.
                        s.Read(b, 0, b.Length);
                        string user = Encoding.ASCII.GetString(b, 2, b[1]);
                        string pass = Encoding.ASCII.GetString(b, 3 + b[1], b[2 + b[1]]);
                        lock (seen) seen.Add(user + "/" + pass);
                        // Status 0 accepts and any other value refuses.
                        s.Write(new byte[] { 1, (byte)(user == "user" && pass == "pass" ? 0 : 1) }, 0, 2);
                    }
                }
            });
            try
            {
                Assert.Equal(true, Call("Solrevex.Controller.WFPController", "checkProxy", "127.0.0.1", port, "user", "pass"));
                Assert.Equal(false, Call("Solrevex.Controller.WFPController", "checkProxy", "127.0.0.1", port, "user", "wrong"));
                Assert.Equal(new[] { "user/pass", "user/wrong" }, seen);
            }
            finally
            {
                // Stop makes AcceptTcpClient throw, which ends the server task.
                listener.Stop();
            }
            // nothing listens there any more
            Assert.Equal(false, Call("Solrevex.Controller.WFPController", "checkProxy", "127.0.0.1", port, "user", "pass"));
        }

        [Fact]
        public void GetVersionReadsTheWebsite()
        {
            // Takes a free port by binding port 0 and releasing it, so python can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process web = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 --directory \"" + Path.Combine(Root, "stubs", "WebSite") + "\" " + port) { UseShellExecute = false, RedirectStandardError = true });
            string oldSite = Config.webSite;
            try
            {
                Config.webSite = "http://127.0.0.1:" + port;
                object version = null;
                // Up to 100 tries 100 ms apart, about 10 s, while http.server starts.
                for (int i = 0; i < 100 && version == null; i++)
                {
                    try
                    {
                        version = Call("Solrevex.Controller.XmlController", "getVersion");
                    }
                    catch (System.Reflection.TargetInvocationException)
                    {
                        System.Threading.Thread.Sleep(100);//not listening yet
                    }
                }
                // The version served from stubs/WebSite.
                Assert.Equal("1.0.0.0", version);
            }
            finally
            {
                Config.webSite = oldSite;
                web.Kill();
            }
        }

        [Fact]
        public void FileEncryptionEncryptsTheUsersElementsForDesProtected()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Root><user><pwd>secret 密码</pwd></user><pwd>two</pwd><url>http://127.0.0.1</url></Root>");
            // Every pwd element at any depth is encrypted, not only the one under user; other
            // elements are left as they are.
            Call("Solrevex.Controller.XmlController", "fileEncryption", "pwd", doc);

            XmlNodeList pwd = doc.GetElementsByTagName("pwd");
            Assert.NotEqual("secret 密码", pwd[0].InnerText);
            // The non-ASCII text checks that it survives the round trip.
            Assert.Equal("secret 密码", new DesProtected("5").Decrypt(pwd[0].InnerText));
            Assert.Equal("two", new DesProtected("5").Decrypt(pwd[1].InnerText));
            Assert.Equal("http://127.0.0.1", doc.SelectSingleNode("Root/url").InnerText);
        }
    }
}
