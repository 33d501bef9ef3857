namespace Solrevex.Controller.A_Controller
{
    /// <summary>
    /// 在界面线程显示提示：类型、是否出错、提示文字（不传时按类型显示）
    /// </summary>
    public delegate void ShowErrMessage(string type, bool isError, string message = null);
}
