using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace Solrevex.Tests
{
    /// <summary>
    /// AutoUpdate.exe run as a child process under Mono, in a fresh folder, against its own
    /// python3 http.server on a free port; each test reads what the updater left on disk. Its message
    /// boxes are answered with a Return key sent to its window over X (PressReturn).
    /// </summary>
    public class AutoUpdateTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "autoupdate-" + Guid.NewGuid().ToString("N"));
        readonly string server, app, url;
        Process http, child;

        public AutoUpdateTests()
        {
            server = Directory.CreateDirectory(Path.Combine(root, "server")).FullName;
            app = Directory.CreateDirectory(Path.Combine(root, "app")).FullName;
            // Port 0 gets a free port, which is released before python binds it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            url = "http://127.0.0.1:" + port;
            UpdateData.Stubs(server, app, url);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The pattern also catches the files beside AutoUpdate.exe, such as its .config. The
            // child runs from app, so it must find everything there.
            foreach (var f in Directory.GetFiles(bin, "AutoUpdate.exe*"))
                File.Copy(f, Path.Combine(app, Path.GetFileName(f)));
            foreach (var f in Directory.GetFiles(bin, "System.*.dll"))
                File.Copy(f, Path.Combine(app, Path.GetFileName(f)));
            // exec replaces the shell with python, so killing this process stops the server
            // itself.
            http = Start("/bin/sh", "-c \"exec python3 -m http.server --bind 127.0.0.1 " + port + " >/dev/null 2>&1\"", server);
            // Waits until the server accepts connections, so the updater does not start before it.
            Until(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
        }

        static Process Start(string file, string args, string dir)
        {
            var si = new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false };
            // Mono then resolves paths case-insensitively and accepts backslashes, as the Windows
            // updater expects.
            si.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(si);
        }

        static bool Until(Func<bool> done, int seconds = 60)
        {
            // Polls every 200 ms. Returns false on timeout instead of throwing, so each caller
            // asserts with its own message.
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(200);
            }
            return true;
        }

        string At(string path) { return Path.Combine(app, path); }

        void Run(Func<bool> done)
        {
            child = Start("mono", "AutoUpdate.exe", app);
            Assert.True(Until(done), "AutoUpdate did not get there in time");
        }

        [Fact]
        public void UpdateIsApplied()
        {
            string remote = File.ReadAllText(Path.Combine(server, "update.xml"));
            // The updater exits by itself only when no message box is waiting.
            Run(() => child.HasExited);
            Assert.Equal(File.ReadAllText(Path.Combine(server, "nodes.json")), File.ReadAllText(At("config/nodes.json")));
            Assert.Equal("Solrevex 1.0.2\n", File.ReadAllText(At("data/notice.txt")));
            Assert.False(File.Exists(At("logs/old.log")));
            Assert.Equal(remote, File.ReadAllText(At("update.xml")));
            // The backup of the local update.xml is removed after a successful update.
            Assert.False(File.Exists(At("update_Backup.xml")));
        }

        [Fact]
        public void NothingChangesWhenRemoteIsNotNewer()
        {
            // The remote version is not newer, so no file may change and data/ must never be
            // created.
            UpdateData.Write(Path.Combine(server, "update.xml"), UpdateData.Xml(url, "1.0.1", new[] { "nodes.json" }, new[] { "config" }, new[] { "old.log" }, new[] { "logs" }));
            string local = File.ReadAllText(At("update.xml")), nodes = File.ReadAllText(At("config/nodes.json"));
            Run(() => child.HasExited);
            Assert.Equal(local, File.ReadAllText(At("update.xml")));
            Assert.Equal(nodes, File.ReadAllText(At("config/nodes.json")));
            Assert.True(File.Exists(At("logs/old.log")));
            Assert.False(Directory.Exists(At("data")));
        }

        [Fact]
        public void FailedDownloadRestoresUpdateXml()
        {
            // Without notice.txt on the server, its download fails during the update.
            File.Delete(Path.Combine(server, "notice.txt"));
            string local = File.ReadAllText(At("update.xml"));
            // A temp folder present with no backup left means update.xml has been restored while
            // the error box is shown.
            Run(() => Directory.Exists(At("temp")) && !File.Exists(At("update_Backup.xml")));
            Assert.False(child.HasExited, "the error message box should be waiting");
            Assert.Equal(local, File.ReadAllText(At("update.xml")));
            Assert.False(File.Exists(At("data/notice.txt")));
            Assert.True(File.Exists(At("logs/old.log")));
            Assert.True(Until(() => { PressReturn(); return child.WaitForExit(500); }, 20), "AutoUpdate kept running after the message box");
            // Dismissing the box must not change anything on disk.
            Assert.Equal(local, File.ReadAllText(At("update.xml")));
            Assert.False(File.Exists(At("data/notice.txt")));
            Assert.True(File.Exists(At("logs/old.log")));
        }

        [Fact]
        public void VersionsCompareAsNumbers()
        {
            // This only updates when each part is compared as a number: 10 > 9, although "1.10" <
            // "1.9" as text.
            UpdateData.Stubs(server, app, url, "1.10", "1.9");
            Run(() => child.HasExited);
            Assert.Equal("Solrevex 1.0.2\n", File.ReadAllText(At("data/notice.txt")));
            Assert.False(File.Exists(At("logs/old.log")));
        }

        [Fact]
        public void ErrorDuringUpdateIsReported()
        {
            // An HTML page where update.xml is expected.
            File.WriteAllText(Path.Combine(server, "update.xml"), "<html><body>Not Found</body></html>");
            string local = File.ReadAllText(At("update.xml"));
            Run(() => Directory.Exists(At("temp")));
            Assert.True(Until(() => { PressReturn(); return child.WaitForExit(500); }, 20));
            // The updater still exits with 0 after reporting the error.
            Assert.Equal(0, child.ExitCode);
            Assert.Equal(local, File.ReadAllText(At("update.xml")));
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
        [DllImport("libX11.so.6")] static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr w, bool propagate, IntPtr mask, ref XKeyEvent e);
        [DllImport("libX11.so.6")] static extern int XFree(IntPtr data);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// XSendEvent copies a whole XEvent union, which is larger than these fields. The fixed
        /// Size keeps it from reading past the struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        struct XKeyEvent
        {
            public int type; public IntPtr serial; public int send_event; public IntPtr display, window, root, subwindow, time;
            public int x, y, x_root, y_root; public uint state, keycode; public int same_screen;
        }

        /// <summary>Sends one Return key press to the updater's window (Mono hands it to its focused control, the message box's OK).</summary>
        static void PressReturn()
        {
            IntPtr d = XOpenDisplay(null), root, parent, children, name;
            int count;
            // Only top-level windows are searched. The first one named Form1 gets the key.
            XQueryTree(d, XDefaultRootWindow(d), out root, out parent, out children, out count);
            for (int i = 0; i < count; i++)
            {
                IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                // A window without a name gives 0 and nothing to free.
                if (XFetchName(d, w, out name) == 0) continue;
                bool form = Marshal.PtrToStringAnsi(name) == "Form1";
                XFree(name);
                if (!form) continue;
                var e = new XKeyEvent { display = d, window = w, root = root, keycode = XKeysymToKeycode(d, (IntPtr)0xff0d), same_screen = 1 };
                foreach (int type in new[] { 2, 3 })
                {
                    e.type = type;
                    XSendEvent(d, w, true, (IntPtr)3, ref e);
                }
                break;
            }
            XFree(children);
            XCloseDisplay(d);
        }

        public void Dispose()
        {
            foreach (var p in new[] { child, http })
                try { if (p != null && !p.HasExited) p.Kill(); p?.WaitForExit(5000); } catch (Exception) { }
            try { Directory.Delete(root, true); } catch (Exception) { }
        }
    }
}
