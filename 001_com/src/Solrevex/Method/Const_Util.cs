using System;
using System.IO;
using com.jalnetix.solrevex.Client;

namespace Solrevex.Method
{
    /// <summary>
    /// 常量：下载目录与文件、第三方登录地址
    /// </summary>
    public static class Const_Util
    {
        /// <summary>
        /// The path ends with a separator, so a name can be appended directly, for example
        /// DLL_DOWN_DIR + DLL_DOWN_FILE.
        /// </summary>
        public static string DLL_DOWN_DIR = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp") + Path.DirectorySeparatorChar;//下载目录
        public static string DLL_DOWN_FILE = "update.tmp";//下载中的临时文件
        public static string UPDATE_FILE_NAME = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.exe");//下载完成的升级程序
        /// <summary>
        /// This is built once, on first use of the class.
        /// </summary>
        public static string weixinUrl = ClientConfig.GetItem("WebSite") + "/sns/userinfo";//微信登录：用户信息
    }
}
