namespace Solrevex.View
{
    /// <summary>
    /// 广告窗口（主窗口的广告按钮打开），与 PopAdvertForm 相同
    /// </summary>
    public class ShowAdvertForm : PopAdvertForm
    {
    }
}
