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
        /// 当前加速模式的名称
        /// </summary>
        public string ModeName = "";
    }
}
