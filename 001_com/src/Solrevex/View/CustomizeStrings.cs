using System.Collections.Generic;

namespace Solrevex.View
{
    /// <summary>
    /// 界面文字表：按键取显示的文字
    /// </summary>
    public static class CustomizeStrings
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            { "DCZS_ZJZF", "节点提示" },
            { "DCZS_ZJZFMSG", "暂无其他可用节点，请稍后再试" }
        };

        /// <summary>
        /// 取键对应的文字；表中没有的键原样返回
        /// </summary>
        public static string GetTranslationString(string key)
        {
            string text;
            // A null key returns null. An unknown key comes back unchanged, for example "ABC"
            // gives "ABC", so missing entries show their key.
            return (key != null && strings.TryGetValue(key, out text)) ? text : key;
        }
    }
}
