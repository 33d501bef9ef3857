using System.Collections.Generic;
using System.Diagnostics;

namespace Solrevex.util
{
    /// <summary>
    /// 进程工具
    /// </summary>
    public static class ProcessUtil
    {
        /// <summary>
        /// 正在运行的进程中与 processNames（逗号分隔）同名的那些进程名
        /// </summary>
        public static List<string> ProcessExist(string processNames)
        {
            List<string> running = new List<string>();
            // A null processNames throws here. Names are trimmed, so "a, b" checks "a" and "b",
            // and a name listed twice is added twice.
            foreach (string name in processNames.Split(','))
            {
                if (Process.GetProcessesByName(name.Trim()).Length > 0)
                {
                    running.Add(name.Trim());
                }
            }
            return running;
        }
    }
}
