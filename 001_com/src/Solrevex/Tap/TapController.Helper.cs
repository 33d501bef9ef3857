using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using psTools;
using Solrevex.Controller.A_Controller;

namespace Solrevex.Tap
{
    public static partial class TapController
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KillProcess(Process p)
        {
            // WaitForExit blocks until the process is gone, so the route, DNS and adapter cleanup
            // in stopTap runs after it.
            p.Kill();
            p.WaitForExit();
        }

        /// <summary>
        /// 加速进程（OpenVPN 或 clash）是否在运行
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isProcStarted()
        {
            try
            {
                // HasExited throws InvalidOperationException for a Process that never started, and
                // that case counts as not running.
                return (OpenProc != null && !OpenProc.HasExited) || (ProxyProc != null && !ProxyProc.HasExited);
            }
            catch (InvalidOperationException)
            {
                return false;//进程没有启动成功
            }
        }

        /// <summary>
        /// 停止加速：结束加速进程，删除路由，恢复本地网络，停用虚拟网卡
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void stopTap()
        {
            // Stopped first so it cannot tick during the teardown below.
            if (aTimer != null) aTimer.Stop();
            if (isProcStarted())
            {
                if (OpenProc != null && !OpenProc.HasExited) KillProcess(OpenProc);
                if (ProxyProc != null && !ProxyProc.HasExited) KillProcess(ProxyProc);
            }
            // Routes, DNS and the adapter are reset even when no process was running.
            delRoute();
            LocalDNSChange(false);
            tapDel();
        }

        /// <summary>
        /// TCP 加速时把虚拟网卡的跃点数设为最小，让加速路由优先
        /// </summary>
        /// <param name="speedType">0:tcp 1:udp</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSpeed(string speedType)
        {
            // The metric is changed only for TCP and only once OVindex is known (non-zero).
            // Otherwise nothing is changed.
            if (speedType == NetInterfaceSpeedType.TCP && OVindex != 0)
                TenSysSuperModule.DNSHelper.ExecCmd(string.Format("netsh interface ip set interface {0} metric=1", OVindex));
        }

        /// <summary>
        /// 不用删除的路由：地址无效，或不是本次加上的
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool checkIps(string ip)
        {
            IPAddress address;
            return !IPAddress.TryParse(ip, out address) || !pptpIPList.Contains(address);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void flushdns()
        {
            TenSysSuperModule.DNSHelper.ExecCmd("ipconfig /flushdns");
        }

        /// <summary>
        /// 给网卡 what 设置地址 ip，返回 netsh 的输出（没有管理员权限时是“请求的操作需要提升”）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getAddress(IPAddress ip, string what)
        {
            // The mask is a /8. The adapter name is quoted so a name with spaces reaches netsh as
            // one argument.
            return TenSysSuperModule.DNSHelper.ExecCmd(string.Format("netsh interface ip set address name=\"{0}\" source=static addr={1} mask=255.0.0.0", what, ip));
        }

        /// <summary>
        /// 虚拟网卡（TAP-Windows）改名为 Config.tapName
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void rename()
        {
            foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
            {
                // The description match ignores case. The name check lower-cases only the adapter
                // name. Every matching adapter is given the same target name.
                if (network.Description.IndexOf("TAP", StringComparison.OrdinalIgnoreCase) >= 0 && network.Name.ToLower().IndexOf(Config.tapName) < 0)
                    TenSysSuperModule.DNSHelper.ExecCmd(string.Format("netsh interface set interface name=\"{0}\" newname=\"{1}\"", network.Name, Config.tapName));
            }
        }

        /// <summary>
        /// OpenVPN 的用户名密码文件：用户账号与登录的 Session
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setLogin(string loginFile)
        {
            // Two lines: the user id, then the token, each ending in CRLF.
            AopSdkRes.FileOpsRes.ExistsOrSave(loginFile, LoginController.UserId + "\r\n" + LoginController.Token + "\r\n", false);
        }
    }
}
