namespace Solrevex.Controller.A_Controller
{
    /// <summary>
    /// 在界面线程关闭（隐藏）窗口
    /// </summary>
    public delegate void CloseForm();
}
