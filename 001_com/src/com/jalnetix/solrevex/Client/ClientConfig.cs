using System.Configuration;

namespace com.jalnetix.solrevex.Client
{
    /// <summary>
    /// 客户端配置，取自 Solrevex.exe.config 的 appSettings
    /// </summary>
    public static class ClientConfig
    {
        /// <summary>
        /// Read once, when the class is first used. Only the exact lowercase "true" turns this on.
        /// A missing key reads as empty, so ServerId is never null.
        /// </summary>
        public static bool IsXM = GetItem("IsXM") == "true";
        public static string ServerId = GetItem("ServerId");
        public static int VipCWLevel;

        public static string GetItem(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }
    }
}
