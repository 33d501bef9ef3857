using Solrevex.Resources;

namespace Solrevex.util
{
    /// <summary>
    /// 按名称读取字符串资源
    /// </summary>
    public static class ResourceUtil
    {
        /// <summary>
        /// 名称为 key 的字符串资源，没有时为 ""
        /// </summary>
        public static string GetValue(string key)
        {
            return MessageText.ResourceManager.GetString(key) ?? "";
        }
    }
}
