using System.Drawing;
using System.Windows.Forms;

namespace Solrevex.View
{
    /// <summary>
    /// 设置对话框（广告链接 "http://set/" 打开它）。
    /// </summary>
    public class SetForm : Form
    {
        private Button OkButton;

        public SetForm()
        {
            this.OkButton = new Button();
            // Closes the dialog with OK. As AcceptButton it also answers Enter. Placement leaves
            // 20 px on the right (400 - 300 - 80) and 12 px below.
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Location = new Point(300, 230);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new Size(80, 28);
            this.OkButton.Text = "确定";
            base.AcceptButton = this.OkButton;
            base.ClientSize = new Size(400, 270);
            base.Controls.Add(this.OkButton);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.Text = "设置";
        }
    }
}
