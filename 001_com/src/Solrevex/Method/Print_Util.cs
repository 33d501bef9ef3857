using System;

namespace Solrevex.Method
{
    /// <summary>
    /// 运行信息输出
    /// </summary>
    public static class Print_Util
    {
        public static void WriteInfo(string msg)
        {
            // Only the time of day is printed, with no date. Nothing is visible unless a console
            // is attached.
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + msg);
        }
    }
}
