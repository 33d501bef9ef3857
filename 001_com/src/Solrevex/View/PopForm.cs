using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solrevex.View
{
    public class PopForm : Form
    {
        private ShadowForm skin;
        private IContainer components;
        /// <summary>
        /// Public, so code outside the form can reach the close button directly.
        /// </summary>
        public Button Closebutton;

        public PopForm() { }
        private void Closebutton_Click(object sender, EventArgs e) { }
        protected override void Dispose(bool disposing) { }
        private void InitializeComponent() { }
    }
}
