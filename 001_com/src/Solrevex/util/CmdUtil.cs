using System.Diagnostics;

namespace Solrevex.util
{
    /// <summary>
    /// 命令行工具
    /// </summary>
    public class CmdUtil
    {
        /// <summary>
        /// Created on the first call to GetInstance and then reused.
        /// </summary>
        private static CmdUtil instance;

        public static CmdUtil GetInstance()
        {
            if (instance == null)
            {
                instance = new CmdUtil();
            }
            return instance;
        }

        /// <summary>
        /// 是否以管理员身份运行：只有管理员执行 net session 才会成功
        /// </summary>
        public bool IsAdmin()
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("net", "session");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                using (Process p = Process.Start(info))
                {
                    // Both pipes are read to the end before WaitForExit, so net cannot block on a
                    // full pipe and stall the wait.
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
