using System.Resources;

namespace Solrevex.Resources
{
    /// <summary>
    /// 提示文字（MessageText.resx）
    /// </summary>
    public static class MessageText
    {
        /// <summary>
        /// Created on first use, without a lock, so concurrent first calls may each create a
        /// manager and the last assignment wins.
        /// </summary>
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Solrevex.Resources.MessageText", typeof(MessageText).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 请先选择区服
        /// </summary>
        public static string MessageSelectServer
        {
            // GetString returns null when the key is missing for the current culture and all its
            // fallbacks.
            get { return ResourceManager.GetString("MessageSelectServer"); }
        }

        /// <summary>
        /// 请先获取节点
        /// </summary>
        public static string MessageSelectNode
        {
            get { return ResourceManager.GetString("MessageSelectNode"); }
        }

        /// <summary>
        /// 移动服务器繁忙
        /// </summary>
        public static string yidongfuwuqi
        {
            get { return ResourceManager.GetString("yidongfuwuqi"); }
        }
    }
}
