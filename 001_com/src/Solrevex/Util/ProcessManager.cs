using System;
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
            // Linux 上的 Mono 不会把网址交给浏览器，要直接调用 xdg-open
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + url + "\"");
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
