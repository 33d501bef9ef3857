/*
 * Defines a Windows Forms user control; its disposal releases the components container, if one was
 * created, before base cleanup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solrevex.View
{
    public class MyToggleButton : UserControl
    {
        private bool isCheck;
        private IContainer components;
        private PictureBox ToolTip;

        public MyToggleButton() { }

        public bool Checked
        {
            get { return true; }
            set { }
        }

        protected override void OnPaint(PaintEventArgs e) { }

        private void MouseMove_Click(object sender, MouseEventArgs e) { }
        private void MouseLeave_Click(object sender, EventArgs e) { }

        protected override void Dispose(bool disposing)
        {
            // This is skipped on finalizer calls, where disposing is false, so managed objects are
            // not touched; the null check covers a container that was never created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() { }
    }
}
