using System.Windows.Forms;
using Solrevex.View;

namespace Solrevex.Method
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class Window_Util
    {
        public static void Show_Color_MessageBox(string msg)
        {
            MsgBoxForm.Show("Solrevex", msg, MsgBoxForm.MyButtons.OK);
        }

        /// <summary>
        /// 带“确定”“取消”的询问框
        /// </summary>
        public static DialogResult Show_Color_ConfirmMessageBox(string msg)
        {
            // This uses the standard MessageBox rather than MsgBoxForm. It returns OK or Cancel.
            return MessageBox.Show(msg, "Solrevex", MessageBoxButtons.OKCancel);
        }
    }
}
