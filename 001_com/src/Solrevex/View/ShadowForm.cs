using System.Windows.Forms;

namespace Solrevex.View
{
    /// <summary>
    /// 弹窗背后的阴影窗口
    /// </summary>
    public class ShadowForm : Form
    {
    }
}
