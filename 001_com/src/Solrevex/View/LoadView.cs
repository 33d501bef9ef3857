namespace Solrevex.View
{
    /// <summary>
    /// 登录后的加载：关闭登录窗口，打开主窗口
    /// </summary>
    public class LoadView
    {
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
            loginForm.Hide();
            mainForm.Show();
        }
    }
}
