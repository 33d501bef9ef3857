using Solrevex.Controller.A_Controller;

namespace Solrevex.View
{
    /// <summary>
    /// 加载流程：版本检查完成后留在登录窗口，登录成功后关闭登录窗口，打开主窗口
    /// </summary>
    public class LoadView
    {
        /// <summary>
        /// Neither read nor written by this class.
        /// </summary>
        public int state;//加载状态：3 为版本检查已完成
        public LoginForm loginForm;
        public startForm mainForm;

        public LoadView(LoginForm loginForm, startForm mainForm)
        {
            this.loginForm = loginForm;
            this.mainForm = mainForm;
        }

        public void DoBackground()
        {
            // No user id means not logged in yet, so both windows stay as they are.
            if (LoginController.UserId == null)
            {
                return;
            }
            loginForm.Hide();
            mainForm.Show();
        }
    }
}
