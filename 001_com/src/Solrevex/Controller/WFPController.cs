/*
 * Wraps the native SolrevexProxy.dll functions that start and stop a proxy and check SOCKS5
 * credentials. Each public method checks that every object argument is non-null and does not
 * convert to an empty string, returning false if any check fails. Only after that does it pass the
 * string forms to the native call. The class holds no state, so its methods can be called in any
 * order.
 */
using Solrevex.Model;
using Solrevex.Util;
using System;
using System.Runtime.InteropServices;

namespace Solrevex.Controller
{
    class WFPController
    {
        #region  代理相关方法

        /// <summary>
        /// Native entry points are resolved from SolrevexProxy.dll on first call, so a missing DLL
        /// surfaces then as DllNotFoundException, not at startup.
        /// </summary>
        [DllImport("SolrevexProxy.dll", EntryPoint = "SetProxy")]
        static extern bool SetProxy(bool PrxMode, string ProxyExe, string ProxyIP, int Proxyport, string UserName, string PassWord, string Key);

        [DllImport("SolrevexProxy.dll", EntryPoint = "StopProxy")]
        static extern bool StopProxy();

        /// <summary>
        /// Takes the SOCKS5 host, port and credentials and reports through its bool result whether
        /// the check succeeded.
        /// </summary>
        [DllImport("SolrevexProxy.dll", EntryPoint = "CheckSocks5")]
        static extern bool CheckSocks5(string s5ip, int s5port, string user, string pass);


        [DllImport("kernel32.dll")]
        //判断dll是否存在，如果运行时没有dll发生的异常
        static extern IntPtr LoadLibrary(string path);


        public static void WFPInit(object sender, object e)
        {
        }

        //ip代理
        public static bool startProxy(object ProxyExe, object ProxyIP, int Proxyport, object UserName, object PassWord)
        {
            // Arguments are tested through ToString, so any object type is accepted; an int 0, for
            // example, becomes "0" and passes.
            if (ProxyExe == null || String.IsNullOrEmpty(ProxyExe.ToString()))
            {
                return false;
            }
            if (ProxyIP == null || String.IsNullOrEmpty(ProxyIP.ToString()))
            {
                return false;
            }
            // Username and password are both required here, so a proxy without credentials can
            // never be started through this method.
            if (UserName == null || String.IsNullOrEmpty(UserName.ToString()))
            {
                return false;
            }
            if (PassWord == null || String.IsNullOrEmpty(PassWord.ToString()))
            {
                return false;
            }
            // The native result tells whether the proxy started.
            return SetProxy(true, ProxyExe.ToString(), ProxyIP.ToString(), Proxyport, UserName.ToString(), PassWord.ToString(), "");
        }
        //停止代理
        public static void stopProxy()
        {
            // The native result is discarded, so callers cannot tell whether stopping succeeded.
            StopProxy();
        }
        #endregion

        #region 代理验证
        #region 验证代理
        public static bool checkProxy(object ip, int port, object user, object pass)
        {

            // Unlike startProxy, the native call sits inside this try, so a missing DLL or entry
            // point yields false instead of an exception.
            try
            {
                if (ip == null || String.IsNullOrEmpty(ip.ToString()))
                {
                    return false;
                }
                if (user == null || String.IsNullOrEmpty(user.ToString()))
                {
                    return false;
                }
                if (pass == null || String.IsNullOrEmpty(pass.ToString()))
                {
                    return false;
                }
                // The port is passed unchecked, so 0 or a negative value reaches the native code
                // as is.
                return CheckSocks5(ip.ToString(), port, user.ToString(), pass.ToString());
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
    }
}
