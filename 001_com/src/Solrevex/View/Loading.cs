using System.Drawing;
using System.Windows.Forms;

namespace Solrevex.View
{
    /// <summary>
    /// 加载提示窗口
    /// </summary>
    public class Loading : Form
    {
        private static Loading instance;
        private Label labelText;

        public Loading(int x, int y)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(x, y);
            this.Size = new Size(200, 60);
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.labelText = new Label();
            this.labelText.Dock = DockStyle.Fill;
            this.labelText.TextAlign = ContentAlignment.MiddleCenter;
            this.labelText.Text = "正在加载...";
            this.Controls.Add(this.labelText);
        }

        public static Loading GetInstance()
        {
            // Rebuilt after disposal, because closing a form disposes it and a disposed form
            // cannot be shown again.
            if (instance == null || instance.IsDisposed)
            {
                Rectangle scr = Screen.PrimaryScreen.Bounds;
                // Centred on the primary screen using the fixed 200x60 size. On a 1920x1080 screen
                // it sits at (860, 510).
                instance = new Loading((scr.Width - 200) / 2, (scr.Height - 60) / 2);
            }
            return instance;
        }

        public void ShowLoading()
        {
            this.Show();
        }

        public void HideLoading()
        {
            this.Hide();
        }

        /// <summary>
        /// The text persists, so later ShowLoading calls keep the last text set here.
        /// </summary>
        public void Show(string text)
        {
            this.labelText.Text = text;
            this.Show();
        }
    }
}
