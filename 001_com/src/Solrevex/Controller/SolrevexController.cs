using System;
using System.Windows.Forms;
using com.jalnetix.solrevex.Client;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Controller.A_Controller;
using Solrevex.Method;
using Solrevex.View;

namespace Solrevex.Controller
{
    /// <summary>
    /// 总控制器：创建并连接网络控制器、登录界面、主界面和加载流程
    /// </summary>
    public class SolrevexController
    {
        public LoadView loadView;
        public startForm mainForm;
        public AopController aop;
        public EStartMode mode = EStartMode.未知;

        #region 道具标记（魔术师伴侣）
        public int JswmessageGold;
        public int JswmessageMagic;
        public int JswmessageFzcimage;
        public int JswmessageMoney;
        public int JswmessageTitmageLeft;
        public int JswmessagePhyValue;
        public int JswmessagePretige;
        public int JswmessageTrade;
        #endregion

        #region 构造初始化函数
        public SolrevexController()
        {
            LoginForm loginForm = new LoginForm();
            // mainForm is created before LoadView because LoadView takes both forms.
            this.mainForm = new startForm(this);
            this.loadView = new LoadView(loginForm, this.mainForm);
            this.aop = new AopController();
            // The controller is created here, on the thread that runs Main, so it captures that
            // thread's context. ServerPort must be an integer, or int.Parse throws.
            NetController net = new NetController(ClientConfig.GetItem("ServerHost"), int.Parse(ClientConfig.GetItem("ServerPort")));
            LoginController login = new LoginController(loginForm, this);
            new StartViewController(this.mainForm, this);
            // Login responses go through fixed handlers. Registered IDs take priority over queued
            // callbacks, so these IDs cannot be answered through SendMessage.
            net.Register<CheckVersionResp>(NetData_Util.CHECK_VERSION_RESP, login.CheckVersionResp);
            net.Register<LoginResp>(NetData_Util.LOGIN_RESP, login.LoginResp);
            net.Register<RegistResp>(NetData_Util.REGIST_RESP, login.RegistResp);
            net.Register<ChangePasswordResp>(NetData_Util.CHG_PASSWD_RESP, login.ChangePasswordResp);
            net.Register<GetVerifyCodeResp>(NetData_Util.GET_VER_CODE_RESP, login.GetVerifyCodeResp);
        }
        #endregion

        #region 发送请求
        /// <summary>
        /// 发送主界面的请求，应答到达后在界面线程调用 callback
        /// </summary>
        public void SendMessage(int msgId, object msg, Action<object> callback)
        {
            // This goes through the NetController created in the constructor.
            NetController.thisController.Request(msgId, msg, callback);
        }
        #endregion

        #region 结果提示
        /// <summary>
        /// 显示加速服务的结果：-5 为加速服务未启动
        /// </summary>
        public void handleResult(int code, string msg)
        {
            // Only code -5 replaces msg with fixed text. Every other code shows msg as given.
            MsgBoxForm.Show("Solrevex", code == -5 ? "加速服务未启动，请先开始加速" : msg, MsgBoxForm.MyButtons.OK);
        }
        #endregion
    }
}
