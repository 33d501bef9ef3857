/*
 * Lists the server nodes in an owner-drawn tile list, and locks the mode buttons and the connect
 * button while a node list is being fetched. Each time the form becomes visible it sends a
 * node-list request through UdpRequest. The response handler pings each node whose speed is
 * nonzero up to three times. Unless autoMod is 2 or no node is kept, RefreshListDate then narrows
 * the list to at most one node and starts the BackgroundWorker, whose completion on the UI thread
 * reacts to that list and unlocks the controls. curNoteInfos, PingNotes and the drawing fields g
 * and r are state shared by these steps and the paint handlers.
 */
namespace Solrevex.View
{
    using Solrevex.Controller;
    using Solrevex.Properties;
    using com.jalnetix.solrevex.Client.proto;
    using DSkin;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class ServerListForm : Form
    {
        /// <summary>
        /// Gives access to mainForm, aop and mode, which this form reads and changes.
        /// </summary>
        public SolrevexController controller;
        /// <summary>
        /// Holds the nodes from the latest response whose speed is nonzero; RefreshListDate then
        /// replaces it with a list of at most one node, which is the list the completion handler
        /// and button2_Click test.
        /// </summary>
        private List<NodeInfo> curNoteInfos;
        /// <summary>
        /// Maps each node's best ping time to the node. Because the time is the key, two nodes that
        /// measure the same time cannot both be stored.
        /// </summary>
        private Dictionary<float, NodeInfo> PingNotes;
        /// <summary>
        /// Static, so one value is shared by every instance of the form; it starts at -1.
        /// </summary>
        public static int curNoteIndex = -1;
        /// <summary>
        /// While true, the completion handler skips the adjusting message once and then clears the
        /// flag; Load sets it back to true.
        /// </summary>
        private bool FormFirstShow = true;
        private IContainer components;
        private Button button1;
        private Label label1;
        private Button button2;
        private ListView listView1;
        private ImageList imageList1;
        /// <summary>
        /// Arrow drawn at the right of a row that is neither selected nor highlighted; image1 is
        /// the highlighted arrow. Both positions are computed from this image's width.
        /// </summary>
        private Image image;
        private Image image1;
        private Panel outerpanel;
        /// <summary>
        /// Speeds below 1000 taken from the current nodes, rebuilt on each RefreshListDate and used
        /// to pick the fastest node.
        /// </summary>
        private List<int> modNum = new List<int>();
        /// <summary>
        /// Reset to 0 by each request together with j; the completion handler compares it with the
        /// node count.
        /// </summary>
        private int i;
        private int j;
        /// <summary>
        /// Reset to 0 by each request and set to 2 by AddSubItem when it adds the current node.
        /// </summary>
        private int itemChangeTimes;
        /// <summary>
        /// Created at the form's location in the constructor, and closed and replaced by the
        /// completion handler each time it shows a message.
        /// </summary>
        public Loading loading;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Panel modepanel;
        private Button ModeOne;
        private Button ModeTwo;
        private DSkin.Controls.DSkinScrollBar scrollBarEx1;
        private BackgroundWorker GetServerNode;
        private Button ModeThree;
        private bool fistopenjiedian;
        private Button ModeFour;
        /// <summary>
        /// Graphics used by the column-0 drawing, taken either from the list's window handle or
        /// from a DrawItem call; it is kept between paints.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// Row rectangle for the current paint, shrunk and shifted from the item bounds.
        /// </summary>
        private Rectangle r;

        /// <summary>
        /// Runs on every show, not only the first, so each time the form reappears the node list is
        /// fetched again.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (base.Visible)
            {
                this.ServerListForm_Show(null, null);
            }
        }

        /// <summary>
        /// The controller must be set before anything else runs, because the show handler reads
        /// controller.mainForm to set the owner.
        /// </summary>
        public ServerListForm(SolrevexController controller)
        {
            this.controller = controller;
            this.InitializeComponent();
            this.BackColor = Color.White;
            // Closing calls Dispose(false), so the override below does not dispose components on
            // this path.
            base.FormClosing += new FormClosingEventHandler(this.Server_Closeing);
            this.image = Resources.Arrowindent;
            this.image1 = Resources.Arrowindent1;
            // A placeholder Loading built at the form's location; the completion handler closes
            // and replaces it before each use.
            this.loading = new Loading(base.Location.X, base.Location.Y);
        }

        private void Server_Closeing(object sender, EventArgs e)
        {
            base.Dispose(false);
        }

