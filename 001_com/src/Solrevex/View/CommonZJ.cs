namespace Solrevex.View
{
    /// <summary>
    /// 加速模式的共享状态
    /// </summary>
    public class CommonZJ
    {
        public static CommonZJ instance = new CommonZJ();

        /// <summary>
        /// 节点选择方式：2 时节点列表不刷新，应答交给 checkNode
        /// </summary>
        public int autoMod;

        /// <summary>
        /// 当前加速模式的名称（开始加速时 TapController 记下的模式：游戏名_节点地址）
        /// </summary>
        public string ModeName
        {
            get { return Config.mode; }
        }
    }
}
