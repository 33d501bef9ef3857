namespace com.jalnetix.solrevex.Client
{
    /// <summary>
    /// 客户端包信息：应用编号与系统类型
    /// </summary>
    public static class PackageProto
    {
        /// <summary>
        /// These are compile-time constants, so assemblies built against them keep the old values
        /// until they are rebuilt.
        /// </summary>
        public const int APPID = 1;
        public const int Os = 1;
    }
}
