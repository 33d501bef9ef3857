using System;
using System.Diagnostics;
using Solrevex.Method;

namespace Solrevex.Controller.A_Controller
{
    /// <summary>
    /// 新版本下载完成后的回调：启动下载到的升级程序
    /// </summary>
    public class UpdateCallback
    {
        public void DownLoadFinish(string fileName)
        {
            try
            {
                // A start failure is only logged, and the running program continues.
                Process.Start(fileName);
            }
            catch (Exception e)
            {
                Print_Util.WriteInfo("升级程序启动失败：" + e.Message);
            }
        }
    }
}
