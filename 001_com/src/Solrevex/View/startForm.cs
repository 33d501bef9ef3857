using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Controller;
using Solrevex.Controller.A_Controller;
using Solrevex.Tap;
using Solrevex.Util;
using Solrevex.util;

namespace Solrevex.View
{
    /// <summary>
    /// 主窗口：区服选择、加速、节点、道具、兑换码、邀请码、邮件、广告
    /// </summary>
    public class startForm : Form
    {
        private SolrevexController controller;
        //区服选择框每一项对应的游戏和区服
        private List<KeyValuePair<AppInfo, AppServerInfo>> serverChoices = new List<KeyValuePair<AppInfo, AppServerInfo>>();
        public Button buttonON;//伴侣模式
        public Panel panelWelfareGiveawayInvite;//输入邀请码
        public ListBox listBoxNode;//节点详情，选中的节点用于加速
        private Label labelAgentSequence;
        private Label labelAccleStyle;
        private Label labelMoney;
        private ComboBox comboBoxServer;
        private Button buttonAccelerate;
        private Button buttonServerList;
        private Button buttonNodeDetail;
        private TextBox textBoxGiftCode;
        private Button buttonGiftCode;
        private Button buttonWelfareGiveaway;
        private TextBox textBoxInviteCode;
        private Button buttonInviteCode;
        private Button buttonEmail;
        private Button buttonAdvert;
        private Button buttonQQLogin;

        public startForm(SolrevexController controller)
        {
            this.controller = controller;
            this.InitializeComponent();
        }

        #region 加速列表
        public string AgentSequence
        {
            set { this.labelAgentSequence.Text = value; }
        }

        public string AccleStyleLable
        {
            set { this.labelAccleStyle.Text = value; }
        }

        /// <summary>
        /// 可加速的游戏，每个游戏的区服放进区服选择框
        /// </summary>
        public List<AppInfo> AccelerateInfo
        {
            set
            {
                // Both lists are cleared together so their indexes stay aligned. Any reordering or
                // filtering must change both.
                this.serverChoices.Clear();
                this.comboBoxServer.Items.Clear();
                // Apps with no servers add nothing. Each server becomes one item, labelled
                // "nikeName serverName".
                foreach (AppInfo app in value)
                {
                    foreach (AppServerInfo server in app.appServerInfos)
                    {
                        this.serverChoices.Add(new KeyValuePair<AppInfo, AppServerInfo>(app, server));
                        this.comboBoxServer.Items.Add(app.nikeName + " " + server.serverName);
                    }
                }
            }
        }

        private void comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex indexes serverChoices directly, which relies on the two lists being
            // aligned.
            KeyValuePair<AppInfo, AppServerInfo> choice = this.serverChoices[this.comboBoxServer.SelectedIndex];
            // The server id is stored as text.
            StartViewController.thisController.ServerID = choice.Value.serverId.ToString();
            StartViewController.thisController.QQType = choice.Key.type;
            StartViewController.thisController.gameId = choice.Key.appId;
        }
        #endregion

        #region 节点详情
        /// <summary>
        /// 列出节点，选中可配置线路检测给出的节点
        /// </summary>
        public void NodeDetectionFlow(List<NodeInfo> nodes)
        {
            // The list box follows the same order, so a list index identifies the same node in
            // CurNoteInfos.
            StartViewController.CurNoteInfos = nodes;
            this.listBoxNode.Items.Clear();
            foreach (NodeInfo node in nodes)
            {
                this.listBoxNode.Items.Add(node.NodeName);
            }
            // IndexOf gives -1 when checkNode returns null or a node not in the list, and
            // SelectedIndex -1 clears the selection.
            this.listBoxNode.SelectedIndex = nodes.IndexOf(StartViewController.checkNode(nodes));
        }
        #endregion

        #region 道具
        public int showmoney
        {
            // For example, 120 is shown as "钱：120".
            set { this.labelMoney.Text = "钱：" + value; }
        }

        /// <summary>
        /// 有伴侣模式道具时打开伴侣模式
        /// </summary>
        public void showmomomo()
        {
            // Only enables the button. Nothing in this form disables it again.
            this.buttonON.Enabled = true;
        }
        #endregion

        #region 福利赠送
        public void showWelfareGiveawayImage(bool show)
        {
            this.buttonWelfareGiveaway.Visible = show;
        }

