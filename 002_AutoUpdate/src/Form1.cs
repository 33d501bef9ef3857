/*
 * Runs the updater window: it starts hidden, hands the whole update to an Update instance on a
 * background thread, and shows per-file download progress that the worker pushes back through the
 * static form reference and Invoke. The constructor must publish that reference before Load
 * creates Update, because Update copies it in a field initializer. The Cancel button ends the
 * whole process, including the worker threads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Security;
using System.Security.Principal;
using System.Threading;

namespace AutoUpdate
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Read by Update, both in its form field and in DownloadFile, so it must be set before any
        /// Update is constructed.
        /// </summary>
        public static Form1 form;
        private int totalCount = 25;
        private Update up;
        /// <summary>
        /// 构造函数
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            LabNotice.Text = "";
            // BeginUpdate enables this through Invoke once the file lists are loaded.
            btnCancel.Enabled = false;
            form = this;
            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.ExitThread();
            Environment.Exit(Environment.ExitCode);
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// 窗口载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Form1_Load(object sender, EventArgs e)
        {
            if (up != null) return;//Mono raises Load a second time after Hide() in Load

            // Places the window 200 pixels up and left of the screen centre, e.g. (760, 340) on a
            // 1920x1080 screen.
            Location = new Point(Screen.PrimaryScreen.Bounds.Width / 2 - 200, Screen.PrimaryScreen.Bounds.Height / 2 - 200);
            // The window stays hidden unless CompareVersion finds a newer server version and calls
            // Show.
            this.Hide();
            ShowInTaskbar = false;
            up = new Update();
            // The worker reaches the UI only through form.Invoke, which waits on this thread's
            // message loop, so the loop must keep running.
            Thread objThread = new Thread(up.BegUpdate);
            objThread.Start();
        }
        /// <summary>
        /// Runs on the UI thread after each chunk written by DownloadFile; the lengths are in
        /// bytes. For 51200 of 204800 the bar shows 25 and the label shows 51K/204K. The null check
        /// suppresses progress while update.xml downloads, since UpdateFiles is filled later.
        /// </summary>
        public void updateprogress(String fileName, float fileLength, float totalLength)
        {
            if (up.UpdateFiles != null)
            {
                int totalFileCount = up.UpdateFiles.Length;
                int curFileIndex = up.curUpdateFilesNum;
                progressBar1.Value = (int)(fileLength / totalLength * 100);
                label1.Text = "正在下载：" + fileName + "  " + (int)(fileLength / 1000) + "K/" + (int)(totalLength / 1000) + "K";
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void LabNotice_Click(object sender, EventArgs e)
        {

        }

        private void progressBar1_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {
            // Opens the product site through the shell's default handler.
            System.Diagnostics.Process.Start("http://www.product-site.example");
        }
    }
}
