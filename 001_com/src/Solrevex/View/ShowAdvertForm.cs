using System.Drawing;
using System.Windows.Forms;

namespace Solrevex.View
{
    /// <summary>
    /// 广告窗口：背景是广告图片，盖满窗口的透明面板接收点击
    /// </summary>
    public class ShowAdvertForm : Form
    {
        private Panel AdvertPanel;

        public ShowAdvertForm()
        {
            this.AdvertPanel = new Panel();
            this.AdvertPanel.BackColor = Color.Transparent;
            this.AdvertPanel.Dock = DockStyle.Fill;
            this.AdvertPanel.Name = "AdvertPanel";
            base.Controls.Add(this.AdvertPanel);
            base.FormBorderStyle = FormBorderStyle.None;
            base.ShowInTaskbar = false;
            base.TopMost = true;
        }

        /// <summary>
        /// 鼠标移到广告上时把它提到最前
        /// </summary>
        public void RespMouseMove()
        {
            base.BringToFront();
        }
    }
}
