namespace psTools
{
    /// <summary>
    /// routeGameNames.xml 的一项：网络名称对应的线路配置
    /// </summary>
    public class RouteVpnXml
    {
        public string name;
        public string path;
    }
}