        private void MoveWin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Load runs once per form instance, so the selection handler subscribed here is attached
        /// only once.
        /// </summary>
        private void ServerListForm_Load(object sender, EventArgs e)
        {
            this.Text = CustomizeStrings.GetTranslationString(this.Text);
            this.FormFirstShow = true;
            base.TopMost = true;
            this.outerpanel.Hide();
            // Resets all four mode buttons to the blue they get in InitializeComponent.
            this.Init_modeChooseShow();
            this.listView1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.Select_Click);
        }

        private void ServerListForm_Show(object sender, EventArgs e)
        {
            // The main form becomes the owner each time, so this window stays tied to it.
            base.Owner = this.controller.mainForm;
            this.listView1.FullRowSelect = false;
            // The handlers are added again on every show, so after several shows a hover runs
            // MouseEnter_Server several times; it only sets TopMost, so the repeats change
            // nothing.
            this.label1.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.label1.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.label2.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.label2.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.label3.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.label3.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.label4.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.label4.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.label5.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.label5.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.listView1.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.listView1.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.outerpanel.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.outerpanel.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.modepanel.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.modepanel.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.ModeFour.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.ModeFour.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.ModeOne.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.ModeOne.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.ModeThree.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.ModeThree.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.ModeTwo.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.ModeTwo.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.scrollBarEx1.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.scrollBarEx1.MouseLeave += new EventHandler(this.MouseLeave_Server);
            this.button2.MouseHover += new EventHandler(this.MouseEnter_Server);
            this.button2.MouseLeave += new EventHandler(this.MouseLeave_Server);
            // This also starts the fetch and ping of the nodes; the response runs the worker once.
            this.GetServerNodeInfoReq(null, null);
        }

        /// <summary>
        /// The worker has no DoWork, so this runs on the UI thread after each node-list response is
        /// handled. Every path through it re-enables the connect button and the four mode buttons.
        /// </summary>
        private void work_RunWorkerCompleted(object sender, EventArgs e)
        {
            // A null list means no response has arrived yet; in that case only the unlock steps at
            // the end run.
            if (this.curNoteInfos != null)
            {
                // An empty list can follow RefreshListDate when no node has a speed below 1000, so
                // the user is told and the list is unlocked.
                if (this.curNoteInfos.Count == 0)
                {
                    MsgBoxForm.Show(CustomizeStrings.GetTranslationString("DCZS_ZJZF"), CustomizeStrings.GetTranslationString("DCZS_ZJZFMSG"), MsgBoxForm.MyButtons.OK);
                    this.Active();
                    this.button2.Enabled = true;
                }
                else if (this.curNoteInfos.Count <= this.i)
                {
                    // Wraps i into the node list. For example, i = 5 with 3 nodes gives index 2.
                    int index = this.i % this.curNoteInfos.Count;
                    // The self-service node swaps the normal list for the outer panel and makes
                    // that node current.
                    if (this.curNoteInfos[index].noteName == "自助分省代理")
                    {
                        this.outerpanel.Show();
                        this.label1.Hide();
                        this.label3.Text = "自助分省代理";
                        this.label2.Hide();
                        this.label5.Hide();
                        this.listView1.Hide();
                        new ToolTip().SetToolTip(this.button2, "进入自助分省代理");
                        this.scrollBarEx1.Hide();
                        this.self_service_agency();
                    }
                    else
                    {
                        this.outerpanel.Hide();
                        // The old loading window is closed before a new one is owned by this form,
                        // so only one is open at a time.
                        this.loading.Close();
                        this.loading = new Loading(base.Location.X, base.Location.Y) {
                            Owner = this
                        };
                        // On the first completion after Load no message is shown; later
                        // completions show the adjusting message.
                        if (!this.FormFirstShow)
                        {
                            this.loading.Show("正在调整线路...");
                        }
                        else
                        {
                            this.FormFirstShow = false;
                        }
                    }
                }
            }
            // These unlock steps run on every path, including a null list.
            this.button2.Enabled = true;
            this.ModeOne.Enabled = true;
            this.ModeTwo.Enabled = true;
            this.ModeThree.Enabled = true;
            this.ModeFour.Enabled = true;
        }

        private void GetServerNodeInfoReq(object sender, EventArgs e)
        {
            // A worker still running is asked to cancel before a new request starts.
            if (this.GetServerNode.IsBusy)
            {
                this.GetServerNode.CancelAsync();
            }
            // The list and the mode buttons stay locked until the completion handler or a refresh
            // unlocks them.
            this.Passive();
            this.button2.Enabled = false;
            // GetServerNodeInfoResp is the callback for this request, and it runs the worker.
            UdpRequest.instance.GetServerNodeInfo(new UdpRequest.GetServerNodeInfoHander(this.GetServerNodeInfoResp), new byte[0]);
            // The counters are reset for the new request.
            this.i = 0;
            this.j = 0;
            this.itemChangeTimes = 0;
        }

        private void GetServerNodeInfoResp(GetServerNodeInfoResp resp)
        {
            // Each response replaces the node list entirely, sized to the response count.
            this.curNoteInfos = new List<NodeInfo>(resp.lstNodeInfo.Count);
            // PingNotes is created once and cleared on later responses, so ping times from an
            // earlier response never mix with new ones.
            if (this.PingNotes == null)
            {
                this.PingNotes = new Dictionary<float, NodeInfo>(resp.lstNodeInfo.Count);
            }
            else
            {
                this.PingNotes.Clear();
            }
            foreach (NodeInfo info in resp.lstNodeInfo)
            {
                // Nodes whose speed is zero are dropped: they are neither listed nor pinged.
                if (info.speed != 0.0)
                {
                    this.curNoteInfos.Add(info);
                    Pinger pinger = new Pinger();
                    // Up to three pings per node; for each address only the lowest time is kept.
                    for (int index = 1; index <= 3; index++)
                    {
                        try
                        {
                            // A result of -1 is skipped. An exception from the ping, or from Add
                            // when two nodes measure the same time, is swallowed by the catch
                            // below, so that attempt is lost.
                            float key = pinger.PingHost(info.remoteAddress, 5000);
                            if (key != -1f)
                            {
                                // The first successful attempt stores the time as a new key.
                                if (index == 1)
                                {
                                    this.PingNotes.Add(key, info);
                                }
                                else
                                {
                                    float num3;
                                    // Finds the stored entries for this node's address, lowest
                                    // time first.
                                    IOrderedEnumerable<KeyValuePair<float, NodeInfo>> source = from o in this.PingNotes
                                        where o.Value.remoteAddress == info.remoteAddress
                                        select o into p
                                        orderby p.Key
                                        select p;
                                    try
                                    {
                                        // ElementAt throws when the first attempt stored nothing,
                                        // and the catch then ends the loop for this node. A node
                                        // whose first ping fails or throws therefore gets no entry
                                        // at all.
                                        source.ElementAt<KeyValuePair<float, NodeInfo>>(0);
                                        num3 = source.ElementAt<KeyValuePair<float, NodeInfo>>(0).Key;
                                    }
                                    catch
                                    {
                                        break;
                                    }
                                    // A faster later ping replaces the stored entry under its new
                                    // key. For example, 40 then 25 leaves only 25; 40 then 55
                                    // keeps 40.
                                    if (key < num3)
                                    {
                                        this.PingNotes.Remove(num3);
                                        this.PingNotes.Add(key, info);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            ProfessorZjW.XLSCN.sVerCtrl = false;
            // With no usable node, or with autoMod set to 2, the whole response list goes to
            // checkNode and RefreshListDate is not called.
            if ((this.curNoteInfos.Count <= 0) || (CommonZJ.instance.autoMod == 2))
            {
                this.checkNode(resp.lstNodeInfo);
            }
            else
            {
                this.RefreshListDate();
            }
            // The worker runs once the list is handled. A worker still busy is not started again:
            // its completion, still to come, reads this list.
            if (this.GetServerNode.IsBusy)
            {
                this.GetServerNode.CancelAsync();
            }
            else
            {
                this.GetServerNode.RunWorkerAsync();
            }
            // The mode buttons are reset to blue after every response.
            this.Init_modeChooseShow();
        }

        private void checkNode(List<NodeInfo> infos)
        {
        }

        /// <summary>
        /// Rebuilds listView1 and keeps one node: the fastest below 1000, else the fastest below
        /// 300, else the current node. The list stays hidden until Active shows it again.
        /// </summary>
        private void RefreshListDate()
        {
            this.listView1.Hide();
            this.listView1.Items.Clear();
            // Tile size is set on each refresh; InitializeComponent starts it at 1×1.
            this.listView1.TileSize = new Size(260, 35);
            this.listView1.SmallImageList = this.imageList1;
            if (this.curNoteInfos != null)
            {
                if (this.curNoteInfos.Count > 0)
                {
                    List<NodeInfo> source = new List<NodeInfo>();
                    int count = 0;
                    foreach (NodeInfo info in this.curNoteInfos)
                    {
                        count++;
                        ListViewItem item = new ListViewItem(new string[2]) {
                            Tag = info.noteId,
                            Text = info.noteName
                        };
                        try
                        {
                            // The first ten rows show the speed as it is; later rows show the
                            // speed divided by 1000, both with an ms suffix.
                            if (count <= 10)
                            {
                                item.SubItems[1].Text = info.speed + "ms";
                            }
                            else
                            {
                                item.SubItems[1].Text = info.speed / 1000 + "ms";
                            }
                        }
                        catch
                        {
                        }
                        this.listView1.Items.Add(item);
                        // The current node is highlighted in blue and checked. The paint handler
                        // treats any fore color other than black as highlighted.
                        if (info.noteId == ProfessorZjW.XLSCN.curent_Node_Id)
                        {
                            item.BackColor = Color.AliceBlue;
                            item.ForeColor = Color.CornflowerBlue;
                            item.Checked = true;
                        }
                        else
                        {
                            item.BackColor = Color.White;
                            item.ForeColor = Color.Black;
                        }
                        item.UseItemStyleForSubItems = false;
                    }
                    foreach (NodeInfo info2 in this.curNoteInfos)
                    {
                        source.Add(info2);
                    }
                    this.modNum.Clear();
                    try
                    {
                        // Only speeds below 1000 (0x3e8) are candidates. If any speed does not
                        // parse as an int, the catch appends 1000.
                        this.modNum.AddRange(from o in source select int.Parse(o.speed.ToString()) into e
                            where e < 0x3e8
                            select e);
                    }
                    catch
                    {
                        this.modNum.Add(0x3e8);
                    }
                    source.Clear();
                    if (this.modNum.Count > 0)
                    {
                        // Takes the first node whose speed equals the minimum. For example, speeds
                        // 120, 80 and 1500 give modNum {120, 80}, so the node at 80 is kept.
                        int num4 = this.modNum.Min();
                        foreach (NodeInfo info3 in this.curNoteInfos)
                        {
                            if (info3.speed == num4)
                            {
                                source.Add(info3);
                                break;
                            }
                        }
                        if (source.Count == 0)
                        {
                            try
                            {
                                // Min throws on an empty sequence when no speed is below 300; the
                                // catch leaves source empty, and the search falls through to the
                                // current node.
                                int num5 = (from o in this.modNum
                                    where o < 0x12c
                                    select o).Min();
                                foreach (NodeInfo info4 in this.curNoteInfos)
                                {
                                    if (info4.speed == num5)
                                    {
                                        source.Add(info4);
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (source.Count == 0)
                            {
                                foreach (NodeInfo info5 in this.curNoteInfos)
                                {
                                    if (info5.noteId == ProfessorZjW.XLSCN.curent_Node_Id)
                                    {
                                        source.Add(info5);
                                        break;
                                    }
                                }
                                // The last fallback tries the overall minimum again.
                                if (source.Count == 0)
                                {
                                    try
                                    {
                                        num4 = this.modNum.Min();
                                        foreach (NodeInfo info6 in this.curNoteInfos)
                                        {
                                            if (info6.speed == num4)
                                            {
                                                source.Add(info6);
                                                break;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    // From here curNoteInfos holds at most one node. If every speed was 1000 or
                    // more, it is empty and the list ends up cleared but shown.
                    this.curNoteInfos = source;
                    this.listView1.Items.Clear();
                    ProfessorZjW.XLSCN.sVerCtrl = false;
                    // The kept node is numbered from the first row again.
                    count = 0;
                    foreach (NodeInfo info7 in this.curNoteInfos)
                    {
                        count++;
                        ListViewItem item3 = new ListViewItem(new string[2]) {
                            Tag = info7.noteId,
                            Text = info7.noteName
                        };
                        if (count <= 10)
                        {
                            item3.SubItems[1].Text = info7.speed + "ms";
                        }
                        else
                        {
                            item3.SubItems[1].Text = info7.speed / 1000 + "ms";
                        }
                        this.listView1.Items.Add(item3);
                        item3.UseItemStyleForSubItems = false;
                        if (info7.noteId == ProfessorZjW.XLSCN.curent_Node_Id)
                        {
                            item3.BackColor = Color.AliceBlue;
                            item3.ForeColor = Color.CornflowerBlue;
                            item3.Checked = true;
                        }
                        else
                        {
                            item3.BackColor = Color.White;
                            item3.ForeColor = Color.Black;
                        }
                    }
                    // Unlocks and shows the rebuilt list.
                    this.Active();
                }
                else
                {
                    // The list stays hidden and the label is shown instead.
                    if (this.curNoteInfos.Count == 0)
                    {
                        this.label1.Visible = true;
                        this.listView1.Visible = false;
                    }
                }
            }
            else
            {
                // With no node list at all, the main form's connection is dropped and acceleration
                // is stopped.
                this.controller.mainForm.ContextDisconnect();
                this.KillSpeed();
                this.label1.Visible = true;
                this.listView1.Visible = false;
            }
        }

        private void RefreshListDatePPTP()
        {
        }

        private void RefreshListDate4()
        {
        }

        /// <summary>
        /// Lists every current node without narrowing, and ends by locking the list with Passive
        /// rather than unlocking it. Any exception is swallowed.
        /// </summary>
        private void RefreshListDate2()
        {
            try
            {
                this.listView1.Items.Clear();
                this.listView1.TileSize = new Size(260, 35);
                this.listView1.SmallImageList = this.imageList1;
                if (this.curNoteInfos != null)
                {
                    int count = 0;
                    // An empty list disconnects and stops acceleration. The loop below then adds
                    // nothing.
                    if (this.curNoteInfos.Count <= 0)
                    {
                        this.controller.mainForm.ContextDisconnect();
                        this.KillSpeed();
                        this.label1.Visible = true;
                        this.listView1.Visible = false;
                    }
                    foreach (NodeInfo info in this.curNoteInfos)
                    {
                        count++;
                        ListViewItem item = new ListViewItem(new string[2]) {
                            Tag = info.noteId,
                            Text = info.noteName
                        };
                        if (count <= 10)
                        {
                            item.SubItems[1].Text = info.speed + "ms";
                        }
                        else
                        {
                            item.SubItems[1].Text = info.speed / 1000 + "ms";
                        }
                        this.listView1.Items.Add(item);
                        item.UseItemStyleForSubItems = false;
                        if (info.noteId == ProfessorZjW.XLSCN.curent_Node_Id)
                        {
                            item.BackColor = Color.AliceBlue;
                            item.ForeColor = Color.CornflowerBlue;
                            item.Checked = true;
                        }
                        else
                        {
                            item.BackColor = Color.White;
                            item.ForeColor = Color.Black;
                        }
                    }
                    this.Passive();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a state string to a level: null or "Offline" gives 0, and any other value gives 2.
        /// </summary>
        private int SetStateLevel(string state)
        {
            if ((state == null) || (state == "Offline"))
            {
                return 0;
            }
            return 2;
        }

        /// <summary>
        /// Adds one row for a ping entry. ovcount is a counter shared across calls, so the ten-row
        /// rule for the speed text counts across the caller's whole loop.
        /// </summary>
        private void AddSubItem(KeyValuePair<float, NodeInfo> k, ref int ovcount)
        {
            ListViewItem item = new ListViewItem(new string[2]) {
                Tag = k.Value.noteId,
                Text = k.Value.noteName
            };
            ovcount++;
            if (ovcount <= 10)
            {
                item.SubItems[1].Text = k.Value.speed + "ms";
            }
            else
            {
                item.SubItems[1].Text = k.Value.speed / 1000 + "ms";
            }
            this.listView1.Items.Add(item);
            item.UseItemStyleForSubItems = false;
            if (k.Value.noteId == ProfessorZjW.XLSCN.curent_Node_Id)
            {
                item.BackColor = Color.AliceBlue;
                item.ForeColor = Color.CornflowerBlue;
                // When the current node is added, its position is recorded by copying i into j.
                this.itemChangeTimes = 2;
                this.j = this.i;
                item.Checked = true;
            }
            else
            {
                item.BackColor = Color.White;
                item.ForeColor = Color.Black;
            }
        }

        private void listView1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // A Graphics for the list's handle is created once, on the first paint that finds g
            // null, and reused after that.
            if (this.g == null)
            {
                this.g = Graphics.FromHwnd(this.listView1.Handle);
            }
            try
            {
                // Only column 0 gets the custom drawing; the other columns just draw the default
                // background.
                if ((e.ColumnIndex != 0) && (e.ItemIndex != this.listView1.Items.Count))
                {
                    e.DrawBackground();
                }
                else
                {
                    this.g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    this.g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
                    // The rectangle is shrunk by 1 pixel on each side and moved 1 left and 1 down.
                    // For example, bounds (0,0,260,35) become (0,1,258,35).
                    this.r = e.Bounds;
                    this.r.Inflate(-1, 0);
                    this.r.Offset(-1, 1);
                    using (SolidBrush back = new SolidBrush(e.Item.BackColor))
                    using (Pen border = new Pen(e.Item.BackColor))
                    {
                        this.g.FillRectangle(back, e.Bounds);
                        this.g.FillRectangle(back, this.r);
                        this.g.DrawRectangle(border, new Rectangle(this.r.X, this.r.Y, this.r.Width - 1, this.r.Height - 1));
                    }
                    // The highlighted arrow is used when a row is focused or selected and its fore
                    // color is not black. Select_Click and the current-node marking both set that
                    // color.
                    if ((e.Item.Focused || e.Item.Selected) && (e.Item.ForeColor != Color.Black))
                    {
                        // The 10×10 arrow sits 5 pixels in from the right edge of the row and 5
                        // down from its top.
                        this.g.DrawImage(this.image1, (e.Bounds.Right - this.image.Width) - 5, this.r.Y + 5, 10, 10);
                    }
                    else
                    {
                        this.g.DrawImage(this.image, (e.Bounds.Right - this.image.Width) - 5, this.r.Y + 5, 10, 10);
                    }
                    // A selected current-node row always gets the highlighted arrow drawn on top.
                    if ((e.Item.ForeColor != Color.Black) && (((e.ItemState & ListViewItemStates.Selected) != 0) && (e.Item.Tag.ToString() == ProfessorZjW.XLSCN.curent_Node_Id)))
                    {
                        this.g.DrawImage(this.image1, (e.Bounds.Right - this.image.Width) - 5, this.r.Y + 5, 10, 10);
                    }
                    using (SolidBrush fore = new SolidBrush(e.Item.ForeColor))
                    {
                        // The text is drawn with the event's own Graphics, offset 5 right and 8
                        // down from the item's position.
                        e.Graphics.DrawString(e.Item.Text, e.Item.Font, fore, e.Item.Position.X + 5, e.Item.Position.Y + 8);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mono raises DrawSubItem only in the details view. In the tile view it raises DrawItem,
        /// so each item is handed to listView1_DrawSubItem as its first column, drawn on the
        /// item's own Graphics.
        /// </summary>
        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            this.g = e.Graphics;
            this.listView1_DrawSubItem(sender, new DrawListViewSubItemEventArgs(e.Graphics, e.Bounds, e.Item, e.Item.SubItems[0], e.ItemIndex, 0, null, e.State));
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x215 is WM_CAPTURECHANGED. After it, full-row selection is turned on only while the
            // cursor lies in a 286×294 box measured from listView1.Location.
            if (m.Msg == 0x215)
            {
                this.listView1.FullRowSelect = false;
                // Cursor.Position is compared directly with listView1.Location.
                int y = Cursor.Position.Y;
                int x = Cursor.Position.X;
                if (!(((x < this.listView1.Location.X) || (x > (this.listView1.Location.X + 0x11e))) || ((y < this.listView1.Location.Y) || (y > (this.listView1.Location.Y + 0x126)))))
                {
                    this.listView1.FullRowSelect = true;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The main form is shown before this form is hidden. Hiding does not refetch, since
            // OnVisibleChanged reacts only when the form becomes visible.
            this.controller.mainForm.Show();
            base.Visible = false;
        }

        public void button2_Click(object sender, EventArgs e)
        {
            // Only three cases are handled here: a null list, an empty list and a one-node list.
            if (this.curNoteInfos == null)
            {
                this.Active();
                this.button2.Enabled = true;
            }
            else if ((this.curNoteInfos.Count == 0) || (this.curNoteInfos.Count == 1))
            {
                MsgBoxForm.Show(CustomizeStrings.GetTranslationString("DCZS_ZJZF"), CustomizeStrings.GetTranslationString("DCZS_ZJZFMSG"), MsgBoxForm.MyButtons.OK);
                this.button2.Enabled = true;
                this.Active();
            }
        }

        private void scrollBarEx1_Scroll(object sender, EventArgs e)
        {
            // Each scroll step jumps three rows. For example, Value 4 brings item 12 into view.
            this.listView1.EnsureVisible(this.scrollBarEx1.Value * 3);
        }

        /// <summary>
        /// Moves the scrollbar 20 per wheel event; wheeling up lowers the value.
        /// </summary>
        protected void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                this.scrollBarEx1.Value -= 20;
            }
            else
            {
                this.scrollBarEx1.Value += 20;
            }
        }

        /// <summary>
        /// The checks run only when controller.aop is set. A daemon that is not running reports -5
        /// through handleResult, and a mode other than EStartMode.未知 shows a message and stops.
        /// </summary>
        private void modeChoose(object sender, EventArgs e)
        {
            SolrevexController controller = this.controller;
            if (controller.aop != null)
            {
                if (!controller.aop.isDaemonStarted())
                {
                    controller.handleResult(-5, "");
                    return;
                }
                if (controller.mode != EStartMode.未知)
                {
                    MsgBoxForm.Show("Solrevex-模式", "已在加速模式" + CommonZJ.instance.ModeName + "中", MsgBoxForm.MyButtons.OK);
                    return;
                }
            }
        }

        private void Init_modeChooseShow()
        {
            this.ModeOne.BackColor = System.Drawing.Color.FromArgb(0x53, 0x8e, 0xff);
            this.ModeTwo.BackColor = System.Drawing.Color.FromArgb(0x53, 0x8e, 0xff);
            this.ModeThree.BackColor = System.Drawing.Color.FromArgb(0x53, 0x8e, 0xff);
            this.ModeFour.BackColor = System.Drawing.Color.FromArgb(0x53, 0x8e, 0xff);
        }

        /// <summary>
        /// Sets the four mode buttons to dark red, in contrast to the blue set by
        /// Init_modeChooseShow.
        /// </summary>
        private void Init_modeChooseShow_wangba()
        {
            this.ModeOne.BackColor = System.Drawing.Color.FromArgb(0xa1, 0x00, 0x00);
            this.ModeTwo.BackColor = System.Drawing.Color.FromArgb(0xa1, 0x00, 0x00);
            this.ModeThree.BackColor = System.Drawing.Color.FromArgb(0xa1, 0x00, 0x00);
            this.ModeFour.BackColor = System.Drawing.Color.FromArgb(0xa1, 0x00, 0x00);
        }

        /// <summary>
        /// Unlocks the node list and the four mode buttons. The list is shown again, since a
        /// refresh hides it while it is refilled.
        /// </summary>
        private void Active()
        {
            this.listView1.Enabled = true;
            this.listView1.Show();
            this.ModeOne.Enabled = true;
            this.ModeTwo.Enabled = true;
            this.ModeThree.Enabled = true;
            this.ModeFour.Enabled = true;
        }

        /// <summary>
        /// Locks the node list and the four mode buttons while a node-list request runs.
        /// </summary>
        private void Passive()
        {
            this.listView1.Enabled = false;
            this.ModeOne.Enabled = false;
            this.ModeTwo.Enabled = false;
            this.ModeThree.Enabled = false;
            this.ModeFour.Enabled = false;
        }

        /// <summary>
        /// Stops acceleration, so no mode is active any more.
        /// </summary>
        private void KillSpeed()
        {
            Solrevex.Tap.TapController.stopTap();
            this.controller.mode = EStartMode.未知;
        }

        /// <summary>
        /// Makes the self-service node the current node, so the connect button enters it.
        /// </summary>
        private void self_service_agency()
        {
            ProfessorZjW.XLSCN.curent_Node_Id = this.curNoteInfos.First(o => o.noteName == "自助分省代理").noteId;
        }

        /// <summary>
        /// Hovering over any watched control keeps the form on top.
        /// </summary>
        private void MouseEnter_Server(object sender, EventArgs e)
        {
            base.TopMost = true;
        }

        private void MouseLeave_Server(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every selection change, including deselection, and turns the item blue, which
        /// switches it to the highlighted arrow when it is next painted.
        /// </summary>
        private void Select_Click(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            e.Item.ForeColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Components are disposed only when disposing is true, so the closing path, which calls
        /// Dispose(false), leaves them in place.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The list is an owner-drawn tile view that gets both DrawSubItem and
        /// DrawItem handlers, and the worker has cancellation enabled and only a completion
        /// handler. Controls.Add order sets the z-order: the scrollbar, added first, is drawn on
        /// top of the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ServerListForm));
            this.listView1 = new ListView();
            this.imageList1 = new ImageList(this.components);
            this.button1 = new Button();
            this.label1 = new Label();
            this.button2 = new Button();
            this.GetServerNode = new BackgroundWorker();
            this.outerpanel = new System.Windows.Forms.Panel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.modepanel = new System.Windows.Forms.Panel();
            this.ModeFour = new Button();
            this.ModeOne = new Button();
            this.ModeThree = new Button();
            this.ModeTwo = new Button();
            this.scrollBarEx1 = new DSkin.Controls.DSkinScrollBar();
            this.outerpanel.SuspendLayout();
            this.modepanel.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.listView1, "listView1");
            this.listView1.BackgroundImageTiled = true;
            this.listView1.BorderStyle = BorderStyle.FixedSingle;
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.TileSize = new Size(1, 1);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Tile;
            this.listView1.DrawSubItem += new DrawListViewSubItemEventHandler(this.listView1_DrawSubItem);
            this.listView1.DrawItem += new DrawListViewItemEventHandler(this.listView1_DrawItem);
            manager.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.ImageSize = new Size(10, 10);
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = Resources.Connection_Close;
            manager.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label1.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.White;
            manager.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.GetServerNode.WorkerSupportsCancellation = true;
            this.GetServerNode.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.work_RunWorkerCompleted);
            this.outerpanel.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.outerpanel, "outerpanel");
            this.outerpanel.BackgroundImage = Resources.shiyong;
            this.outerpanel.Controls.Add(this.label2);
            this.outerpanel.Controls.Add(this.label3);
            this.outerpanel.Controls.Add(this.label4);
            this.outerpanel.Controls.Add(this.label5);
            this.outerpanel.Name = "outerpanel";
            this.outerpanel.MouseDown += new MouseEventHandler(this.MoveWin);
            this.label2.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            this.label3.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            this.label4.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            this.label5.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            this.modepanel.BackColor = System.Drawing.Color.Transparent;
            this.modepanel.Controls.Add(this.ModeFour);
            this.modepanel.Controls.Add(this.ModeOne);
            this.modepanel.Controls.Add(this.ModeThree);
            this.modepanel.Controls.Add(this.ModeTwo);
            manager.ApplyResources(this.modepanel, "modepanel");
            this.modepanel.Name = "modepanel";
            manager.ApplyResources(this.ModeFour, "ModeFour");
            this.ModeFour.BackColor = System.Drawing.Color.FromArgb(0x53, 0x8e, 0xff);
            this.ModeFour.FlatAppearance.BorderSize = 0;
            this.ModeFour.ForeColor = System.Drawing.Color.White;
            this.ModeFour.Name = "ModeFour";
            this.ModeFour.UseVisualStyleBackColor = false;
            this.ModeFour.Click += new EventHandler(this.modeChoose);
            manager.ApplyResources(this.ModeOne, "ModeOne");
            this.ModeOne.BackColor = System.Drawing.Color.FromArgb(0x53, 0x8e, 0xff);
            this.ModeOne.FlatAppearance.BorderSize = 0;
            this.ModeOne.FlatStyle = FlatStyle.Flat;
            this.ModeOne.ForeColor = System.Drawing.Color.White;
            this.ModeOne.Name = "ModeOne";
            this.ModeOne.UseVisualStyleBackColor = false;
            this.ModeOne.Click += new EventHandler(this.modeChoose);
            manager.ApplyResources(this.ModeThree, "ModeThree");
            this.ModeThree.BackColor = System.Drawing.Color.FromArgb(0x53, 0x8e, 0xff);
            this.ModeThree.FlatAppearance.BorderSize = 0;
            this.ModeThree.ForeColor = System.Drawing.Color.White;
            this.ModeThree.Name = "ModeThree";
            this.ModeThree.UseVisualStyleBackColor = false;
            this.ModeThree.Click += new EventHandler(this.modeChoose);
            manager.ApplyResources(this.ModeTwo, "ModeTwo");
            this.ModeTwo.BackColor = System.Drawing.Color.FromArgb(0x53, 0x8e, 0xff);
            this.ModeTwo.FlatAppearance.BorderSize = 0;
            this.ModeTwo.FlatStyle = FlatStyle.Flat;
            this.ModeTwo.ForeColor = System.Drawing.Color.White;
            this.ModeTwo.Name = "ModeTwo";
            this.ModeTwo.UseVisualStyleBackColor = false;
            this.ModeTwo.Click += new EventHandler(this.modeChoose);
            this.scrollBarEx1.BarColor = System.Drawing.Color.CornflowerBlue;
            this.scrollBarEx1.LargeChange = 1;
            manager.ApplyResources(this.scrollBarEx1, "scrollBarEx1");
            this.scrollBarEx1.Name = "scrollBarEx1";
            this.scrollBarEx1.ScrollbarSize = 9;
            this.scrollBarEx1.Scroll += new EventHandler(this.scrollBarEx1_Scroll);
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Resources.shiyong;
            base.Controls.Add(this.scrollBarEx1);
            base.Controls.Add(this.listView1);
            base.Controls.Add(this.modepanel);
            base.Controls.Add(this.outerpanel);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ServerListForm";
            this.Text = "节点列表";
            base.Load += new EventHandler(this.ServerListForm_Load);
            this.outerpanel.ResumeLayout(false);
            this.outerpanel.PerformLayout();
            this.modepanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
