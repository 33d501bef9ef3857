using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using com.jalnetix.solrevex.Client;
using Solrevex.Controller;
using Solrevex.Controller.A_Controller;

namespace Solrevex.Tests
{
    /// <summary>
    /// Shared test harness: starts the server stand-in (SolrevexServer.exe, beside the tests) on the port of the
    /// client's App.config, optionally with a test's own data file, and collects its console lines; then creates the
    /// real client as Program.Main does (a SolrevexController, its login window shown) on the UI thread: one STA
    /// thread for the whole test run that runs the message loop. Tests act there with Invoke and wait with WaitFor.
    /// </summary>
    public sealed class ClientHarness : IDisposable
    {
        public const int DefaultTimeout = 15000;

        private static SynchronizationContext ui;
        private static ClientHarness current;
        private readonly Process server;
        private readonly List<string> lines = new List<string>();

        /// <summary>The client, as Program.Main creates it.</summary>
        public SolrevexController Controller { get; private set; }

        /// <summary>Exceptions that reached the message loop while this client ran.</summary>
        public List<Exception> UiErrors { get; } = new List<Exception>();

        /// <summary>False once the client has ended the message loop (Application.Exit).</summary>
        public bool Running { get; private set; } = true;

        public ClientHarness(string dataFile = null)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolrevexServer.exe");
            string args = "\"" + exe + "\" " + ClientConfig.GetItem("ServerPort") + (dataFile == null ? "" : " \"" + dataFile + "\"");
            server = new Process { StartInfo = new ProcessStartInfo("mono", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
            server.OutputDataReceived += OnServerLine;
            server.ErrorDataReceived += OnServerLine;
            server.Start();
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            try
            {
                WaitForLine("listening ");
                StartUiThread();
                current = this;
                Invoke(() =>
                {
                    // a fresh process starts without a logged-in user
                    LoginController.UserId = null;
                    LoginController.Token = null;
                    Controller = new SolrevexController();
                    Controller.loadView.loginForm.Show();
                });
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>Writes a test's own data file (JSON shaped like stubs/SolrevexServer/data.json) and returns its path.</summary>
        public static string WriteData(string json)
        {
            string path = Path.Combine(Path.GetTempPath(), "solrevex-data-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(path, json);
            return path;
        }

        /// <summary>
        /// The UI thread posts through a control of its own (under Mono every WindowsFormsSynchronizationContext
        /// posts to the first thread that made one); after Application.Exit it starts the loop again for the next client.
        /// </summary>
        private static void StartUiThread()
        {
            if (ui != null)
            {
                return;
            }
            using (ManualResetEvent ready = new ManualResetEvent(false))
            {
                Thread thread = new Thread(() =>
                {
                    Control marshal = new Control();
                    marshal.CreateControl();
                    ui = new UiContext(marshal);
                    SynchronizationContext.SetSynchronizationContext(ui);
                    Application.ThreadException += (sender, e) => current?.UiErrors.Add(e.Exception);
                    ready.Set();
                    while (true)
                    {
                        Application.Run();
                        if (current != null)
                        {
                            current.Running = false;
                        }
                    }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
            }
        }

        private sealed class UiContext : SynchronizationContext
        {
            private readonly Control marshal;

            public UiContext(Control marshal)
            {
                this.marshal = marshal;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                marshal.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                marshal.Invoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        private void OnServerLine(object sender, DataReceivedEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }
            lock (lines)
            {
                lines.Add(e.Data);
                Monitor.PulseAll(lines);
            }
        }

        /// <summary>
        /// Waits for a server console line starting with prefix that no earlier call returned, and returns it
        /// (e.g. WaitForLine("verify code 13800000000 ") gives "verify code 13800000000 123456").
        /// </summary>
        public string WaitForLine(string prefix, int timeout = DefaultTimeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            lock (lines)
            {
                while (true)
                {
                    int index = lines.FindIndex(l => l.StartsWith(prefix, StringComparison.Ordinal));
                    if (index >= 0)
                    {
                        string line = lines[index];
                        lines.RemoveAt(index);
                        return line;
                    }
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero)
                    {
                        throw new TimeoutException("no server line '" + prefix + "'; server printed:\n" + string.Join("\n", lines));
                    }
                    Monitor.Wait(lines, left);
                }
            }
        }

        /// <summary>Runs action on the UI thread and waits for it; its exception is rethrown here.</summary>
        public void Invoke(Action action, int timeout = DefaultTimeout)
        {
            Invoke<object>(() => { action(); return null; }, timeout);
        }

        public T Invoke<T>(Func<T> func, int timeout = DefaultTimeout)
        {
            T result = default(T);
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                ui.Post(state =>
                {
                    try
                    {
                        result = func();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    done.Set();
                }, null);
                if (!done.WaitOne(timeout))
                {
                    throw new TimeoutException("the UI thread did not run the action in time");
                }
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            return result;
        }

        /// <summary>Waits until condition, checked on the UI thread, holds; false on timeout.</summary>
        public bool WaitFor(Func<bool> condition, int timeout = DefaultTimeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (!Invoke(condition, timeout))
            {
                if (DateTime.Now >= end)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Stops the server first (so no reply comes in), then closes this client's windows.</summary>
        public void Dispose()
        {
            try
            {
                server.Kill();
                server.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            server.Dispose();
            if (current == this)
            {
                Invoke(() =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                });
                current = null;
            }
        }
    }
}
