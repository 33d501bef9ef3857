namespace Solrevex.View
{
    /// <summary>
    /// 界面用到的枚举
    /// </summary>
    public static class ViewEnum
    {
        /// <summary>
        /// 登录类型：LoginReq.type
        /// </summary>
        public enum LoginType
        {
            LOGIN_TYPE_STANDARD_INT = 0//账号密码登录
        }
    }
}
