// Stand-in for DSkin.Controls.DSkinScrollBar of the DSkin control library, which can't be had.
// A vertical scroll bar with the members the node list window uses: a track with a thumb of
// BarColor, ScrollbarSize wide; clicking the track moves the value by LargeChange, dragging the
// thumb moves it freely; Scroll is raised whenever the user changes Value.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.Controls
{
    public class DSkinScrollBar : Control
    {
        private const int Maximum = 100;
        private int value;
        private int largeChange = 10;
        private int scrollbarSize = 8;
        private Color barColor = Color.Gray;
        private int dragOffset = -1;

        public event EventHandler Scroll;

        public DSkinScrollBar()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Size = new Size(10, 100);
        }

        public Color BarColor
        {
            get { return this.barColor; }
            set { this.barColor = value; this.Invalidate(); }
        }

        public int LargeChange
        {
            get { return this.largeChange; }
            set { this.largeChange = Math.Max(1, value); this.Invalidate(); }
        }

        public int ScrollbarSize
        {
            get { return this.scrollbarSize; }
            set { this.scrollbarSize = value; this.Invalidate(); }
        }

        /// <summary>Position of the thumb, 0 to 100; values outside are clamped.</summary>
        public int Value
        {
            get { return this.value; }
            set { this.value = Math.Max(0, Math.Min(Maximum, value)); this.Invalidate(); }
        }

        private int ThumbLength
        {
            get { return Math.Max(20, this.Height * this.largeChange / (Maximum + this.largeChange)); }
        }

        private int ThumbTop
        {
            get { return (this.Height - this.ThumbLength) * this.value / Maximum; }
        }

        private void SetByUser(int newValue)
        {
            int old = this.value;
            this.Value = newValue;
            if (this.value != old && this.Scroll != null)
            {
                this.Scroll(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y < this.ThumbTop)
            {
                this.SetByUser(this.value - this.largeChange);
            }
            else if (e.Y >= this.ThumbTop + this.ThumbLength)
            {
                this.SetByUser(this.value + this.largeChange);
            }
            else
            {
                this.dragOffset = e.Y - this.ThumbTop;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int track = this.Height - this.ThumbLength;
            if (this.dragOffset >= 0 && track > 0)
            {
                this.SetByUser((e.Y - this.dragOffset) * Maximum / track);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragOffset = -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = (this.Width - this.scrollbarSize) / 2;
            using (SolidBrush track = new SolidBrush(Color.FromArgb(0xee, 0xee, 0xee)))
            using (SolidBrush thumb = new SolidBrush(this.barColor))
            {
                e.Graphics.FillRectangle(track, x, 0, this.scrollbarSize, this.Height);
                e.Graphics.FillRectangle(thumb, x, this.ThumbTop, this.scrollbarSize, this.ThumbLength);
            }
        }
    }
}
