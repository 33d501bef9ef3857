namespace Solrevex.ConStant
{
    /// <summary>
    /// 登录界面共用的关键值
    /// </summary>
    public static class ConstKey
    {
        /// <summary>
        /// Empty until a registration or password change sets it.
        /// </summary>
        public static string password = "";//最近一次注册或修改时设置的密码（明文，只在本机内存中）
    }
}
