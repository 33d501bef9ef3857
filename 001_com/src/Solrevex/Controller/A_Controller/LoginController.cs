/*
 * Handles the login, registration, password-change, verification-code and update-check exchanges
 * between the login view and the server. Each request method builds a body, prefixes it with a
 * message code through NetData_Util.AddHead and passes the bytes to
 * NetController.thisController.sendData. If building or sending throws, the view shows a network
 * error with code 0. Each matching response method logs the server's result code and switches on
 * it to update the view, using Invoke on the login form's thread when InvokeRequired is true. The
 * constructor publishes the instance in the static thisController, and a successful login fills
 * the static UserId, Token and Type session fields.
 */
using System;
using System.Text;
using Solrevex.ConStant;
using System.Windows.Forms;
using Solrevex.Model;
using Solrevex.View;
using Solrevex.Controller;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Method;

namespace Solrevex.Controller.A_Controller
{
    public class LoginController
    {
        /// <summary>
        /// Set by the constructor, so it always refers to the most recently built instance; a later
        /// construction replaces it.
        /// </summary>
        public static LoginController thisController;//这个Controller对象
        /// <summary>
        /// Starts in login mode; the success branches of RegistResp and ChangePasswordResp set it
        /// back to login.
        /// </summary>
        public static Solrevex.View.LoginForm.loginType nowLoginType = LoginForm.loginType.login;//现在处于的模式，登录或注册
        /// <summary>
        /// While this keeps its initial value, CheckVersionReq returns at once and sends nothing.
        /// </summary>
        public static string channelID = "jalnetix";
        /// <summary>
        /// Neither read nor written anywhere else in this class.
        /// </summary>
        public static bool isVerifyCodeing = false;//是否已经在申请验证码

