namespace Solrevex.View.ProfessorZjW
{
    /// <summary>
    /// 线路选择的共享状态
    /// </summary>
    public static class XLSCN
    {
        /// <summary>
        /// 当前节点的编号（NodeInfo.noteId）；节点列表中编号相同的一行高亮
        /// </summary>
        public static string curent_Node_Id = "";

        /// <summary>
        /// 版本控制标记；节点列表每次刷新时清除
        /// </summary>
        public static bool sVerCtrl;
    }
}
