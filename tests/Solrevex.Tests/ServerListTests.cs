using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Tap;
using Solrevex.View;
using Solrevex.View.ProfessorZjW;
using Xunit;

namespace Solrevex.Tests
{
    /// <summary>
    /// The node list window (ServerListForm) against the server stand-in: the node list asked for over UDP,
    /// pinged, and narrowed to the chosen node; the no-node message; the mode buttons' checks.
    /// </summary>
    public class ServerListTests
    {
        private static string Node(string id, string name, int speed, string address)
        {
            return "{ \"noteId\": \"" + id + "\", \"noteName\": \"" + name + "\", \"speed\": " + speed + ", \"remoteAddress\": \"" + address + "\" }";
        }

        private static string Data(params string[] nodes)
        {
            return ClientHarness.WriteData("{ \"defaultServerId\": 1, \"servers\": [ { \"ServerId\": 1, \"ServerName\": \"电信一区\", \"lstNodeInfo\": [ "
                + string.Join(", ", nodes) + " ] } ] }");
        }

        /// <summary>Opens the node list window as the main window's button does, and waits until its request is answered.</summary>
        private static ServerListForm Open(ClientHarness h)
        {
            ServerListForm form = h.Invoke(() =>
            {
                ServerListForm f = new ServerListForm(h.Controller);
                f.Show();
                return f;
            });
            Assert.True(h.WaitFor(() => Find<Button>(form, "button2").Enabled || OpenBox() != null), "the node list was not answered");
            return form;
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static MsgBoxForm OpenBox()
        {
            return Application.OpenForms.OfType<MsgBoxForm>().FirstOrDefault();
        }

        /// <summary>Waits for the message box, returns its title and text, and closes it with its button.</summary>
        private static string[] CloseBox(ClientHarness h)
        {
            Assert.True(h.WaitFor(() => OpenBox() != null), "no message box");
            return h.Invoke(() =>
            {
                MsgBoxForm box = OpenBox();
                string[] shown = { box.Text, box.Controls.OfType<Label>().Single().Text };
                ((Button)box.AcceptButton).PerformClick();
                return shown;
            });
        }

        [Fact]
        public void NodeListIsFetchedPingedAndNarrowedToTheFastestNode()
        {
            using (ClientHarness h = new ClientHarness(Data(Node("1", "上海电信", 60, "127.0.1.1"), Node("2", "停用节点", 0, "127.0.1.2"), Node("3", "广州电信", 40, "127.0.1.3"))))
            try
            {
                // node 3 is the current node: the refresh keeps it so, and highlights its row
                XLSCN.curent_Node_Id = "3";
                ServerListForm form = Open(h);
                h.Invoke(() =>
                {
                    ListView list = Find<ListView>(form, "listView1");
                    Assert.True(list.Visible && list.Enabled);
                    ListViewItem chosen = list.Items.Cast<ListViewItem>().Single();
                    Assert.Equal("广州电信", chosen.Text);
                    Assert.Equal("3", chosen.Tag);
                    Assert.Equal("40ms", chosen.SubItems[1].Text);
                    Assert.Equal("3", XLSCN.curent_Node_Id);
                    Assert.Equal(Color.AliceBlue, chosen.BackColor);
                    // each node with a speed was pinged (its round trip is its key); the node of speed 0 was not
                    Dictionary<float, NodeInfo> pinged = (Dictionary<float, NodeInfo>)typeof(ServerListForm).GetField("PingNotes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal(new[] { "127.0.1.1", "127.0.1.3" }, pinged.Values.Select(n => n.remoteAddress).OrderBy(a => a));
                    Assert.All(pinged.Keys, k => Assert.True(k >= 0 && k < 5000));
                    Assert.True(Find<Button>(form, "ModeOne").Enabled);
                });
                Assert.Null(OpenBox());
                Assert.Empty(h.UiErrors);
            }
            finally
            {
                XLSCN.curent_Node_Id = "";
            }
        }

        /// <summary>No node, or none under 1000 ms, leaves no node to choose: the no-node message, and the buttons unlocked.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void NoUsableNodeShowsTheNoNodeMessage(bool onlySlowNodes)
        {
            string data = onlySlowNodes ? Data(Node("1", "上海电信", 1500, "127.0.1.1"), Node("2", "广州电信", 2000, "127.0.1.2")) : Data();
            using (ClientHarness h = new ClientHarness(data))
            {
                ServerListForm form = Open(h);
                Assert.Equal(new[] { "节点提示", "暂无其他可用节点，请稍后再试" }, CloseBox(h));
                Assert.True(h.WaitFor(() => Find<Button>(form, "button2").Enabled && Find<Button>(form, "ModeFour").Enabled), "the buttons stay locked");
                Assert.Equal(0, h.Invoke(() => Find<ListView>(form, "listView1").Items.Count));
                Assert.Empty(h.UiErrors);
            }
        }

        [Fact]
        public void ModeButtonsNeedTheDaemonAndNoActiveMode()
        {
            FieldInfo proxyProc = typeof(TapController).GetField("ProxyProc", BindingFlags.NonPublic | BindingFlags.Static);
            using (ClientHarness h = new ClientHarness(Data(Node("1", "上海电信", 30, "127.0.1.1"))))
            using (Process daemon = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false }))
            {
                ServerListForm form = Open(h);
                Action clickModeOne = () => h.Invoke(() => { form.BeginInvoke(new Action(Find<Button>(form, "ModeOne").PerformClick)); });
                try
                {
                    // the daemon is not running: handleResult(-5)
                    clickModeOne();
                    Assert.Equal("Solrevex", CloseBox(h)[0]);

                    // running, and a mode already active: its name is shown
                    proxyProc.SetValue(null, daemon);
                    h.Controller.mode = EStartMode.标准加速;
                    Config.mode = "pubg_127.0.1.1";
                    clickModeOne();
                    Assert.Equal(new[] { "Solrevex-模式", "已在加速模式pubg_127.0.1.1中" }, CloseBox(h));

                    // running and no mode active: no message
                    h.Controller.mode = EStartMode.未知;
                    clickModeOne();
                    Assert.False(h.WaitFor(() => OpenBox() != null, 1000));
                    Assert.Empty(h.UiErrors);
                }
                finally
                {
                    proxyProc.SetValue(null, null);
                    Config.mode = "";
                    daemon.Kill();
                }
            }
        }
    }
}
