using System;

namespace Solrevex.Util
{
    public static partial class NativeMethodsExtensibility
    {
        /// <summary>
        /// EnumWindows 回调：窗口句柄、参数；返回 false 停止枚举
        /// </summary>
        public delegate bool CallBack(IntPtr hwnd, int lParam);
    }
}
