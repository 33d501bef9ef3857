namespace psTools
{
    /// <summary>
    /// 加速的网络类型（0:tcp 1:udp）
    /// </summary>
    public static class NetInterfaceSpeedType
    {
        public const string TCP = "0";
    }
}
