using System.Windows.Forms;

namespace Solrevex.Method
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class Window_Util
    {
        public static void Show_Color_MessageBox(string msg)
        {
            MessageBox.Show(msg, "Solrevex", MessageBoxButtons.OK);
        }

        public static DialogResult Show_Color_ConfirmMessageBox(string msg)
        {
            return MessageBox.Show(msg, "Solrevex", MessageBoxButtons.OKCancel);
        }
    }
}