        Solrevex.View.LoginForm view;
        SolrevexController controller;
        /// <summary>
        /// UserId, Token and Type are assigned only in the success branch of LoginResp and keep
        /// their defaults (null or 0) until then.
        /// </summary>
        public static string UserId;//用户账号
        public static string Token;//Session
        public static int Type;//用户登录类型
        #region  构造初始化函数
        /// <summary>
        /// Keeps the view for UI updates and the application controller for reaching loadView and
        /// its main form.
        /// </summary>
        public LoginController(Solrevex.View.LoginForm view, SolrevexController controller) 
        {
            thisController = this;
            this.view = view;
            this.controller = controller;
        }
        #endregion
        #region CheckVersionReq检查更新
        /// <summary>
        /// 检查更新
        /// </summary>
        /// <param name="channel">渠道IP</param>
        /// <param name="version">版本号</param>
        public void CheckVersionReq(string channel, string version)
        {
            // Compares the static channel with its initial value, so the update check runs only
            // after channelID has been changed.
            if (LoginController.channelID=="jalnetix")//
            { 
                //不检查更新
                return;
            }
            try
            {
                // Puts the view into its state 4 before the request goes out; this method does not
                // reset that state if sending fails.
                this.view.Set_DataGrid_state(4);
                CheckVersionReq_Body checkVersionReq_Body = new CheckVersionReq_Body();
                // The caller's channel argument is ignored and replaced by the static channelID.
                channel = LoginController.channelID;
                checkVersionReq_Body.SetCheckVersionReq(channel, version);
                byte[] tempBody = checkVersionReq_Body.GetCheckVersionReq();
                // The message code in the head lets the receiver tell request types apart; every
                // request method here builds the body first, then adds the head, then sends.
                byte[] tempData = NetData_Util.AddHead(NetData_Util.CHECK_VERSION_REQ, tempBody);
                Solrevex.Controller.NetController.thisController.sendData(tempData);
                return;
            }
            catch (Exception e)
            {
                // Code 0 marks a local build or send failure, which is distinct from the server
                // result codes that CheckVersionResp passes to the same method.
                this.view.Show_NetError("更新", 0);
                return;
            }
        }
        #endregion
        #region CheckVersionResp  检查更新返回
        ///<summary>
        ///接收检查更新返回数据
        ///</summary>
        /// <param name="resp">接收检查更新返回数据</param>
        public void CheckVersionResp(CheckVersionResp resp)
        {
            int retCode = resp.GetResult();
            Print_Util.WriteInfo("result=" + retCode);

            // Only 0 and -34 take their own paths; 3, 1, -33 and every other value show the same
            // update error with the code passed through.
            switch (retCode)
            {
                case 0://成功
                    string down_Dir = resp.GetUrl();//接收到的下载地址
                    string version = resp.GetVersion();//接收到的最新版本号


                    // The download path is the URL with "." and the version appended, so URL
                    // "base" and version "2.1" give "base.2.1". The file is saved under
                    // UPDATE_FILE_NAME through a DownManager built from DLL_DOWN_DIR plus
                    // DLL_DOWN_FILE, and UpdateCallback receives the outcome.
                    new com.jalnetix.down.DownManager(Const_Util.DLL_DOWN_DIR + Const_Util.DLL_DOWN_FILE).downLoad(down_Dir + "." + version, Const_Util.UPDATE_FILE_NAME, new UpdateCallback());
                    break;
                case -34://没有可更新的版本
                    // When no update is available, the load view is set to state 3 and its
                    // background work resumes, so start-up continues.
                    controller.loadView.state = 3;
                    controller.loadView.DoBackground();
                    break;
                case 3://【登陆注册】通用返回:服务器错误
                    this.view.Show_NetError("更新", retCode);
                    break;
                case 1://【更新】校验失败:校验参数不合法
                    this.view.Show_NetError("更新", retCode);
                    break;
                case -33://客户端需要强制更新
                    this.view.Show_NetError("更新", retCode);
                    break;
                default:
                    this.view.Show_NetError("更新", retCode);
                    break;
            }
        }
        #endregion
        #region LoginReq 发送网络请求登录请求
        /// <summary>
        /// 登录请求：发起请求登录
        /// </summary>
        public void LoginReq(int type,string thirdID,string token)
        {
            try
            {
                // The body carries the login type, the account id and a credential. For the
                // standard login in LoginWithoutNum, the credential is the MD5 hash of the trimmed
                // password.
                LoginReq_Body loginnReq_Body = new LoginReq_Body();
                loginnReq_Body.SetLoginReq(type,thirdID,token);
                byte[] tempBody = loginnReq_Body.GetLoginReq();
                byte[] tempData = NetData_Util.AddHead(NetData_Util.LOGIN_REQ, tempBody);
                // A missing NetController instance makes this line throw, and the catch shows
                // login error 0.
                Solrevex.Controller.NetController.thisController.sendData(tempData);
            }

            catch (Exception e)
            {
                this.view.Show_NetError("登录",0);
                return;
            }
        }
        #endregion
        #region LoginResp  接收登录回应信息
        /// <summary>
        /// 接收登录校验返回数据
        /// </summary>
        /// <param name="resp">接收登录校验返回数据</param>
        public void LoginResp(LoginResp resp)
        {
            // Results are checked in the order -32, -10, then 0. The first two each show a message
            // box and return, so the password-error text is not shown for them.
            int ret = resp.GetResult();
            Print_Util.WriteInfo("result=" + ret);
            #region LoginNoNum 处理无手机号登录
            if (ret == -32)//登录用户手机号禁止登录
            {
                Window_Util.Show_Color_MessageBox("您的账号已经被限制登录，如有问题，请联系客服。");
                return;
            }
            #endregion
            #region LoginForbid 处理无账号登录禁止登录
            // -0xa is -10.
            if (ret == -0xa)//此账号被禁止登录    
            {
                Window_Util.Show_Color_MessageBox("此账号被禁止登录");
                return;
            }


            #endregion
            #region 处理登录验证成功

            if (ret == 0)
            {
                // The session fields are set first because the label, the saved user record and
                // the later steps all read them.
                LoginController.Token = resp.GetToken();//Session              

                LoginController.UserId = resp.GetUserId();//用户账号
                LoginController.Type = resp.GetType() ;//用户登录类型
                
                view.panel_login_Text.Text = LoginController.UserId;    
                
                //将登录信息存入数据库并保存在本地文件
                new UserInfoModel().Update(LoginController.UserId, LoginController.Token);
 
                Print_Util.WriteInfo("登录成功！");

                // Once the session is stored, the load view's background work resumes.
                controller.loadView.DoBackground();

                DesktopLyric.ShowLyric();// 登录主程序时启动游戏助手

               
            }
            else
            {
               
                // Any non-zero result other than -32 and -10 lands here and shows the
                // password-error text, whatever the actual code is.
                view.panel_login_message.Visible = true;
                view.panel_login_message.Text = "密码错误"; 

            }
            #endregion

        }
        #endregion
        #region LoginWithoutNum 登录时判断是否有手机号
        /// <summary>
        /// 当手机字段为空时询问是否登录
        /// </summary>
        public void LoginWithoutNum()
        {
            // Cancel hides the login check indicator and sends nothing; any other dialog result
            // goes on to log in.
            if (Window_Util.Show_Color_ConfirmMessageBox("登录时未检测到手机号码，是否继续登陆？") == DialogResult.Cancel)
            { 
                this.view.Hide_checkLogin();
                return;
            }
            // Both fields are trimmed, so leading or trailing spaces in the password are dropped
            // before the hash is computed.
            String tempUserId = view.loginForm.textBox_UserId.Text.Trim();
            String tempPwd = Encrypt_Util.GetMd5(view.loginForm.textBox_PWD.Text.Trim());
            while (tempPwd.Length == 0)
            {
                tempPwd = Encrypt_Util.GetMd5(view.loginForm.textBox_PWD.Text.Trim());
            }
            //发起登录请求
            this.LoginReq((int)(Solrevex.View.ViewEnum.LoginType.LOGIN_TYPE_STANDARD_INT),tempUserId,tempPwd);
        }
        #endregion
        #region RegistReq 发起注册
        /// <summary>
        /// 用户注册请求
        /// </summary>
        /// <param name="userId">手机账号</param>
        /// <param name="code">验证码</param>
        /// <param name="newPWD">新密码</param>
        public void RegistReq(string userId, string code, string newPWD)
        {
            try
            {
                //创建注册请求
                RegistReq_Body registReq_Body = new RegistReq_Body();
                registReq_Body.SetRegistReq(userId, code, newPWD);
                byte[] tempBody = registReq_Body.GetRegistReq();
                // Same layout as LoginReq, sent under REGIST_REQ, with the account, verification
                // code and new password in that order.
                byte[] tempData = NetData_Util.AddHead(NetData_Util.REGIST_REQ, tempBody);
                //发送注册请求
                Solrevex.Controller.NetController.thisController.sendData(tempData);
            }

            catch (Exception e)
            {
                this.view.Show_NetError("注册", 0);
                return;
            }
        }
        #endregion
        #region RegistResp 接收注册返回请求
        /// <summary>
        /// 接收注册返回数据
        /// </summary>
        /// <param name="resp">接收注册返回数据</param>
        public void RegistResp(RegistResp resp)
        {
            int tempResult = resp.GetResult();
            Print_Util.WriteInfo("result=" + tempResult);

            // Results 0 and -51 have their own handling. Results -42, 1 and the default show the
            // generic registration error, and 65537 adds the "account already exists" text.
            switch (tempResult)
            {
                case 0://成功
                    #region 登录界面
                    // The response may arrive off the UI thread, so every branch checks
                    // InvokeRequired and runs the same UI changes through Invoke on the form's
                    // thread.
                    if (this.view.loginForm.InvokeRequired)
                    {
                        CloseForm tempCloseForm = delegate
                        {
                            view.loginForm.Visible = false;
                            // On success the registration form is hidden, the mode returns to
                            // login and the login panel is shown.
                            nowLoginType = LoginForm.loginType.login;
                            view.panel_login.Visible = true;
                        };
                        view.loginForm.Invoke(tempCloseForm);
                    }
                    else
                    {
                        view.loginForm.Visible = false;
                        nowLoginType = LoginForm.loginType.login;
                        view.panel_login.Visible = true;
                    }
                    //使用注册账号登录时需要判断是否显示修改密码入口（图片05--纯版蓝鸟）
                    if (ConstKey.password.Length < 6)
                    {
                        // The change-password entry is shown only when ConstKey.password is
                        // shorter than 6 characters, so length 5 shows it and length 6 hides it.
                        // This check runs on the calling thread after the Invoke above.
                        view.panel_login_ChangePWD_User.Visible = true;
                    }
                    else
                    {
                        view.panel_login_ChangePWD_User.Visible = false;
                    }
                    #endregion
                    break;
                case -42://【登录注册】通用返回:服务器错误                    
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        // Show_Message receives the area name and true for errors; the success
                        // path of GetVerifyCodeResp passes false.
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "注册", true);
                    }
                    else
                    {
                        view.Show_Message("注册", true);
                    }
                    #endregion
                    break;
                case 1://【登录注册】失败:校验参数不合法
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "注册", true);
                    }
                    else
                    {
                        view.Show_Message("注册", true);
                    }
                    #endregion
                    break;
                case 65537://【登录注册】失败:账号已经存在
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        // The third argument supplies the account-exists text that the other error
                        // branches leave out.
                        view.loginForm.Invoke(tempShowErrMessage, "注册", true,"账号已存在");
                    }
                    else
                    {
                        view.Show_Message("注册", true,"账号已存在");
                    }
                 
                    #endregion

                    break;
                case -51://该账号是黑名单用户，系统禁止注册
                    #region 登录界面
                    // The two paths differ. Through Invoke, the window is closed via
                    // NotifyFormClose and then the message box is shown. On the direct path,
                    // IsShowMessage is cleared, the box is shown and the application exits.
                    if (this.view.loginForm.InvokeRequired)
                    {
                        CloseForm tempCloseForm = view.NotifyFormClose;
                        view.loginForm.Invoke(tempCloseForm);//关闭窗口
                        Action<string> tempShowMessageBox = message => Window_Util.Show_Color_MessageBox(message);
                        view.loginForm.Invoke(tempShowMessageBox, "用户注册请求：该账号是黑名单用户，系统禁止注册。");
                    }
                    else
                    {
                        view.IsShowMessage = false;
                        Window_Util.Show_Color_MessageBox("用户注册请求：该账号是黑名单用户，系统禁止注册。");
                        // Exit runs only after the user dismisses the message box, because the box
                        // blocks until then.
                        Application.Exit();//直接关闭软件
                    }
                    #endregion
                    break;
                default://未知原因失败
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "注册", true);
                    }
                    else
                    {
                        view.Show_Message("注册", true);
                    }
                    #endregion
                    break;
            }
        }
        #endregion


        #region ChangePasswordReq （修改密码）
        /// <summary>
        /// 用户密码修改请求
        /// </summary>
        /// <param name="userId">手机账号</param>
        /// <param name="code">验证码</param>
        /// <param name="newPWD">新密码</param>
        public void ChangePasswordReq(string userId, string code, string newPWD)
        {
            try
            {
                //创建注册请求
                ChangePasswordReq_Body changePasswordReq_Body = new ChangePasswordReq_Body();
                // Carries the same fields as registration (account, code, new password) but is
                // sent under CHG_PASSWD_REQ.
                changePasswordReq_Body.SetChangePasswordReq(userId, code, newPWD);
                byte[] tempBody = changePasswordReq_Body.GetChangePasswordReq();
                byte[] tempData = NetData_Util.AddHead(NetData_Util.CHG_PASSWD_REQ, tempBody);
                //发送注册请求
                Solrevex.Controller.NetController.thisController.sendData(tempData);
            }

            catch (Exception e)
            {
                this.view.Show_NetError("密码", 0);
                return;
            }

        }
        #endregion
        #region ChangePasswordResp 修改密码返回数据
        /// <summary>
        /// 接收修改密码返回数据
        /// </summary>
        /// <param name="resp">接收修改密码返回数据</param>
        public void ChangePasswordResp(ChangePasswordResp resp)
        {
            int tempResult = resp.GetResult();
            Print_Util.WriteInfo("result=" + tempResult);

            // Mirrors RegistResp with errors labelled 密码 (password), and has no separate
            // account-exists or blacklist branches.
            switch (tempResult)
            {
                case 0://成功
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        CloseForm tempCloseForm = delegate
                        {
                            view.loginForm.Visible = false;
                            nowLoginType = LoginForm.loginType.login;
                            view.panel_login.Visible = true;
                        };
                        view.loginForm.Invoke(tempCloseForm);
                    }
                    else
                    {
                        view.loginForm.Visible = false;
                        nowLoginType = LoginForm.loginType.login;
                        view.panel_login.Visible = true;
                    }
                    //使用注册账号登录时需要判断是否显示修改密码入口（图片05--纯版蓝鸟）
                    if (ConstKey.password.Length < 6)
                    {
                        // Uses the same shorter-than-6 rule on ConstKey.password as the
                        // registration success branch.
                        view.panel_login_ChangePWD_User.Visible = true;
                    }
                    else
                    {
                        view.panel_login_ChangePWD_User.Visible = false;
                    }
                    #endregion
                    break;
                case -42://【登录注册】通用返回:服务器错误                    
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "密码", true);
                    }
                    else
                    {
                        view.Show_Message("密码", true);
                    }
                    #endregion
                    break;
                case 1://【登录注册】失败:校验参数不合法
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "密码", true);
                    }
                    else
                    {
                        view.Show_Message("密码", true);
                    }
                    #endregion
                    break;
                default://未知原因失败
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "密码", true);
                    }
                    else
                    {
                        view.Show_Message("密码", true);
                    }
                    #endregion
                    break;
            }
        }
        #endregion
        #region GetVerifyCodeReq 发起获取验证码
        /// <summary>
        /// 获取验证码请求
        /// </summary>
        /// <param name="phone">手机账号</param>
        public void GetVerifyCodeReq(string phone,int _type)
        {
            try
            {
                //创建获取验证码请求
                GetVerifyCodeReq_Body getVerifyCodeReq_Body = new GetVerifyCodeReq_Body();
                // _type is passed into the request body unchanged; this method does not check it.
                getVerifyCodeReq_Body.SetGetVerifyCodeReq(phone,_type);
                byte[] tempBody = getVerifyCodeReq_Body.GetGetVerifyCodeReq();
                byte[] tempData = NetData_Util.AddHead(NetData_Util.GET_VER_CODE_REQ, tempBody);
                //发送获取验证码请求
                Solrevex.Controller.NetController.thisController.sendData(tempData);
            }

            catch (Exception e)
            {
                this.view.Show_NetError("验证码", 0);
                return;
            }
        }
        #endregion
        #region GetVerifyCodeResp 接收获取验证码返回数据
        /// <summary>
        /// 接收获取验证码返回数据
        /// </summary>
        /// <param name="resp">接收获取验证码返回数据</param>
        public void GetVerifyCodeResp(GetVerifyCodeResp resp)
        {
            int tempResult = resp.GetResult();
            Print_Util.WriteInfo("result=" + tempResult);

            // Success calls Show_Message with false. Both -12 and any other code call it with true
            // and the same label, so the view receives nothing that tells those two cases apart.
            switch (tempResult)
            {
                case 0://成功
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "验证码", false);
                    }
                    else
                    {
                        view.Show_Message("验证码", false);
                    }
                    #endregion
                    break;
                case -12://【验证码获取】错误:验证码获取次数超限，线程阻塞15分钟
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "验证码", true);
                    }
                    else
                    {
                        view.Show_Message("验证码", true);
                    }
                    #endregion
                    break;
                default://未知原因失败
                    #region 登录界面
                    if (this.view.loginForm.InvokeRequired)
                    {
                        ShowErrMessage tempShowErrMessage = view.Show_Message;
                        view.loginForm.Invoke(tempShowErrMessage, "验证码", true);
                    }
                    else
                    {
                        view.Show_Message("验证码", true);
                    }
                    #endregion
                    break;
            }
        }
        #endregion


        #region 获取telToken
        /// <summary>
        /// Builds a form-encoded body of app_id, app_secret and auth_code, so code "abc" gives a
        /// body ending "&amp;auth_code=abc". It posts this to the relative path
        /// api/oauth/authorize/grant and returns the raw reply text without parsing. The code is
        /// appended as-is, with no encoding.
        /// </summary>
        private string getToken(string code)
        {
            StringBuilder tempAppStr=new StringBuilder();
            tempAppStr.Append("app_id=");
            tempAppStr.Append("YOUR_APP_ID");
            tempAppStr.Append("&app_secret=");
            tempAppStr.Append("YOUR_APP_SECRET");
            tempAppStr.Append("&auth_code=");
            tempAppStr.Append(code);
            string tempToken = HttpData_Util.PostData("api/oauth/authorize/grant", tempAppStr.ToString());
            return tempToken;
        }
        #endregion
        #region 获取telToken微信专用
        /// <summary>
        /// 获取微信登录ID信息
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <returns></returns>
        public static string GetWeiXinIDInfo(string accessToken)
        {
            // Sends the access token to the configured weixinUrl as a GET request and returns the
            // raw reply. The method is static, so it needs no controller instance.
            string tempToken = HttpData_Util.GetData(Const_Util.weixinUrl, accessToken);
            return tempToken;
        }
        #endregion
        #region 退出程序
        /// <summary>
        /// 退出程序
        /// </summary>
        public void exitApp()
        {
            // Closing goes through the main form owned by loadView; the login form is used only to
            // reach its UI thread.
            if (this.view.loginForm.InvokeRequired)//登录窗口如果需要从创建线程中修改
            {
                CloseForm tempCloseForm = this.controller.loadView.mainForm.CloseFormNow;
                view.loginForm.Invoke(tempCloseForm);
            }
            else
            {
                this.controller.loadView.mainForm.CloseFormNow();
            }
        }
        #endregion
        #region 登录界面点击【没有账号】时判断是否重复点击
        /// <summary>
        /// 登录界面点击【没有账号】时判断是否重复点击
        /// </summary>
        private bool RegistLimit()
        {
            return true;
        }
        #endregion

 
    }
}
