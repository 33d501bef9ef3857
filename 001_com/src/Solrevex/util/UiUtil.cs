using System.Drawing;
using System.Windows.Forms;

namespace Solrevex.util
{
    /// <summary>
    /// 界面工具：屏幕中间的提示框
    /// </summary>
    public class UiUtil
    {
        /// <summary>
        /// Created on the first call to GetInstance and then reused.
        /// </summary>
        private static UiUtil instance;
        private Form promptForm;
        private Label promptLabel;

        public static UiUtil GetInstance()
        {
            if (instance == null)
            {
                instance = new UiUtil();
            }
            return instance;
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        public void ShowPrompt(string msg)
        {
            // Closing a form shown with Show disposes it, so the window is rebuilt after the user
            // closes it. Hiding it keeps it for reuse.
            if (promptForm == null || promptForm.IsDisposed)
            {
                promptForm = new Form();
                promptForm.Name = "Prompt";
                promptForm.Text = "Solrevex";
                promptForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                promptForm.StartPosition = FormStartPosition.CenterScreen;
                promptForm.ClientSize = new Size(280, 100);
                promptForm.ShowInTaskbar = false;
                promptForm.TopMost = true;
                promptLabel = new Label();
                promptLabel.Dock = DockStyle.Fill;
                promptLabel.TextAlign = ContentAlignment.MiddleCenter;
                promptForm.Controls.Add(promptLabel);
            }
            // Later calls only change the text of the same window.
            promptLabel.Text = msg;
            promptForm.Show();
            promptForm.BringToFront();
        }

        public void HidePrompt()
        {
            // Does nothing if no prompt has been shown yet or the prompt has already been closed.
            if (promptForm != null && !promptForm.IsDisposed)
            {
                promptForm.Hide();
            }
        }
    }
}
