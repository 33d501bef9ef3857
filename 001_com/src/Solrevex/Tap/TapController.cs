/*
 * Installs and removes a virtual TAP network adapter, starts either a tunnel process or a proxy
 * process for the selected game node, and rewires the host's addresses, DNS and routing table
 * around them. Setup writes embedded resources under openvpn/, installs the tap0901 driver with
 * devcon and recreates login.cert. Start picks Config.route[0] or route[1] by route[0].status,
 * writes config files, launches the chosen process and points the node's adapter at 127.0.0.1.
 * Routes arrive asynchronously: addRoute only sends a request, and GetAppRouteInfoResp adds routes
 * and fills pptpIPList, which the routeAddPower methods replay later. Static fields such as
 * curNoteInfo, netName, OVindex, PPTPindex and the two Process handles carry state between calls,
 * so the order setup, start, route response, teardown matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.jalnetix.solrevex.Client.proto;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Net;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Threading;
using System.IO;
using System.Net.NetworkInformation;
using System.IO.Compression;
using Newtonsoft.Json.Linq;
using System.Management;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using psTools;

namespace Solrevex.Tap
{
    public static partial class TapController
    {
        /// <summary>
        /// Node chosen for the session; most methods read NodeList[0] directly, so the list must
        /// hold at least one node before start, route, DNS or node-name calls.
        /// </summary>
        public static NodeInfo curNoteInfo = new NodeInfo();
        /// <summary>
        /// Game key looked up in Config.gameName when a start method builds Config.mode.
        /// </summary>
        public static Model.gameType curGameType = Model.gameType.pubg;
        public static Model.gameType curChooseGameType = Model.gameType.pubg;
        /// <summary>
        /// Proxy process handle, created when route[0].status is false; each start replaces it and
        /// startProxy_threed closes it.
        /// </summary>
        static Process ProxyProc = null;
        /// <summary>
        /// Tunnel process handle, created when route[0].status is true; startOpenVPN refuses to
        /// start while it is running, and startOpenVPN_threed kills it first.
        /// </summary>
        static Process OpenProc = null;
        /// <summary>
        /// Routes from the last GetAppRouteInfoResp; delRoute walks this list to delete them.
        /// </summary>
        public static List<RouteInfo> curRoutes = new List<RouteInfo>();
        /// <summary>
        /// Gateways added by GetAppRouteInfoResp; emptied when a new route request is sent and
        /// replayed, at most 40 entries per pass, by routeAddPower and routeAddPower_threed.
        /// </summary>
        public static List<IPAddress> pptpIPList = new List<IPAddress>();
        /// <summary>
        /// Set by catch blocks: 1001 for setup, 1004 for teardown, 1005 for start; nothing here
        /// resets it.
        /// </summary>
        public static string errorCode = "";
        public static IPAddress _DNS1;
        public static IPAddress _DNS2;
        /// <summary>
        /// Result of the last isDnsDHCP scan; it keeps its earlier value when no interface is
        /// examined.
        /// </summary>
        public static bool bDHCP;
        public static string netName;//本地网络的名称
        /// <summary>
        /// Set by isTapSetup and TapState; GetAppRouteInfoResp uses it as the route interface when
        /// PPTPindex is 0.
        /// </summary>
        public static uint OVindex = 0;//虚拟网卡接口索引
        /// <summary>
        /// Zero means no uplink found yet; getLocalName and routeAddPower set it, and a nonzero
        /// value steers routes onto that interface.
        /// </summary>
        public static uint PPTPindex = 0;//物理网卡接口索引
        /// <summary>
        /// Repeating timer created by supplyRouteTimer that fires supplyRoute.
        /// </summary>
        public static System.Timers.Timer aTimer;

        /// <summary>
        /// Writes the tools, driver files and profiles for the OS bitness under openvpn/, installs
        /// the tap0901 driver and recreates login.cert, all on the calling thread. Any exception
        /// stops the remaining steps and sets errorCode to 1001 without rethrowing, so callers
        /// learn of failure only through errorCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void tapSetup()
        {
            try
            {
                // The x86 resource set and devcon binary are used for any OS that is not 64-bit.
                string bit = getSystemBit();

                if (bit.Equals("x64"))
                {
                    // These files have to be on disk before UnZip and the devcon install below
                    // read them from openvpn/.
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/openvpn_x64.exe", AopSdkRes.MyResources.openvpn_openvpn_x64, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/devcon_x64.exe", AopSdkRes.MyResources.openvpn_devcon_x64, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/tapinstall_x64.exe", AopSdkRes.MyResources.openvpn_tapinstall_x64, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/DiscTrayAPIInstallHelper_x64.exe", AopSdkRes.MyResources.openvpn_DiscTrayAPIInstallHelper_x64, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x64.inf", AopSdkRes.MyResources.openvpn_OemWin2k_x64, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x64.cat", AopSdkRes.MyResources.openvpn_OemWin2k_x64_cat, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x64.sys", AopSdkRes.MyResources.openvpn_OemWin2k_x64_sys, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/tap0901_amd64.zip", AopSdkRes.MyResources.openvpn_tap0901_amd64_2_, true);

                    /*安装Reference Driver*/
                    AopSdkRes.FileOpsRes.UnZip(@"openvpn/tap0901_amd64.zip");
                    // Installs the driver from the .inf under hardware id tap0901, the same id
                    // that tapDel later disables.
                    TenSysSuperModule.DNSHelper.ExecCmd("devcon_x64.exe install OemVista_x64.inf tap0901");
                }
                else
                {
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/openvpn_x86.exe", AopSdkRes.MyResources.openvpn_openvpn_x86, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/devcon_x86.exe", AopSdkRes.MyResources.openvpn_devcon_x86, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/tapinstall_x86.exe", AopSdkRes.MyResources.openvpn_tapinstall_x86, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/DiscTrayAPIInstallHelper_x86.exe", AopSdkRes.MyResources.openvpn_DiscTrayAPIInstallHelper_x86, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x86.inf", AopSdkRes.MyResources.openvpn_OemWin2k_x86, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x86.cat", AopSdkRes.MyResources.openvpn_OemWin2k_x86_cat, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x86.sys", AopSdkRes.MyResources.openvpn_OemWin2k_x86_sys, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/tap0901_i386.zip", AopSdkRes.MyResources.openvpn_tap0901_i386, true);

                    /*安装Reference Driver*/
                    AopSdkRes.FileOpsRes.UnZip(@"openvpn/tap0901_i386.zip");
                    TenSysSuperModule.DNSHelper.ExecCmd("devcon_x86.exe install OemVista_x86.inf tap0901");
                }

                // Shared by both bitness branches: the route helper, the .ovpn profiles chosen by
                // Config.baseName at start, and netseta.exe, which tapSetup_threed and tapDel run
                // elevated.
                AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/routeadd.exe", AopSdkRes.MyResources.routeadd, true);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/ctcc.ovpn", AopSdkRes.MyResources.openvpn_ctcc, true);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/could.ovpn", AopSdkRes.MyResources.openvpn_could, true);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/netseta.exe", AopSdkRes.MyResources.netseta, true);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/netSetTools.dll", AopSdkRes.MyResources.netSetTools, true);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/nbench.ovpn", AopSdkRes.MyResources.nbench, true);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/nbench2.ovpn", AopSdkRes.MyResources.nbench2, true);
               

                // An existing login.cert is deleted so no earlier credentials file remains when
                // setLogin writes it.
                string login = @"openvpn/login.cert";
                if (File.Exists(login))
                {
                    File.Delete(login);
                }
                setLogin(login);

            }
            catch (Exception ex)
            {
                // The method returns normally after a failure; errorCode is the only signal.
                errorCode = "1001";
                return;
            }
        }

        /// <summary>
        /// Background form of setup that first checks whether an adapter is already listed and
        /// stops early if so. It returns at once; completion and any failure (errorCode 1001) show
        /// only through side effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void tapSetup_threed()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    string bit = getSystemBit();

                    // Treats Config.tapName or the text TAP anywhere in the netsh interface
                    // listing as an installed adapter.
                    string tap_info = TenSysSuperModule.DNSHelper.ExecCmd("netsh interface show interface");
                    if (tap_info.Contains(Config.tapName) || tap_info.Contains("TAP"))
                    {
                        return;
                    }

                    // getAddress is called with loopback and the tag tap_info; if its text
                    // contains the Chinese message saying the operation needs elevation,
                    // netseta.exe is started with the Runas verb, which raises a UAC prompt.
                    if (getAddress(IPAddress.Parse("127.0.0.1"), "tap_info").Contains("该操作需要提升"))
                    {
                        ProcessStartInfo StartInfo = new ProcessStartInfo();
                        StartInfo.FileName = @".\openvpn\netseta.exe";
                        // The Runas verb needs shell execution, so output can't be redirected; the
                        // only result checked is the interface list read afterwards.
                        StartInfo.UseShellExecute = true;
                        StartInfo.Verb = "Runas";

                        System.Diagnostics.Process process = new System.Diagnostics.Process();
                        process.StartInfo = StartInfo;
                        process.StartInfo.CreateNoWindow = true;
                        process.Start();
                        process.WaitForExit();

                        // Re-checks after the elevated helper has exited; if the adapter now
                        // appears, the driver install below is skipped.
                        tap_info = TenSysSuperModule.DNSHelper.ExecCmd("netsh interface show interface");
                        if (tap_info.Contains(Config.tapName) || tap_info.Contains("TAP"))
                        {
                            return;
                        }
                    }
                    else
                    {
                        //更改路由
                        routeAddPower_threed();

                        // routeAddPower_threed runs on its own task and nothing waits for it, so
                        // this fixed 8-second pause is the only delay before the interface list is
                        // read again.
                        Thread.Sleep(8000);

                        System.Diagnostics.Process netwh = new System.Diagnostics.Process();//创建进程对象    
                        ProcessStartInfo startInfo = new ProcessStartInfo("netsh", "interface show interface");
                        netwh.StartInfo = startInfo;
                        netwh.StartInfo.UseShellExecute = false;
                        netwh.StartInfo.RedirectStandardInput = true;
                        netwh.StartInfo.RedirectStandardOutput = true;
                        netwh.StartInfo.RedirectStandardError = true;
                        netwh.StartInfo.CreateNoWindow = true;
                        netwh.Start();
                        netwh.WaitForExit();

                        // If the adapter is still absent, control falls through to the same full
                        // install that tapSetup performs.
                        tap_info = TenSysSuperModule.DNSHelper.ExecCmd("netsh interface show interface");
                        if (tap_info.Contains(Config.tapName) || tap_info.Contains("TAP"))
                        {
                            return;
                        }
                    }

                    // Duplicates tapSetup's extraction and driver install; file names and
                    // resources must be changed in both places together.
                    if (bit.Equals("x64"))
                    {
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/openvpn_x64.exe", AopSdkRes.MyResources.openvpn_openvpn_x64, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/devcon_x64.exe", AopSdkRes.MyResources.openvpn_devcon_x64, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/tapinstall_x64.exe", AopSdkRes.MyResources.openvpn_tapinstall_x64, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/DiscTrayAPIInstallHelper_x64.exe", AopSdkRes.MyResources.openvpn_DiscTrayAPIInstallHelper_x64, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x64.inf", AopSdkRes.MyResources.openvpn_OemWin2k_x64, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x64.cat", AopSdkRes.MyResources.openvpn_OemWin2k_x64_cat, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x64.sys", AopSdkRes.MyResources.openvpn_OemWin2k_x64_sys, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/tap0901_amd64.zip", AopSdkRes.MyResources.openvpn_tap0901_amd64_2_, true);

                        /*安装Reference Driver*/
                        AopSdkRes.FileOpsRes.UnZip(@"openvpn/tap0901_amd64.zip");
                        TenSysSuperModule.DNSHelper.ExecCmd("devcon_x64.exe install OemVista_x64.inf tap0901");
                    }
                    else
                    {
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/openvpn_x86.exe", AopSdkRes.MyResources.openvpn_openvpn_x86, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/devcon_x86.exe", AopSdkRes.MyResources.openvpn_devcon_x86, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/tapinstall_x86.exe", AopSdkRes.MyResources.openvpn_tapinstall_x86, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/DiscTrayAPIInstallHelper_x86.exe", AopSdkRes.MyResources.openvpn_DiscTrayAPIInstallHelper_x86, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x86.inf", AopSdkRes.MyResources.openvpn_OemWin2k_x86, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x86.cat", AopSdkRes.MyResources.openvpn_OemWin2k_x86_cat, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/OemVista_x86.sys", AopSdkRes.MyResources.openvpn_OemWin2k_x86_sys, true);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/tap0901_i386.zip", AopSdkRes.MyResources.openvpn_tap0901_i386, true);

                        /*安装Reference Driver*/
                        AopSdkRes.FileOpsRes.UnZip(@"openvpn/tap0901_i386.zip");
                        TenSysSuperModule.DNSHelper.ExecCmd("devcon_x86.exe install OemVista_x86.inf tap0901");
                    }

                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/routeadd.exe", AopSdkRes.MyResources.routeadd, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/ctcc.ovpn", AopSdkRes.MyResources.openvpn_ctcc, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/could.ovpn", AopSdkRes.MyResources.openvpn_could, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/netseta.exe", AopSdkRes.MyResources.netseta, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/netSetTools.dll", AopSdkRes.MyResources.netSetTools, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/nbench.ovpn", AopSdkRes.MyResources.nbench, true);
                    AopSdkRes.FileOpsRes.ExistsOrSave(@"openvpn/nbench2.ovpn", AopSdkRes.MyResources.nbench2, true);
                    

                    // A fresh credentials file, as in tapSetup.
                    string login = @"openvpn/login.cert";
                    if (File.Exists(login))
                    {
                        File.Delete(login);
                    }
                    setLogin(login);
                }
                catch (Exception ex)
                {
                    errorCode = "1001";
                    return;
                }
            });
        }

        /// <summary>
        /// Disables the tap0901 device with devcon; if the output lacks Disabled it runs
        /// netseta.exe elevated and then issues the disable once more. On every path, including an
        /// exception that sets errorCode to 1004, flushdns and rename run last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void tapDel()
        {
            try
            {
                string bit = getSystemBit();

                string cmd = "";

                // Picks the devcon binary that setup extracted for this bitness.
                if (bit == "x64")
                    cmd = ".\\openvpn\\devcon_x64.exe";
                else
                    cmd = ".\\openvpn\\devcon_x86.exe";

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // devcon targets devices by hardware id here, so every adapter with id tap0901 is
                // affected.
                ProcessStartInfo start = new ProcessStartInfo(cmd, "disable tap0901");
                start.RedirectStandardInput = true; // 重定向标准输入
                start.RedirectStandardOutput = true;// 重定向标准输出
                start.UseShellExecute = false;       // 不使用系统外壳程序启动
                start.CreateNoWindow = true;
                p.StartInfo = start;
                p.Start();

                // Output is read to the end before WaitForExit, so a full redirected pipe cannot
                // stall the child while this thread waits on it.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();

                // Disabled in devcon's output is taken as success; without it, for example when
                // rights are lacking, the elevated helper runs next.
                if (text.IndexOf("Disabled")==-1)
                {
                    ProcessStartInfo StartInfo = new ProcessStartInfo();
                    // netseta.exe runs elevated through UAC, and WaitForExit holds this thread
                    // until the user answers and the helper finishes.
                    StartInfo.FileName = @".\openvpn\netseta.exe";
                    StartInfo.UseShellExecute = true;
                    StartInfo.Verb = "Runas";

                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo = StartInfo;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                    process.WaitForExit();
                }
                else
                {
                    flushdns();
                    rename();
                    return;
                }

                // The second disable runs only after the helper has finished; its result is not
                // checked.
                if (bit == "x64")
                    cmd = ".\\openvpn\\devcon_x64.exe";
                else
                    cmd = ".\\openvpn\\devcon_x86.exe";

                System.Diagnostics.Process p1 = new System.Diagnostics.Process();
                ProcessStartInfo start1 = new ProcessStartInfo(cmd, "disable tap0901");
                start1.RedirectStandardInput = true; // 重定向标准输入
                start1.RedirectStandardOutput = true;// 重定向标准输出
                start1.UseShellExecute = false;       // 不使用系统外壳程序启动
                start1.CreateNoWindow = true;
                p1.StartInfo = start1;
                p1.Start();

                p1.WaitForExit();
            }
            catch (Exception ex)
            {
                errorCode = "1004";
            }

            // DNS flush and rename run whether the retry worked or not.
            flushdns();
            rename();
            return;
        }

        /// <summary>
        /// Runs the tapDel sequence on a pool task and returns at once; startProxy_threed calls it
        /// once the watched process has exited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void tapDel_threed()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    string bit = getSystemBit();

                    string cmd = "";

                    if (bit == "x64")
                        cmd = ".\\openvpn\\devcon_x64.exe";
                    else
                        cmd = ".\\openvpn\\devcon_x86.exe";

                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    ProcessStartInfo start = new ProcessStartInfo(cmd, "disable tap0901");
                    start.RedirectStandardInput = true; // 重定向标准输入
                    start.RedirectStandardOutput = true;// 重定向标准输出
                    start.UseShellExecute = false;       // 不使用系统外壳程序启动
                    start.CreateNoWindow = true;
                    p.StartInfo = start;
                    p.Start();

                    string text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();

                    // Same Disabled check and escalation as tapDel.
                    if (text.IndexOf("Disabled") == -1)
                    {
                        ProcessStartInfo StartInfo = new ProcessStartInfo();
                        StartInfo.FileName = @".\openvpn\netseta.exe";
                        StartInfo.UseShellExecute = true;
                        StartInfo.Verb = "Runas";

                        System.Diagnostics.Process process = new System.Diagnostics.Process();
                        process.StartInfo = StartInfo;
                        process.StartInfo.CreateNoWindow = true;
                        process.Start();
                        process.WaitForExit();
                    }
                    else
                    {
                        flushdns();
                        rename();
                        return;
                    }

                    if (bit == "x64")
                        cmd = ".\\openvpn\\devcon_x64.exe";
                    else
                        cmd = ".\\openvpn\\devcon_x86.exe";

                    System.Diagnostics.Process p1 = new System.Diagnostics.Process();
                    ProcessStartInfo start1 = new ProcessStartInfo(cmd, "disable tap0901");
                    start1.RedirectStandardInput = true; // 重定向标准输入
                    start1.RedirectStandardOutput = true;// 重定向标准输出
                    start1.UseShellExecute = false;       // 不使用系统外壳程序启动
                    start1.CreateNoWindow = true;
                    p1.StartInfo = start1;
                    p1.Start();

                    p1.WaitForExit();
                }
                catch (Exception ex)
                {
                    errorCode = "1004";
                }

                flushdns();
                rename();
            });
            return;
        }

        /// <summary>
        /// Uses the OS bitness, not the process bitness, so a 32-bit process on 64-bit Windows
        /// still gets the x64 tools.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string getSystemBit()
        {
            if (Environment.Is64BitOperatingSystem) return "x64";

            return "x86";
        }

        /// <summary>
        /// Finds the first interface whose lowercased name contains Config.tapName, records its
        /// IPv4 index in OVindex, applies the TCP speed setting and returns whether that interface
        /// is Up; false when no interface matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isTapSetup()
        {
            var networks = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var network in networks)
            {
                if ((network.Name.ToLower().IndexOf(Config.tapName) >= 0)
                    && (network.Name.ToLower().IndexOf(Config.tapName) >= 0))
                {
                    var tap = network;

                    // OVindex is updated as a side effect, so a status check also refreshes the
                    // interface that GetAppRouteInfoResp falls back to.
                    OVindex = (uint)tap.GetIPProperties().GetIPv4Properties().Index;
                    SetSpeed(NetInterfaceSpeedType.TCP);

                    return tap.OperationalStatus == OperationalStatus.Up;
                }
            }

            return false;
        }


        /// <summary>
        /// Picks the uplink: an Up Ethernet interface with a nonzero IPv4 gateway whose lowercased
        /// name contains neither Config.modeName, the text mode, nor Config.tapName. Its index goes
        /// to PPTPindex and its name to netName; when several qualify the last one enumerated wins,
        /// and when none do both fields keep their earlier values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void getLocalName()
        {

            var networks = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var network in networks)
            {
                if (network.NetworkInterfaceType != NetworkInterfaceType.Ethernet ||
                    network.OperationalStatus != OperationalStatus.Up) continue;

                var ipProps = network.GetIPProperties();
                foreach (var addr in ipProps.GatewayAddresses)
                {
                    if (addr.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) continue;
                    if (addr.Address.Address == 0) continue;
                    if (!network.Name.ToLower().Contains(Config.modeName) && !network.Name.ToLower().Contains("mode")
                        && (network.Name.ToLower().IndexOf(Config.tapName) < 0) && network.OperationalStatus == OperationalStatus.Up)
                    {
                        PPTPindex = (uint)network.GetIPProperties().GetIPv4Properties().Index;
                        netName = network.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Same name match as isTapSetup without the speed call; returns the interface's status, or
        /// Down when none matches, and refreshes OVindex as it goes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OperationalStatus TapState()
        {
            var networks = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var network in networks)
            {
                if ((network.Name.ToLower().IndexOf(Config.tapName) >= 0)
                    && (network.Name.ToLower().IndexOf(Config.tapName) >= 0))
                {
                    var tap = network;
                    OVindex = (uint)tap.GetIPProperties().GetIPv4Properties().Index;
                    return tap.OperationalStatus;
                }
            }
            return OperationalStatus.Down;
        }

        /// <summary>
        /// Starts a watcher task that blocks until OpenProc exits, then polls HasExited every 2
        /// seconds until it reports true, closes the ProxyProc object and disables the adapter
        /// through tapDel_threed. Both OpenProc and ProxyProc must be set before this is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void startProxy_threed()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                OpenProc.WaitForExit();
                for (; ; )
                {
                    try
                    {
                        // An exception from HasExited is logged to tap.txt and polling goes on.
                        if (OpenProc.HasExited) break;
                    }
                    catch (Exception ex)
                    {
                        SolrevexSdkRes.LogsRes.LogsSave(ex.Message, "tap.txt");
                    }

                    Thread.Sleep(2000);
                }
                // CloseMainWindow only asks a windowed process to close and Close releases this
                // object's resources; neither call forcibly ends the process.
                ProxyProc.CloseMainWindow();
                ProxyProc.Close();
                ProxyProc.Refresh();
                ProxyProc.Dispose();

                // Ties adapter teardown to the exit of the watched process.
                tapDel_threed();
            });
        }

        /// <summary>
        /// Runs the x64 executable with login.cert and Config.cnfFile through cmd.exe, sending its
        /// console to output.txt, then splits the file on the regex separator and returns the last
        /// segment containing Flod code:, or 1005 when none does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getErrorCode()
        {

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;         //重定向错误输出
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.Start();

            // The old output.txt is removed so the scan reads only this run's output.
            if (File.Exists("output.txt")) File.Delete("output.txt");
            p.StandardInput.WriteLine("openvpn_x64.exe login.cert " + Config.cnfFile + " > output.txt");
            p.StandardInput.WriteLine("exit");

            // cmd waits for the console program it launched, so cmd's exit also marks the end of
            // that run.
            p.WaitForExit();

            TextReader sr = new StreamReader("output.txt");
            String text = sr.ReadToEnd();
            sr.Close();
            string[] buff = Regex.Split(text, " OpenVPN ", RegexOptions.IgnoreCase);
            // Scanning backwards returns the latest match: with segments A, B (Flod code: 7) and C
            // (Flod code: 9), C is returned.
            for (int i = buff.Length - 1; i >= 0; i--)
            {
                if (buff[i].Contains("Flod code:")) return buff[i];
            }
            return "1005";
        }

        /// <summary>
        /// Restart-style launch: kills any running tunnel or proxy process, rebuilds Config.mode
        /// and Config.route, prepares one of the two processes, then makes the network changes and
        /// starts the process on a background task. If that task throws, errorCode becomes 1005 and
        /// the continuation calls stopTap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void startOpenVPN_threed()
        {
            // Only handles that are still running are killed; exited ones are simply replaced
            // below.
            if (OpenProc != null && !OpenProc.HasExited) KillProcess(OpenProc);
            if (ProxyProc != null && !ProxyProc.HasExited) KillProcess(ProxyProc);

            Config.mode = Config.gameName[curGameType] + "_" + curNoteInfo.NodeList[0].Ip;

            // The speed setting is requested here, before the route list is loaded; startOpenVPN
            // makes the same call last.
            SpeedMgr.FluxSpeedMgrController.SetSpeed_thred();
            // Saved routes are loaded from the file named by Config.modeName; without it two
            // default entries are built, both with status false, so the proxy branch is taken.
            if (File.Exists(Config.modeName))
            {
                Config.route = SpeedMgr.Controller.loadSS(Config.modeName);
            }
            else
            {
                Config.route = new List<NodeRouteInfo>();

                NodeRouteInfo ssr = new NodeRouteInfo();
                ssr.type = "";
                ssr.path = "";
                ssr.status = false;
                ssr.modeName = "强力加速";
                ssr.fileName = "openvpn";
                Config.route.Add(ssr);

                ssr = new NodeRouteInfo();
                ssr.type = "";
                ssr.path = "";
                ssr.status = false;
                ssr.modeName = "标准加速";
                ssr.fileName = "clash";
                Config.route.Add(ssr);
            }

            // route[0].status selects the tunnel process; otherwise route[1]'s executable runs as
            // the proxy. Config.route needs at least two entries either way.
            if (Config.route[0].status)
            {
                OpenProc = new Process();
                ProcessStartInfo OpenStart;
                // Config.baseName picks one of four bundled profiles; any other value falls back
                // to openvpnCnf.xml or the default arguments.
                if (Config.baseName == "ctcc")
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", @"login.cert ctcc.ovpn");
                else if (Config.baseName == "could")
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", @"login.cert could.ovpn");
                else if (Config.baseName == "nbench")
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", @"login.cert nbench.ovpn");
                else if (Config.baseName == "nbench2")
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", @"login.cert nbench2.ovpn");
                else
                {
                    string cnfFile = @"openvpn/login.cert openvpn/ctcc.ovpn";
                    VpnXml vpn = XmlHelper.openVpnXmlRead("openvpnCnf.xml");
                    // The XML entry replaces the default only when its trimmed Ip equals the
                    // current node's IP; the arguments then become file followed by cnf.
                    if (vpn != null && curNoteInfo.NodeList[0].Ip.Equals(vpn.Ip.Trim()))
                    {
                        cnfFile = vpn.file + " " + vpn.cnf;
                    }
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", cnfFile);
                }
                OpenStart.UseShellExecute = true;
                OpenStart.Verb = "Runas";

                OpenProc.StartInfo = OpenStart;
                OpenProc.StartInfo.CreateNoWindow = true;
                OpenProc.StartInfo.RedirectStandardOutput = true;
                OpenProc.StartInfo.RedirectStandardInput = true;
                OpenProc.StartInfo.RedirectStandardError = true;

                // UseShellExecute must be false when the process starts for the three redirects
                // above to take effect.
                OpenProc.StartInfo.UseShellExecute = false;
            }
            else
            {
                ProxyProc = new Process();
                // The proxy reads config.yaml, which the background task writes before starting
                // it.
                ProcessStartInfo ProxyStart = new ProcessStartInfo("openvpn\\" + Config.route[1].fileName + ".exe", @"-f config.yaml");
                ProxyStart.UseShellExecute = true;
                ProxyStart.Verb = "Runas";
                ProxyProc.StartInfo = ProxyStart;
                ProxyProc.StartInfo.CreateNoWindow = true;
                ProxyProc.StartInfo.RedirectStandardOutput = true;
                ProxyProc.StartInfo.RedirectStandardInput = true;
                ProxyProc.StartInfo.RedirectStandardError = true;

                ProxyProc.StartInfo.UseShellExecute = false;
            }

            // Everything inside runs on a pool thread, so the method returns before any network
            // change or process start has happened.
            System.Threading.Tasks.Task.Factory.StartNew(new Action(() =>
            {
                try
                {
                    // Sets the speed mode, may set static DNS and requests routes for
                    // Config.nodeId; the routes themselves are added later, when
                    // GetAppRouteInfoResp runs.
                    netChange(NetInterfaceSpeedType.TCP);

                    LocalDNSChange(true);

                    if (Config.route[0].status)
                    {
                        // The tunnel branch writes and runs two embedded batch scripts; the proxy
                        // branch writes server, allow, reject, config and rule files from route[1]
                        // and runs clash.bat.
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/swtap.bat", AopSdkRes.MyResources.swtap, false);
                        TenSysSuperModule.DNSHelper.ExecCmd(@".\openvpn\swtap.bat");
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/csave.bat", AopSdkRes.MyResources.csave, false);
                        TenSysSuperModule.DNSHelper.ExecCmd(@".\openvpn\csave.bat");
                    }
                    else
                    {
                        // server.txt holds Config.ip, a CRLF, then route[1].server.
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/server.txt", Config.ip + "\r\n" + Config.route[1].server, false);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/allow.txt", Config.route[1].allow, false);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/reject.txt", Config.route[1].reject, false);
                        AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/config.yaml", Config.route[1].path, false);
                        AopSdkRes.FileOpsRes.ExistsOrSave("./openvpn/rule_file.yaml", Config.route[1].ruler, false);

                        AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/clash.bat", AopSdkRes.MyResources.clash, false);
                        TenSysSuperModule.DNSHelper.ExecCmd(@".\openvpn\clash.bat");
                    }

                    //开启需要的进程，读走它的输出，免得管道写满后进程阻塞
                    if (Config.route[0].status) OpenProc.Start();
                    else ProxyProc.Start();
                    (Config.route[0].status ? OpenProc : ProxyProc).BeginOutputReadLine();
                    (Config.route[0].status ? OpenProc : ProxyProc).BeginErrorReadLine();


                }
                catch (Exception ex)
                {
                    // Rethrowing faults the task so the OnlyOnFaulted continuation runs stopTap.
                    errorCode = "1005";
                    throw;
                }
            })).ContinueWith(t => { stopTap(); }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Synchronous launch that does nothing while either process still runs, unlike
        /// startOpenVPN_threed, which kills them. Here the process starts before netChange and
        /// LocalDNSChange, and the speed setting comes last. Exceptions are not caught and reach
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void startOpenVPN()
        {

            if (OpenProc != null && !OpenProc.HasExited) return;
            if (ProxyProc != null && !ProxyProc.HasExited) return;

            Config.mode = Config.gameName[curGameType] + "_" + curNoteInfo.NodeList[0].Ip;
            if (File.Exists(Config.modeName))
            {
                Config.route = SpeedMgr.Controller.loadSS(Config.modeName);
            }
            else
            {
                Config.route = new List<NodeRouteInfo>();
                NodeRouteInfo ssr = new NodeRouteInfo();
                ssr.type = "";
                ssr.path = "";
                ssr.status = false;
                ssr.modeName = "强力加速";
                ssr.fileName = "openvpn";
                Config.route.Add(ssr);

                ssr = new NodeRouteInfo();
                ssr.type = "";
                ssr.path = "";
                ssr.status = false;
                ssr.modeName = "标准加速";
                ssr.fileName = "clash";
                Config.route.Add(ssr);
            }

            if (Config.route[0].status)
            {
                OpenProc = new Process();
                ProcessStartInfo OpenStart;
                if (Config.baseName == "ctcc")
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", @"login.cert ctcc.ovpn");
                else if (Config.baseName == "could")
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", @"login.cert could.ovpn");
                else if (Config.baseName == "nbench")
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", @"login.cert nbench.ovpn");
                else if (Config.baseName == "nbench2")
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", @"login.cert nbench2.ovpn");
                else
                {
                    string cnfFile = @"login.cert ctcc.ovpn";
                    VpnXml vpn = XmlHelper.openVpnXmlRead("openvpnCnf.xml");
                    // Same XML override rule as in startOpenVPN_threed.
                    if (vpn != null && curNoteInfo.NodeList[0].Ip.Equals(vpn.Ip.Trim()))
                    {
                        cnfFile = vpn.file + " " + vpn.cnf;
                    }
                    OpenStart = new ProcessStartInfo("openvpn\\" + Config.route[0].fileName + ".exe", cnfFile);
                }
                OpenStart.UseShellExecute = true;
                OpenStart.Verb = "Runas";

                OpenProc.StartInfo = OpenStart;
                OpenProc.StartInfo.CreateNoWindow = true;
                OpenProc.StartInfo.RedirectStandardOutput = true;
                OpenProc.StartInfo.RedirectStandardInput = true;
                OpenProc.StartInfo.RedirectStandardError = true;

                OpenProc.StartInfo.UseShellExecute = false;
            }
            else
            {
                ProxyProc = new Process();
                // Adds control port 9099 and a control path built from Config.routeName: a
                // routeName of r1 gives -ext-ctl-path /r1.
                ProcessStartInfo ProxyStart = new ProcessStartInfo("openvpn\\" + Config.route[1].fileName + ".exe", @"-f config.yaml -config-prefix config -ext-ctl 9099 -ext-ctl-path /" + Config.routeName);
                ProxyStart.UseShellExecute = true;
                ProxyStart.Verb = "Runas";
                ProxyProc.StartInfo = ProxyStart;
                ProxyProc.StartInfo.CreateNoWindow = true;
                ProxyProc.StartInfo.RedirectStandardOutput = true;
                ProxyProc.StartInfo.RedirectStandardInput = true;
                ProxyProc.StartInfo.RedirectStandardError = true;

                ProxyProc.StartInfo.UseShellExecute = false;
            }

            // Files and scripts are written before the process starts, so the proxy finds
            // config.yaml when it opens it.
            if (Config.route[0].status)
            {
                AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/swtap.bat", AopSdkRes.MyResources.swtap, false);
                TenSysSuperModule.DNSHelper.ExecCmd(@".\openvpn\swtap.bat");

                AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/csave.bat", AopSdkRes.MyResources.csave, false);
                TenSysSuperModule.DNSHelper.ExecCmd(@".\openvpn\csave.bat");
            }
            else
            {
                AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/server.txt", Config.ip + "\r\n" + Config.route[1].server, false);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/allow.txt", Config.route[1].allow, false);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/reject.txt", Config.route[1].reject, false);
                AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/config.yaml", Config.route[1].path, false);
                AopSdkRes.FileOpsRes.ExistsOrSave("./openvpn/rule_file.yaml", Config.route[1].ruler, false);

                AopSdkRes.FileOpsRes.ExistsOrSave(@"./openvpn/clash.bat", AopSdkRes.MyResources.clash, false);
                TenSysSuperModule.DNSHelper.ExecCmd(@".\openvpn\clash.bat");
            }

            //开启需要的进程，读走它的输出，免得管道写满后进程阻塞

            if (Config.route[0].status) OpenProc.Start();
            else ProxyProc.Start();
            (Config.route[0].status ? OpenProc : ProxyProc).BeginOutputReadLine();
            (Config.route[0].status ? OpenProc : ProxyProc).BeginErrorReadLine();


            // These run after the process has started; an exception from them leaves that process
            // running and propagates.
            netChange(NetInterfaceSpeedType.TCP);
            LocalDNSChange(true);

            SpeedMgr.FluxSpeedMgrController.SetSpeed_thred();
        }

        /// <summary>
        /// 更改
        /// </summary>
        /// <param name="speedType">0:tcp 1:udp</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void netChange(string speedType)
        {
            // speedType is passed straight through; the callers shown pass
            // NetInterfaceSpeedType.TCP.
            SetSpeed(speedType);

            if (TenSysSuperModule.DNSHelper.ping("8.8.4.4"))
                TenSysSuperModule.DNSHelper.ExecCmd("netsh interface ip set dns name=\"" + netName + "\" source=static address=8.8.4.4 ");

            // Pauses 3 seconds before the request; addRoute only sends it, and routes appear when
            // the response is handled.
            Thread.Sleep(3000);
            addRoute(Config.nodeId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LocalDNSChange(bool Type)
        {
            // If CityCode or NetName is null, getNodeName is used, which reads the same
            // NodeList[0].NetName field.
            netName = curNoteInfo.NodeList[0].CityCode == null || curNoteInfo.NodeList[0].NetName == null ? getNodeName() : curNoteInfo.NodeList[0].NetName;
            // Double quotes and control characters are dropped because netName sits inside quotes
            // in the netsh command: a"b becomes ab.
            if (netName != null) netName = new string(netName.Where(c => c != '"' && !char.IsControl(c)).ToArray());

            if (Type)
            {
                TenSysSuperModule.DNSHelper.ExecCmd(string.Format("netsh interface ip set address name=\"{0}\" source=static addr=127.0.0.1 mask=255.0.0.0", netName));
                TenSysSuperModule.DNSHelper.ExecCmd(string.Format("netsh interface ip set dns name=\"{0}\" static 127.0.0.1", netName));
                // Pings localhost after the change; the result is ignored.
                TenSysSuperModule.DNSHelper.ping("localhost");
            }
            else
            {
                TenSysSuperModule.DNSHelper.ExecCmd(string.Format("netsh interface ip set address name=\"{0}\" source=dhcp", netName));
                TenSysSuperModule.DNSHelper.ExecCmd(string.Format("netsh interface ip set dns name=\"{0}\" dhcp", netName));
            }
        }

        /// <summary>
        /// Scans Up Ethernet interfaces whose name does not contain netName and reads EnableDHCP
        /// and NameServer from each one's Tcpip registry key. The last interface scanned decides
        /// bDHCP, _DNS1 and _DNS2; if none qualifies, the previous bDHCP is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isDnsDHCP()
        {
            {
                var networks = NetworkInterface.GetAllNetworkInterfaces();
                foreach (var network in networks)
                {
                    if (network.NetworkInterfaceType != NetworkInterfaceType.Ethernet ||
                        network.OperationalStatus != OperationalStatus.Up) continue;
                    // IndexOf throws ArgumentNullException when netName is null, so getLocalName
                    // or LocalDNSChange must run first.
                    if (network.Name.IndexOf(netName) == -1)
                    {
                        try
                        {
                            RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces\" + network.Id.ToString(), false);
                            // A missing key or value makes this chain throw, and the catch then
                            // records no DHCP and no DNS.
                            if (rk.GetValue("EnableDHCP").ToString().Equals("1"))
                            {
                                bDHCP = true;
                            }
                            else
                            {
                                bDHCP = false;
                            }

                            if (rk.GetValue("NameServer").ToString().Equals(""))
                            {
                                _DNS1 = new IPAddress(0);   //清除       
                                _DNS2 = new IPAddress(0);   //清除    
                            }
                            else
                            {
                                string _dns = rk.GetValue("NameServer").ToString();

                                string[] _dnsList = _dns.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);//以逗号或空格分隔
                                _DNS1 = IPAddress.Parse(_dnsList[0]);
                                _DNS2 = _dnsList.Length > 1 ? IPAddress.Parse(_dnsList[1]) : new IPAddress(0);
                            }
                        }
                        catch
                        {
                            //处理异常（未绑定或无网络连接的无效适配器）     
                            bDHCP = false;
                            _DNS1 = new IPAddress(0);   //清除       
                            _DNS2 = new IPAddress(0);   //清除     
                        }
                    }
                }
                return bDHCP;
            }
        }

        /// <summary>
        /// Only sends the route request for the game id; nothing is added until GetAppRouteInfoResp
        /// handles the reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void addRoute(int gameid)
        {
            GetAppRouteInfoReq(gameid);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetAppRouteInfoReq(int gameid)
        {
            // pptpIPList is emptied when the request goes out, so a routeAddPower run before the
            // response arrives has no addresses to replay.
            pptpIPList.Clear();
            GetAppRouteInfoReq tmp = new GetAppRouteInfoReq();
            tmp.GameId = gameid;
            NetWorkMgr.GetAppRouteInfoReq(tmp);
        }

        /// <summary>
        /// Handles the route reply: replaces curRoutes, refreshes the uplink through getLocalName,
        /// and issues route add for each entry with a parseable gateway and mask, on PPTPindex when
        /// nonzero, else on OVindex. Each added gateway is recorded in pptpIPList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetAppRouteInfoResp(GetAppRouteInfoResp resp)
        {

            curRoutes.Clear();
            curRoutes.AddRange(resp.routeInfo);

            getLocalName();

            IPAddress gatewayIp, maskIp;
            // PPTPindex may just have been refreshed by getLocalName; if no uplink was ever found
            // it is still 0.
            if (PPTPindex != 0)//直接路由
            {
                foreach (RouteInfo route in curRoutes)
                {
                    // Entries whose Gateway or Mask fails to parse are skipped and not recorded.
                    if (!IPAddress.TryParse(route.Gateway, out gatewayIp) || !IPAddress.TryParse(route.Mask, out maskIp)) continue;
                    TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} MASK {1} {2} metric {3} if {4}", gatewayIp, maskIp, curNoteInfo.LocalIp, route.Metric, PPTPindex));
                    pptpIPList.Add(gatewayIp);
                }
            }
            else
            {
                foreach (RouteInfo route in curRoutes)
                {
                    if (!IPAddress.TryParse(route.Gateway, out gatewayIp) || !IPAddress.TryParse(route.Mask, out maskIp)) continue;
                    // Falls back to the virtual adapter index from isTapSetup or TapState; if
                    // neither has run, it is 0.
                    TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} MASK {1} {2} metric {3} if {4}", gatewayIp, maskIp, curNoteInfo.LocalIp, route.Metric, OVindex));
                    pptpIPList.Add(gatewayIp);
                }
            }
        }

        /// <summary>
        /// Returns the path of the first entry in routeGameNames.xml whose name equals netName
        /// exactly, or nbench when none matches; a missing file throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string getRouteName()
        {
            FileStream fs = File.Open(@".\openvpn\routeGameNames.xml", FileMode.Open, FileAccess.Read, FileShare.Read);
            // Closing the reader also closes the FileStream beneath it.
            TextReader TextStream = new StreamReader(fs);
            String text = TextStream.ReadToEnd();
            TextStream.Close();

            RouteVpnXmlList list = (RouteVpnXmlList)XmlHelper.XmlDeserializeFromString(text, typeof(RouteVpnXmlList));

            string retStr = "nbench";

            foreach (RouteVpnXml vpn in list.vpns)
            {
                if (vpn.name.Equals(netName))
                {
                    retStr = vpn.path;
                    break;
                }
            }
            return retStr;
        }

        /// <summary>
        /// Deletes each stored route by its Gateway unless checkIps says otherwise, then removes
        /// the node and local host routes. curRoutes is left as is, so a second call issues the
        /// same deletes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void delRoute()
        {
            foreach (RouteInfo route in curRoutes)
            {
                if (!checkIps(route.Gateway))
                    TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route delete {0}", route.Gateway));
            }

            PPTPdelRoute();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PPTPdelRoute()
        {
            // route delete matches by destination, so any route to the node IP or local IP is
            // removed, whoever added it.
            TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route delete {0}", curNoteInfo.NodeList[0].Ip));
            TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route delete {0}", curNoteInfo.LocalIp));
        }

        /// <summary>
        /// Walks Config.route and stops at the first entry that meets either rule: sharing
        /// route[0]'s modeName with type SS rewrites route[0] as an inactive proxy entry, while
        /// sharing route[1]'s modeName with type SSR rewrites route[1] as active. At most one of
        /// the two is changed per call; an empty list skips the loop, and the list is then saved to
        /// Config.modeName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ssServerSave()
        {
            if (Config.route == null) Config.route = new List<NodeRouteInfo>();
            foreach (NodeRouteInfo node in Config.route)
            {
                // ToUpper throws on a null type; the defaults built by the start methods use empty
                // strings.
                if (node.modeName == Config.route[0].modeName && node.type.ToUpper() == "SS")
                {
                    Config.route[0].type = "ss";
                    // The path is an API address carrying Config.netIp and gid 4, not a local
                    // file.
                    Config.route[0].path = Config.GetAPIHost() + "/api/nodes/group_yaml?pwd=ss&ip=" + Config.netIp + "&gid=4";
                    Config.route[0].status = false;
                    Config.route[0].modeName = "强力加速";
                    Config.route[0].fileName = "clash";
                    break;
                }
                if (node.modeName == Config.route[1].modeName && node.type.ToUpper() == "SSR")
                {
                    Config.route[1].type = "ssr";
                    Config.route[1].path = Config.GetAPIHost() + "/api/nodes/group_yaml?pwd=ss&ip=" + Config.netIp + "&gid=4";
                    Config.route[1].status = true;
                    Config.route[1].modeName = "标准加速";
                    Config.route[1].fileName = "clash";
                    break;
                }
            }
            AopSdkRes.FileOpsRes.ExistsOrSave(Config.modeName, SpeedMgr.Controller.ssrSave(Config.route), false);
        }
        /// <summary>
        /// Mirror of ssServerSave: a match typed OPENVPN makes route[0] the active tunnel
        /// executable, while an SSR match marks route[1] inactive; the first match wins and the
        /// list is saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ovServerSave()
        {
            if (Config.route == null) Config.route = new List<NodeRouteInfo>();
            foreach (NodeRouteInfo node in Config.route)
            {
                if (node.modeName == Config.route[0].modeName && node.type.ToUpper() == "OPENVPN")
                {
                    Config.route[0].type = "openvpn";
                    Config.route[0].path = "openvpn\\openvpn.exe";
                    Config.route[0].status = true;
                    Config.route[0].modeName = "强力加速";
                    Config.route[0].fileName = "openvpn";
                    break;
                }
                if (node.modeName == Config.route[1].modeName && node.type.ToUpper() == "SSR")
                {
                    Config.route[1].type = "ssr";
                    Config.route[1].path = Config.GetAPIHost() + "/api/nodes/group_yaml?pwd=ss&ip=" + Config.netIp + "&gid=4";
                    Config.route[1].status = false;
                    Config.route[1].modeName = "标准加速";
                    Config.route[1].fileName = "clash";
                    break;
                }
            }
            AopSdkRes.FileOpsRes.ExistsOrSave(Config.modeName, SpeedMgr.Controller.ssrSave(Config.route), false);
        }

        /// <summary>
        /// Throws when NodeList is empty, like the other node accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getNodeName()
        {
            return curNoteInfo.NodeList[0].NetName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getNodeId()
        {
            return curNoteInfo.NodeList[0].NodeId;
        }


        /// <summary>
        /// IPAddress.Parse throws on a null or malformed NextHop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPAddress getNextHop()
        {
            return IPAddress.Parse(curNoteInfo.NextHop);
        }

        /// <summary>
        /// Starts a repeating 600000 ms timer; System.Timers.Timer raises Elapsed on a pool thread,
        /// not the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void supplyRouteTimer()
        {
            aTimer = new System.Timers.Timer(600000);//10分钟请求一次
            aTimer.Elapsed += supplyRoute;
            aTimer.AutoReset = true;
            aTimer.Start();
        }

        /// <summary>
        /// Each tick requests routes again and re-checks connectivity; the netReset result is
        /// discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void supplyRoute(object source, ElapsedEventArgs e)
        {
            addRoute(Config.nodeId);
            netReset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool netReset()
        {
            if (!TenSysSuperModule.DNSHelper.ping("8.8.4.4"))
            {
                TenSysSuperModule.DNSHelper.ExecCmd("netsh interface ip set dns name=\"" + netName + "\" source=static address=8.8.4.4 ");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replays up to 40 addresses from pptpIPList as host routes with mask 255.255.255.255.
        /// With PPTPindex at 0 it first looks for an interface with an IPv4 gateway whose name
        /// contains mode or Config.modeName, and adds routes only if one is found. Any exception
        /// switches to a second pass using NextHop and an explicit interface; errors there are
        /// swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void routeAddPower()
        {
            try
            {
                // A null curNoteInfo returns with no changes.
                if (curNoteInfo == null) return;
                int i = 0;

                if (PPTPindex != 0)
                {
                    foreach (IPAddress ip in pptpIPList)
                    {
                        TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} {1} mask 255.255.255.255 {2} metric 1", ip, curNoteInfo.PreHop, curNoteInfo.LocalIp));
                        i++;
                        // Stops after the 40th command: with 55 addresses, 40 are added and 15
                        // skipped.
                        if (i >= 40) break;
                    }
                }
                else
                {
                    NetworkInterface pptp = null;
                    var networks = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (var network in networks)
                    {
                        var ipProps1 = network.GetIPProperties();
                        {
                            foreach (var addr in ipProps1.GatewayAddresses)
                            {
                                if (addr.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) continue;
                                if (addr.Address.Address == 0) continue;
                                // break ends only the gateway loop and the outer loop continues,
                                // so the last matching interface is the one kept.
                                if (network.Name.ToLower().Contains("mode") || (network.Name.ToLower().IndexOf(Config.modeName) >= 0))
                                {
                                    pptp = network;
                                    break;
                                }
                            }
                        }
                    }
                    if (pptp != null)
                    {
                        // PPTPindex stays set afterwards, so later calls take the first branch
                        // without rescanning.
                        PPTPindex = (uint)pptp.GetIPProperties().GetIPv4Properties().Index;

                        foreach (IPAddress ip in pptpIPList)
                        {
                            TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} {1} mask 255.255.255.255 {2} metric 1", ip, curNoteInfo.PreHop, curNoteInfo.LocalIp));
                            i++;
                            if (i >= 40) break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // The counter restarts at 0, so the fallback may add up to 40 routes even if
                    // the first pass added some before failing.
                    int i = 0;

                    if (PPTPindex != 0)
                    {
                        foreach (IPAddress ip in pptpIPList)
                        {
                            TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} mask 255.255.255.255 {1} metric 1 if {2}", ip, curNoteInfo.NextHop, PPTPindex));
                            i++;
                            if (i >= 40) break;
                        }
                    }
                    else
                    {
                        NetworkInterface pptp = null;
                        var networks = NetworkInterface.GetAllNetworkInterfaces();
                        foreach (var network in networks)
                        {
                            var ipProps1 = network.GetIPProperties();
                            {
                                foreach (var addr in ipProps1.GatewayAddresses)
                                {
                                    if (addr.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) continue;
                                    if (addr.Address.Address == 0) continue;
                                    if (network.Name.ToLower().Contains("mode") || (network.Name.ToLower().IndexOf(Config.modeName) >= 0))
                                    {
                                        pptp = network;
                                        break;
                                    }
                                }
                            }
                        }
                        if (pptp != null)
                        {
                            PPTPindex = (uint)pptp.GetIPProperties().GetIPv4Properties().Index;

                            foreach (IPAddress ip in pptpIPList)
                            {
                                TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} mask 255.255.255.255 {1} metric 1 if {2}", ip, curNoteInfo.NextHop, PPTPindex));
                                i++;
                                if (i >= 40) break;
                            }
                        }
                    }
                }
                catch (Exception ex1)
                {

                }
            }
        }
        /// <summary>
        /// Same logic as routeAddPower on a pool task; it returns before any route is added, so a
        /// caller that needs the routes must wait on its own, as tapSetup_threed does with a fixed
        /// sleep.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void routeAddPower_threed()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    if (curNoteInfo == null) return;
                    int i = 0;

                    if (PPTPindex != 0)
                    {
                        foreach (IPAddress ip in pptpIPList)
                        {
                            TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} {1} mask 255.255.255.255 {2} metric 1", ip, curNoteInfo.PreHop, curNoteInfo.LocalIp));
                            i++;
                            if (i >= 40) break;
                        }
                    }
                    else
                    {
                        NetworkInterface pptp = null;
                        var networks = NetworkInterface.GetAllNetworkInterfaces();
                        foreach (var network in networks)
                        {
                            var ipProps1 = network.GetIPProperties();
                            {
                                foreach (var addr in ipProps1.GatewayAddresses)
                                {
                                    if (addr.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) continue;
                                    if (addr.Address.Address == 0) continue;
                                    if (network.Name.ToLower().Contains("mode") || (network.Name.ToLower().IndexOf(Config.modeName) >= 0))
                                    {
                                        pptp = network;
                                        break;
                                    }
                                }
                            }
                        }
                        if (pptp != null)
                        {
                            PPTPindex = (uint)pptp.GetIPProperties().GetIPv4Properties().Index;

                            foreach (IPAddress ip in pptpIPList)
                            {
                                TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} {1} mask 255.255.255.255 {2} metric 1", ip, curNoteInfo.PreHop, curNoteInfo.LocalIp));
                                i++;
                                if (i >= 40) break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        int i = 0;

                        if (PPTPindex != 0)
                        {
                            foreach (IPAddress ip in pptpIPList)
                            {
                                TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} mask 255.255.255.255 {1} metric 1 if {2}", ip, curNoteInfo.NextHop, PPTPindex));
                                i++;
                                if (i >= 40) break;
                            }
                        }
                        else
                        {
                            NetworkInterface pptp = null;
                            var networks = NetworkInterface.GetAllNetworkInterfaces();
                            foreach (var network in networks)
                            {
                                var ipProps1 = network.GetIPProperties();
                                {
                                    foreach (var addr in ipProps1.GatewayAddresses)
                                    {
                                        if (addr.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) continue;
                                        if (addr.Address.Address == 0) continue;
                                        if (network.Name.ToLower().Contains("mode") || (network.Name.ToLower().IndexOf(Config.modeName) >= 0))
                                        {
                                            pptp = network;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (pptp != null)
                            {
                                PPTPindex = (uint)pptp.GetIPProperties().GetIPv4Properties().Index;

                                foreach (IPAddress ip in pptpIPList)
                                {
                                    TenSysSuperModule.DNSHelper.ExecCmd(string.Format("route add {0} mask 255.255.255.255 {1} metric 1 if {2}", ip, curNoteInfo.NextHop, PPTPindex));
                                    i++;
                                    if (i >= 40) break;
                                }
                            }
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                }
            });
            return;
        }

        /// <summary>
        /// Runs netsh winhttp show proxy through cmd.exe; output containing the Chinese word for
        /// local returns false. Otherwise a warning box is shown and true is returned, and any
        /// exception returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckProxy()
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.Start();

                p.StandardInput.WriteLine("netsh winhttp show proxy");
                p.StandardInput.WriteLine("exit");

                p.WaitForExit();

                TextReader sr = p.StandardOutput;
                String text = sr.ReadToEnd();

                // The match is on Chinese text in netsh output, so the result depends on the
                // system's display language.
                if (text.Contains("本地"))
                {
                    return false;
                }
                else
                {
                    // MessageBox.Show blocks the calling thread until the user closes the box.
                    MessageBox.Show("检测到您使用的代理阻止加速器正常运行，请关闭受限制的代理软件或拒绝对加速器的访问，这可能导致您的网络状态不稳定。", "A+提示");
                    return true;
                }
            }
            catch (Exception ex)
            { }
            return false;
        }
    }
}
