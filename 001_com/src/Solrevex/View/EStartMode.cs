namespace Solrevex.View
{
    /// <summary>
    /// 加速模式
    /// </summary>
    public enum EStartMode
    {
        未知,
        标准加速,
        强力加速
    }
}
