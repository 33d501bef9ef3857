namespace Solrevex.Model
{
    /// <summary>
    /// 加速的游戏
    /// </summary>
    public enum gameType
    {
        pubg
    }
}
