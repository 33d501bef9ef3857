using System.Drawing;
using System.Windows.Forms;

namespace Solrevex.Method
{
    /// <summary>
    /// 桌面歌词式的游戏助手：屏幕顶部居中、总在最前的一行字
    /// </summary>
    public static class DesktopLyric
    {
        private static Form lyric;

        /// <summary>
        /// 显示游戏助手（已显示时不重复打开）
        /// </summary>
        public static void ShowLyric()
        {
            // A closed form is disposed, so it is created again. A hidden form is simply shown.
            if (lyric != null && !lyric.IsDisposed)
            {
                lyric.Show();
                return;
            }
            lyric = new Form();
            lyric.FormBorderStyle = FormBorderStyle.None;
            lyric.ShowInTaskbar = false;
            lyric.TopMost = true;
            lyric.StartPosition = FormStartPosition.Manual;
            lyric.Size = new Size(300, 24);
            // The window is centred on the primary screen. A width of 1920 gives x = (1920 - 300)
            // / 2 = 810.
            lyric.Location = new Point((Screen.PrimaryScreen.Bounds.Width - 300) / 2, 0);
            Label text = new Label();
            text.Dock = DockStyle.Fill;
            text.TextAlign = ContentAlignment.MiddleCenter;
            text.Text = "Solrevex 游戏助手";
            lyric.Controls.Add(text);
            lyric.Show();
        }
    }
}
