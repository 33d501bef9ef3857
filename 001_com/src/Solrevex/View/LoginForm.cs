using System;
using System.Drawing;
using System.Windows.Forms;
using Solrevex.ConStant;
using Solrevex.Controller.A_Controller;
using Solrevex.Method;

namespace Solrevex.View
{
    /// <summary>
    /// 登录窗口：获取验证码、注册、修改密码、登录、检查更新
    /// </summary>
    public class LoginForm : Form
    {
        /// <summary>
        /// 窗口所处的模式
        /// </summary>
        public enum loginType
        {
            /// <summary>
            /// The values are cast to int and sent as the type when a verify code is requested.
            /// </summary>
            login,//登录
            regist//注册
        }

        public LoginPanel loginForm;//输入面板：账号、密码、验证码
        public Panel panel_login;//登录面板
        public Label panel_login_Text;//登录成功的账号
        public Label panel_login_message;//提示文字
        public LinkLabel panel_login_ChangePWD_User;//修改密码入口（密码过短时显示）
        public bool IsShowMessage = true;//是否显示提示
        private Button button_GetCode;
        private Button button_Regist;
        private Button button_ChangePWD;
        private Button button_Login;
        private Button button_CheckVersion;

        public LoginForm()
        {
            this.InitializeComponent();
        }

        #region 提示
        /// <summary>
        /// Each button click hides the label first, so this shows only the latest message.
        /// </summary>
        private void ShowText(string text, Color color)
        {
            this.panel_login_message.ForeColor = color;
            this.panel_login_message.Text = text;
            this.panel_login_message.Visible = true;
        }

        /// <summary>
        /// 显示加载状态：4 为正在检查更新
        /// </summary>
        public void Set_DataGrid_state(int state)
        {
            if (state == 4)
            {
                this.ShowText("正在检查更新...", Color.Black);
            }
        }

        /// <summary>
        /// 显示网络请求失败：code 为 0 时是没能发出请求
        /// </summary>
        public void Show_NetError(string what, int code)
        {
            this.ShowText(what + (code == 0 ? "失败：无法连接服务器" : "失败，错误码 " + code), Color.Red);
        }

        /// <summary>
        /// 显示请求结果；没有提示文字时按成功或失败显示
        /// </summary>
        public void Show_Message(string type, bool isError, string message = null)
        {
            // Stays false after NotifyFormClose, so responses arriving later do not write into a
            // closing form.
            if (!this.IsShowMessage)
            {
                return;
            }
            // An explicit message replaces the default text, and the colour follows isError either
            // way.
            this.ShowText("【" + type + "】" + (message ?? (isError ? "请求失败" : "请求成功")), isError ? Color.Red : Color.Green);
        }

        /// <summary>
        /// 取消登录：收起“正在登录”
        /// </summary>
        public void Hide_checkLogin()
        {
            this.panel_login_message.Visible = false;
        }

        /// <summary>
        /// 关闭窗口（不再显示提示）
        /// </summary>
        public void NotifyFormClose()
        {
            // Set before Close so that Show_Message ignores responses that arrive while the form
            // is closing.
            this.IsShowMessage = false;
            this.Close();
        }
        #endregion

        #region 按钮
        private void button_GetCode_Click(object sender, EventArgs e)
        {
            // Sends whichever mode LoginController holds. button_Regist_Click switches it to
            // regist.
            LoginController.thisController.GetVerifyCodeReq(this.loginForm.textBox_UserId.Text.Trim(), (int)LoginController.nowLoginType);
        }

        private void button_Regist_Click(object sender, EventArgs e)
        {
            // The password is trimmed before hashing, as at login, so leading or trailing spaces
            // never count. Only the MD5 is sent.
            ConstKey.password = this.loginForm.textBox_PWD.Text.Trim();
            LoginController.nowLoginType = loginType.regist;
            LoginController.thisController.RegistReq(this.loginForm.textBox_UserId.Text.Trim(), this.loginForm.textBox_Code.Text.Trim(), Encrypt_Util.GetMd5(ConstKey.password));
        }

