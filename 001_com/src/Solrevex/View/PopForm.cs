/*
 * Shows a borderless, topmost, 300 by 200 notification window kept off the taskbar. Callers set
 * the title and body properties, then call InitDataBase to display them; the × button closes it
 * and RespMouseMove raises it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solrevex.View
{
    public class PopForm : Form
    {
        private ShadowForm skin;
        private IContainer components;
        public Button Closebutton;
        private Label TitleLabel;
        private Label TextLabel;

        /// <summary>
        /// 通知标题
        /// </summary>
        public string TitleTextS { get; set; }

        /// <summary>
        /// 通知内容
        /// </summary>
        public string ShitTextS { get; set; }

        public PopForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 把标题和内容填到窗口上
        /// </summary>
        public void InitDataBase()
        {
            // The labels show only what the properties hold at this call, so later changes need
            // another call.
            this.TitleLabel.Text = this.TitleTextS;
            this.TextLabel.Text = this.ShitTextS;
        }

        /// <summary>
        /// 鼠标移到通知上时把它提到最前
        /// </summary>
        public void RespMouseMove()
        {
            base.BringToFront();
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The close button spans x 272 to 296, just inside the 300-pixel client width, beside the
        /// 260-wide title.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.Closebutton = new Button();
            this.TitleLabel = new Label();
            this.TextLabel = new Label();
            base.SuspendLayout();
            this.Closebutton.FlatStyle = FlatStyle.Flat;
            this.Closebutton.Location = new Point(272, 4);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Size = new Size(24, 24);
            this.Closebutton.Text = "×";
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            this.TitleLabel.BackColor = Color.Transparent;
            this.TitleLabel.Font = new Font(this.Font, FontStyle.Bold);
            this.TitleLabel.Location = new Point(8, 8);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new Size(260, 40);
            this.TextLabel.BackColor = Color.Transparent;
            this.TextLabel.Location = new Point(8, 52);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new Size(284, 140);
            base.ClientSize = new Size(300, 200);
            base.Controls.Add(this.TextLabel);
            base.Controls.Add(this.TitleLabel);
            base.Controls.Add(this.Closebutton);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "PopForm";
            base.ShowInTaskbar = false;
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
