using System;
using System.IO;

namespace SolrevexSdkRes
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class LogsRes
    {
        /// <summary>
        /// 在日志文件末尾加一行：时间 内容
        /// </summary>
        public static void LogsSave(string message, string fileName)
        {
            // Creates the file if it is missing, but the folder must already exist. Each line is
            // the local time to the second, a space, then the message.
            File.AppendAllText(fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