        private void button_ChangePWD_Click(object sender, EventArgs e)
        {
            ConstKey.password = this.loginForm.textBox_PWD.Text.Trim();
            LoginController.thisController.ChangePasswordReq(this.loginForm.textBox_UserId.Text.Trim(), this.loginForm.textBox_Code.Text.Trim(), Encrypt_Util.GetMd5(ConstKey.password));
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
            //注册或修改密码后输入面板已收起：登录失败时要能重新输入
            this.loginForm.Visible = true;
            //红字：接着显示的是登录失败的原因
            this.ShowText("正在登录...", Color.Red);
            string userId = this.loginForm.textBox_UserId.Text.Trim();
            // After Trim, a box holding only spaces counts as empty.
            if (userId.Length == 0)
            {
                //没有填手机号：先询问是否继续登录
                LoginController.thisController.LoginWithoutNum();
                return;
            }
            LoginController.thisController.LoginReq((int)ViewEnum.LoginType.LOGIN_TYPE_STANDARD_INT, userId, Encrypt_Util.GetMd5(this.loginForm.textBox_PWD.Text.Trim()));
        }

        private void button_CheckVersion_Click(object sender, EventArgs e)
        {
            // Reports this assembly's product version to the server.
            LoginController.thisController.CheckVersionReq(LoginController.channelID, Application.ProductVersion);
        }

        private void panel_login_ChangePWD_User_Click(object sender, EventArgs e)
        {
            // Only reopens the input panel. Sending still goes through the change-password button.
            this.loginForm.Visible = true;
        }
        #endregion

        private Button NewButton(string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Location = new Point(x, y);
            button.Size = new Size(95, 26);
            button.Text = text;
            //开始新的请求时收起上一次的提示
            button.Click += delegate { this.panel_login_message.Visible = false; };
            button.Click += click;
            return button;
        }

        private Label NewLabel(int y)
        {
            Label label = new Label();
            label.Location = new Point(20, y);
            label.Size = new Size(280, 20);
            return label;
        }

        /// <summary>
        /// The input panel (165 px) and the login panel (120 px) stack to fill the 320x285 client
        /// area.
        /// </summary>
        private void InitializeComponent()
        {
            this.loginForm = new LoginPanel();
            this.panel_login = new Panel();
            this.button_GetCode = this.NewButton("获取验证码", 185, 85, new EventHandler(this.button_GetCode_Click));
            this.button_Regist = this.NewButton("注册", 80, 125, new EventHandler(this.button_Regist_Click));
            this.button_ChangePWD = this.NewButton("修改密码", 185, 125, new EventHandler(this.button_ChangePWD_Click));
            this.button_Login = this.NewButton("登录", 80, 5, new EventHandler(this.button_Login_Click));
            this.button_CheckVersion = this.NewButton("检查更新", 185, 5, new EventHandler(this.button_CheckVersion_Click));
            this.panel_login_message = this.NewLabel(40);
            this.panel_login_message.Visible = false;
            this.panel_login_Text = this.NewLabel(65);
            this.panel_login_ChangePWD_User = new LinkLabel();
            this.panel_login_ChangePWD_User.Location = new Point(20, 90);
            this.panel_login_ChangePWD_User.Size = new Size(280, 20);
            this.panel_login_ChangePWD_User.Text = "密码过短，点此修改密码";
            this.panel_login_ChangePWD_User.Visible = false;
            this.panel_login_ChangePWD_User.Click += new EventHandler(this.panel_login_ChangePWD_User_Click);
            base.SuspendLayout();
            this.loginForm.Location = new Point(0, 0);
            this.loginForm.Size = new Size(320, 165);
            this.loginForm.Controls.Add(this.button_GetCode);
            this.loginForm.Controls.Add(this.button_Regist);
            this.loginForm.Controls.Add(this.button_ChangePWD);
            this.panel_login.Location = new Point(0, 165);
            this.panel_login.Size = new Size(320, 120);
            this.panel_login.Controls.Add(this.button_Login);
            this.panel_login.Controls.Add(this.button_CheckVersion);
            this.panel_login.Controls.Add(this.panel_login_message);
            this.panel_login.Controls.Add(this.panel_login_Text);
            this.panel_login.Controls.Add(this.panel_login_ChangePWD_User);
            this.ClientSize = new Size(320, 285);
            this.Controls.Add(this.loginForm);
            this.Controls.Add(this.panel_login);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Solrevex 登录";
            base.ResumeLayout(false);
        }
    }
}
