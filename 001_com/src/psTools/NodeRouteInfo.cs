namespace psTools
{
    /// <summary>
    /// 一种加速方式的线路配置（Config.route 的一项，存于 Config.modeName）
    /// </summary>
    public class NodeRouteInfo
    {
        public string type;//openvpn、ss、ssr
        public string path;//程序路径或 clash 配置的地址
        public bool status;//是否使用这种方式
        public string modeName;//强力加速、标准加速
        public string fileName;//openvpn 目录下的程序名
        public string server;//clash 的服务器
        public string allow;//clash 放行的地址
        public string reject;//clash 拒绝的地址
        public string ruler;//clash 的规则
    }
}
