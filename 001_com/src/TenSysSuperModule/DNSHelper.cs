using System.Diagnostics;

namespace TenSysSuperModule
{
    /// <summary>
    /// 命令行与网络检测
    /// </summary>
    public static class DNSHelper
    {
        /// <summary>
        /// 在 cmd.exe 中执行一行命令，返回它的输出
        /// </summary>
        public static string ExecCmd(string cmdLine)
        {
            // cmdLine is typed into an interactive shell, so the output also holds the shell's
            // prompt and echoed lines, not just the command's.
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.Start();

            p.StandardInput.WriteLine(cmdLine);
            // Without exit, cmd waits for more input and ReadToEnd never returns.
            p.StandardInput.WriteLine("exit");

            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();
            return output;
        }

        /// <summary>
        /// ping 一次，有回复时为 true
        /// </summary>
        public static bool ping(string host)
        {
            // Sends one echo with a 1000 ms timeout. Only a reply line contains "TTL=", so a
            // timeout or an unreachable host gives false.
            return ExecCmd("ping -n 1 -w 1000 " + host).Contains("TTL=");
        }
    }
}
