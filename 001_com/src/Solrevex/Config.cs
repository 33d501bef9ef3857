using System.Collections.Generic;
using com.jalnetix.solrevex.Client;
using psTools;

namespace Solrevex
{
    /// <summary>
    /// 加速配置：网站、虚拟网卡、当前加速服务器与线路模式
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// This is read once, when Config is first used. Later changes to the config item are not
        /// seen.
        /// </summary>
        public static string webSite = ClientConfig.GetItem("WebSite");//网站（版本信息、路由配置）
        /// <summary>
        /// This must match the interface name used in the swtap batch.
        /// </summary>
        public static string tapName = "solrevex";//虚拟网卡名称（小写）
        public static string cnfFile = "ctcc.ovpn";//OpenVPN 配置文件
        public static string baseName = "";//线路配置：ctcc、could、nbench、nbench2，空为默认
        public static string routeName = "solrevex";//clash 控制接口的路径
        public static Dictionary<Model.gameType, string> gameName = new Dictionary<Model.gameType, string>
        {
            { Model.gameType.pubg, "pubg" }
        };

        public static string ip = "";//加速服务器地址
        public static string netIp = "";//本机地址（获取线路配置时带上）
        public static int nodeId;//获取路由的游戏编号
        public static string mode = "";//当前模式：游戏名_节点地址
        /// <summary>
        /// This is null until it is assigned, so check it before indexing.
        /// </summary>
        public static List<NodeRouteInfo> route;//两种加速方式：[0] 强力加速（OpenVPN），[1] 标准加速（clash）

        /// <summary>
        /// 当前模式的线路配置文件
        /// </summary>
        public static string modeName
        {
            get { return mode + ".json"; }
        }

        public static string GetAPIHost()
        {
            return webSite;
        }
    }
}
