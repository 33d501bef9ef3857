namespace psTools
{
    /// <summary>
    /// openvpnCnf.xml：某个节点地址专用的 OpenVPN 认证文件和配置文件
    /// </summary>
    public class VpnXml
    {
        public string Ip;
        public string file;
        public string cnf;
    }
}
