using System.Text;

namespace AopSdkRes
{
    /// <summary>
    /// 随程序带的加速文件。第三方程序与驱动（OpenVPN、devcon、tapinstall、TAP-Windows 驱动、routeadd、netseta、netSetTools）
    /// 不能随源码提供，这里是同名的占位内容（驱动压缩包是空的 zip）；运行时由 stubs/WindowsPrograms 中的同名替身程序代替它们。
    /// .bat 与 .ovpn 是最简单的可用内容。
    /// </summary>
    public static class MyResources
    {
        #region 第三方程序（占位）
        public static readonly byte[] openvpn_openvpn_x64 = Placeholder("openvpn_x64.exe");
        public static readonly byte[] openvpn_openvpn_x86 = Placeholder("openvpn_x86.exe");
        public static readonly byte[] openvpn_devcon_x64 = Placeholder("devcon_x64.exe");
        public static readonly byte[] openvpn_devcon_x86 = Placeholder("devcon_x86.exe");
        public static readonly byte[] openvpn_tapinstall_x64 = Placeholder("tapinstall_x64.exe");
        public static readonly byte[] openvpn_tapinstall_x86 = Placeholder("tapinstall_x86.exe");
        public static readonly byte[] openvpn_DiscTrayAPIInstallHelper_x64 = Placeholder("DiscTrayAPIInstallHelper_x64.exe");
        public static readonly byte[] openvpn_DiscTrayAPIInstallHelper_x86 = Placeholder("DiscTrayAPIInstallHelper_x86.exe");
        public static readonly byte[] openvpn_OemWin2k_x64 = Placeholder("OemVista_x64.inf");
        public static readonly byte[] openvpn_OemWin2k_x64_cat = Placeholder("OemVista_x64.cat");
        public static readonly byte[] openvpn_OemWin2k_x64_sys = Placeholder("OemVista_x64.sys");
        public static readonly byte[] openvpn_OemWin2k_x86 = Placeholder("OemVista_x86.inf");
        public static readonly byte[] openvpn_OemWin2k_x86_cat = Placeholder("OemVista_x86.cat");
        public static readonly byte[] openvpn_OemWin2k_x86_sys = Placeholder("OemVista_x86.sys");
        public static readonly byte[] openvpn_tap0901_amd64_2_ = EmptyZip();
        public static readonly byte[] openvpn_tap0901_i386 = EmptyZip();
        public static readonly byte[] routeadd = Placeholder("routeadd.exe");
        public static readonly byte[] netseta = Placeholder("netseta.exe");
        public static readonly byte[] netSetTools = Placeholder("netSetTools.dll");
        #endregion

        #region OpenVPN 配置（用户名密码在 login.cert）
        /// <summary>
        /// The four configs differ only in protocol and port: ctcc udp 1194, could tcp 1194, nbench
        /// udp 1195, nbench2 tcp 1195.
        /// </summary>
        public const string openvpn_ctcc = "client\r\ndev tap\r\nproto udp\r\nremote 127.0.0.1 1194\r\nnobind\r\nauth-user-pass login.cert\r\n";
        /// <summary>
        /// auth-user-pass reads login.cert as a relative path, so that file must exist where
        /// OpenVPN resolves relative paths.
        /// </summary>
        public const string openvpn_could = "client\r\ndev tap\r\nproto tcp\r\nremote 127.0.0.1 1194\r\nnobind\r\nauth-user-pass login.cert\r\n";
        public const string nbench = "client\r\ndev tap\r\nproto udp\r\nremote 127.0.0.1 1195\r\nnobind\r\nauth-user-pass login.cert\r\n";
        public const string nbench2 = "client\r\ndev tap\r\nproto tcp\r\nremote 127.0.0.1 1195\r\nnobind\r\nauth-user-pass login.cert\r\n";
        #endregion

        #region 批处理
        //启用虚拟网卡
        public const string swtap = "@echo off\r\nnetsh interface set interface name=\"solrevex\" admin=enabled\r\n";
        //保存当前的网络设置
        public const string csave = "@echo off\r\nnetsh interface ip dump > openvpn\\csave.txt\r\n";
        //系统代理指向 clash
        public const string clash = "@echo off\r\nnetsh winhttp set proxy 127.0.0.1:7890 \"<local>\"\r\n";
        #endregion

        /// <summary>
        /// Builds ASCII text, for example Placeholder("routeadd.exe") gives "placeholder:
        /// routeadd.exe" plus CRLF, 13 + 12 + 2 = 27 bytes.
        /// </summary>
        static byte[] Placeholder(string name)
        {
            return Encoding.ASCII.GetBytes("placeholder: " + name + "\r\n");
        }

        //只有结尾记录的空压缩包
        static byte[] EmptyZip()
        {
            // Only the first four bytes are set, and every later byte of the 22 stays zero.
            byte[] zip = new byte[22];
            zip[0] = 0x50;
            zip[1] = 0x4b;
            zip[2] = 0x05;
            zip[3] = 0x06;
            return zip;
        }
    }
}
