using System.Diagnostics;

namespace Solrevex.Util
{
    /// <summary>
    /// 进程管理 <Solrevex.Util.ProcessManager>
    /// </summary>
    public class ProcessManager
    {
        /// <summary>
        /// 用系统默认浏览器打开网页
        /// </summary>
        /// <param name="url">网址</param>
        public void WebPageNavigation(string url)
        {
            Process.Start(url);
        }
    }
}