        /// <summary>
        /// 请求福利赠送信息
        /// </summary>
        public void GetInviteInfo()
        {
            StartViewController.thisController.GetUserInviteInfoReq();
        }
        #endregion

        #region QQ登录
        /// <summary>
        /// 客户端内刷新QQ登录：请用户重新登录QQ
        /// </summary>
        public void UpdateQQsdkLogin()
        {
            UiUtil.GetInstance().ShowPrompt("请重新登录QQ，使加速生效");
        }

        /// <summary>
        /// 在浏览器中打开QQ登录页
        /// </summary>
        public void BrowserQQsdk(string url)
        {
            new ProcessManager().WebPageNavigation(url);
        }
        #endregion

        #region 连接与关闭
        /// <summary>
        /// 断开加速：下次检测时重新请求加速
        /// </summary>
        public void ContextDisconnect()
        {
            StartViewController.thisController.QQServerIP = "";
        }

        public void CloseFormNow()
        {
            base.Close();
        }

        /// <summary>
        /// 关闭主窗口即退出程序
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base call comes first so FormClosed subscribers run before Application.Exit
            // closes the remaining forms, including the login window.
            base.OnFormClosed(e);
            Application.Exit();
        }
        #endregion

        #region 按钮
        /// <summary>
        /// 登录后第一次显示：拉取加速列表、道具、会员、福利和通知，开始检测游戏进程
        /// </summary>
        private void startForm_Load(object sender, EventArgs e)
        {
            StartViewController start = StartViewController.thisController;
            // Load fires once per form, so this handler is attached once.
            this.buttonAdvert.Click += new EventHandler(start.ShowAdvert);
            start.GetListAppInfoReq();
            start.GetMyAllPropsReq();
            start.GetMyAllVipInfoReq();
            start.GetUserVipInfoReq();
            this.GetInviteInfo();
            start.GetPushBDCMsgReq();
            // Started after the requests are sent. This form never stops it.
            start.timer.Start();
        }

        private void buttonAccelerate_Click(object sender, EventArgs e)
        {
            //加速中再点一次停止加速
            if (this.controller.mode != EStartMode.未知)
            {
                TapController.stopTap();
                // Reset only after stopTap returns. If stopTap throws, the mode is left unchanged.
                this.controller.mode = EStartMode.未知;
                return;
            }
            StartViewController.thisController.UseAccelerateReq();
        }

        private void buttonServerList_Click(object sender, EventArgs e)
        {
            // A new modeless form on every click, so several can be open at once.
            new ServerListForm(this.controller).Show();
        }

        private void buttonNodeDetail_Click(object sender, EventArgs e)
        {
            StartViewController.thisController.GetNodeDeatilInfoReq();
        }

        private void buttonGiftCode_Click(object sender, EventArgs e)
        {
            // The text is trimmed, and an empty code is still sent.
            StartViewController.thisController.ConvertGiftCodeReq(this.textBoxGiftCode.Text.Trim());
        }

        private void buttonWelfareGiveaway_Click(object sender, EventArgs e)
        {
            this.panelWelfareGiveawayInvite.Visible = true;
        }

        private void buttonInviteCode_Click(object sender, EventArgs e)
        {
            StartViewController.thisController.InputInviteInfoReq(this.textBoxInviteCode.Text.Trim());
        }

        private void buttonEmail_Click(object sender, EventArgs e)
        {
            StartViewController.thisController.GetUserEmailInfoReq();
        }

        private void buttonQQLogin_Click(object sender, EventArgs e)
        {
            StartViewController.thisController.GetClientDefinedParamValueReq("QQsdkLogin");
        }
        #endregion

        /// <summary>
        /// A null click handler is allowed, because adding null to an event does nothing. buttonON
        /// and buttonAdvert are created this way.
        /// </summary>
        private Button NewButton(string name, string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Location = new Point(x, y);
            button.Size = new Size(95, 26);
            button.Text = text;
            button.Click += click;
            return button;
        }

        private Label NewLabel(string name, int x, int y)
        {
            Label label = new Label();
            label.Name = name;
            label.Location = new Point(x, y);
            label.Size = new Size(190, 20);
            return label;
        }

        /// <summary>
        /// Vertical layout: the list box ends at 245 (105 + 140) above the gift code row at 255,
        /// and the invite panel ends at 320 inside the 330 px client height.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAgentSequence = this.NewLabel("labelAgentSequence", 10, 10);
            this.labelAccleStyle = this.NewLabel("labelAccleStyle", 210, 10);
            this.comboBoxServer = new ComboBox();
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxServer.Location = new Point(10, 35);
            this.comboBoxServer.Size = new Size(290, 24);
            this.comboBoxServer.SelectedIndexChanged += new EventHandler(this.comboBoxServer_SelectedIndexChanged);
            this.buttonAccelerate = this.NewButton("buttonAccelerate", "加速/停止", 310, 35, new EventHandler(this.buttonAccelerate_Click));
            this.buttonServerList = this.NewButton("buttonServerList", "节点列表", 10, 70, new EventHandler(this.buttonServerList_Click));
            this.buttonNodeDetail = this.NewButton("buttonNodeDetail", "节点详情", 110, 70, new EventHandler(this.buttonNodeDetail_Click));
            this.buttonQQLogin = this.NewButton("buttonQQLogin", "QQ登录", 210, 70, new EventHandler(this.buttonQQLogin_Click));
            this.buttonEmail = this.NewButton("buttonEmail", "邮件", 310, 70, new EventHandler(this.buttonEmail_Click));
            this.listBoxNode = new ListBox();
            this.listBoxNode.Name = "listBoxNode";
            this.listBoxNode.Location = new Point(10, 105);
            this.listBoxNode.Size = new Size(190, 140);
            this.labelMoney = this.NewLabel("labelMoney", 210, 105);
            this.buttonON = this.NewButton("buttonON", "伴侣模式", 210, 130, null);
            this.buttonON.Enabled = false;
            this.buttonAdvert = this.NewButton("buttonAdvert", "广告", 310, 130, null);
            this.buttonWelfareGiveaway = this.NewButton("buttonWelfareGiveaway", "福利赠送", 210, 165, new EventHandler(this.buttonWelfareGiveaway_Click));
            this.buttonWelfareGiveaway.Visible = false;
            this.textBoxGiftCode = new TextBox();
            this.textBoxGiftCode.Name = "textBoxGiftCode";
            this.textBoxGiftCode.Location = new Point(10, 255);
            this.textBoxGiftCode.Size = new Size(290, 24);
            this.buttonGiftCode = this.NewButton("buttonGiftCode", "兑换礼包码", 310, 255, new EventHandler(this.buttonGiftCode_Click));
            this.textBoxInviteCode = new TextBox();
            this.textBoxInviteCode.Name = "textBoxInviteCode";
            this.textBoxInviteCode.Location = new Point(0, 0);
            this.textBoxInviteCode.Size = new Size(290, 24);
            this.buttonInviteCode = this.NewButton("buttonInviteCode", "填写邀请码", 300, 0, new EventHandler(this.buttonInviteCode_Click));
            this.panelWelfareGiveawayInvite = new Panel();
            this.panelWelfareGiveawayInvite.Name = "panelWelfareGiveawayInvite";
            this.panelWelfareGiveawayInvite.Location = new Point(10, 290);
            this.panelWelfareGiveawayInvite.Size = new Size(395, 30);
            this.panelWelfareGiveawayInvite.Controls.Add(this.textBoxInviteCode);
            this.panelWelfareGiveawayInvite.Controls.Add(this.buttonInviteCode);
            this.panelWelfareGiveawayInvite.Visible = false;
            base.SuspendLayout();
            this.ClientSize = new Size(415, 330);
            this.Controls.Add(this.labelAgentSequence);
            this.Controls.Add(this.labelAccleStyle);
            this.Controls.Add(this.comboBoxServer);
            this.Controls.Add(this.buttonAccelerate);
            this.Controls.Add(this.buttonServerList);
            this.Controls.Add(this.buttonNodeDetail);
            this.Controls.Add(this.buttonQQLogin);
            this.Controls.Add(this.buttonEmail);
            this.Controls.Add(this.listBoxNode);
            this.Controls.Add(this.labelMoney);
            this.Controls.Add(this.buttonON);
            this.Controls.Add(this.buttonAdvert);
            this.Controls.Add(this.buttonWelfareGiveaway);
            this.Controls.Add(this.textBoxGiftCode);
            this.Controls.Add(this.buttonGiftCode);
            this.Controls.Add(this.panelWelfareGiveawayInvite);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Solrevex";
            this.Load += new EventHandler(this.startForm_Load);
            base.ResumeLayout(false);
        }
    }
}
