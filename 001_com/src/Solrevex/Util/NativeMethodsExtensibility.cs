using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Solrevex.Util
{
    /// <summary>
    /// NativeMethodsEx
    /// </summary>
    public static partial class NativeMethodsExtensibility
    {
        /// <summary>
        /// 激活窗口参数
        /// </summary>
        public const int SW_SHOWNORMAL = 1;

        /// <summary>
        /// 激活窗口参数
        /// </summary>
        public const int SW_MAXIMIZE = 3;

        /// <summary>
        /// 激活窗口参数 
        /// </summary>
        public const int SW_RESTORE = 9;


        /// <summary>
        /// 激活窗口参数
        /// </summary>
        public const int SW_SHOWNOACTIVATE = 4;


        /// <summary>
        /// 模拟键盘按下
        /// </summary>
        public const int WM_KEYDOWN = 0x100;


        /// <summary>
        /// 模拟键盘弹起
        /// </summary>
        public const int WM_KEYUP = 0x101;

        /// <summary>
        /// The WM_SYS key messages are the variants Windows sends while Alt is held or no window
        /// has focus.
        /// </summary>
        public const int WM_SYSCHAR = 0x0106;

        public const int WM_SYSKEYUP = 0x0105;
        public const int WM_SYSKEYDOWN = 0x0104;

        public const int WM_CHAR = 0x0102;
        /// <summary>
        /// Sent with the COPYDATASTRUCT overloads. cbData must give the byte count of lpData,
        /// including its terminator.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;


        #region DllImport function

        /// <summary>
        /// SendMessage
        /// </summary>
        [DllImport("User32.dll")]
        static internal extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);



        /// <summary>
        /// SendMessage
        /// </summary>
        [DllImport("User32.dll")]
        static internal extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// SendMessage
        /// </summary>
        [DllImport("User32.dll")]
        static internal extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);


        /// <summary>
        ///  查找句柄
        /// </summary>
        /// <param name="lpClassName">窗口类名</param>
        /// <param name="lpWindowName">窗口标题</param>
        [DllImport("User32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);


        /// <summary>
        /// SetForegroundWindow
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);


        /// <summary>
        /// 激活隐藏窗口
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);


        /// <summary>
        /// 激活隐藏窗口
        /// </summary>
        [DllImport("User32.dll")]
        static internal extern bool ShowWindow(IntPtr hWnd, int nCmdShow);


        /// <summary>
        /// 设置鼠标在屏幕上的位置
        /// </summary>
        [DllImport("User32.dll")]
        static internal extern bool SetCursorPos(int X, int Y);

        /// <summary>
        /// 模拟鼠标事件
        /// </summary>
        [DllImport("User32.dll")]
        static internal extern void mouse_event(
        int dwFlags,
        int dx,
        int dy,
        int dwData,
        int dwExtraInfo);


        /// <summary>
        /// 模拟按键从键盘输入
        /// </summary>
        [DllImport("User32.dll")]
        static internal extern void keybd_event(
        byte bVk,
        byte bScan,
        uint dwFlags,
        uint dwExtraInfo);




        /// <summary>
        /// 安排窗体顺序
        /// </summary>
        [DllImport("User32.dll")]
        static internal extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndlnsertAfter, int X, int Y, int cx, int cy, uint Flags);



        /// <summary>
        /// EnumWindows
        /// </summary>
        [DllImport("user32")]
        internal static extern int EnumWindows(CallBack x, int y);



        /// <summary>
        /// GetWindowTextW
        /// </summary>
        [DllImport("User32.dll")]
        static extern internal int GetWindowTextW(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder lpString, int nMaxCount);



        /// <summary>
        /// GetClassNameW
        /// </summary>
        [DllImport("User32.dll")]
        static extern internal int GetClassNameW(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder lpString, int nMaxCount);


        #endregion DllImport function

        /// <summary>
        /// COPYDATASTRUCT
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// dwData
            /// </summary>
            public IntPtr dwData;

            /// <summary>
            /// cbData
            /// </summary>
            public int cbData;

            /// <summary>
            /// lpData
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }








    }
}
