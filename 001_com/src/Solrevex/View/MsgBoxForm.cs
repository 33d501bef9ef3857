using System.Drawing;
using System.Windows.Forms;

namespace Solrevex.View
{
    /// <summary>
    /// 提示框：标题、文字和按钮，模态显示
    /// </summary>
    public class MsgBoxForm : Form
    {
        public enum MyButtons
        {
            OK
        }

        private Label labelText;
        private Button buttonOK;

        private MsgBoxForm(string title, string text)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(300, 120);
            this.labelText = new Label();
            this.labelText.Location = new Point(12, 12);
            this.labelText.Size = new Size(276, 60);
            this.labelText.TextAlign = ContentAlignment.MiddleCenter;
            this.labelText.Text = text;
            this.buttonOK = new Button();
            // Centred horizontally: (300 - 76) / 2 = 112.
            this.buttonOK.Location = new Point(112, 82);
            this.buttonOK.Size = new Size(76, 26);
            this.buttonOK.Text = "确定";
            // Closes the dialog with OK. AcceptButton lets Enter do the same, and closing with the
            // window's close box gives Cancel.
            this.buttonOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.buttonOK;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.buttonOK);
        }

        /// <summary>
        /// 显示提示框，关闭后返回按下的按钮
        /// </summary>
        public static DialogResult Show(string title, string text, MyButtons buttons)
        {
            // ShowDialog does not dispose the form when it closes, so the using block does.
            using (MsgBoxForm box = new MsgBoxForm(title, text))
            {
                return box.ShowDialog();
            }
        }
    }
}
