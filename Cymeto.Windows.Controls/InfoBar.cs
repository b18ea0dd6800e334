/*
 * Draws a bar whose left part is filled in ColorLeft, with a width set by PercentFull as a share
 * of the control's width, over a BackColor background, with DisplayText shown in a label on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cymeto.Windows.Controls
{
    public partial class InfoBar : UserControl
    {
        private Color _colorLeft;
        private float _percent;
        
        public Color ColorLeft { 
            get { return _colorLeft; } 
            set { _colorLeft = value; this.Refresh(); } 
        }
        public Color ColorRight { 
            get { return this.BackColor; } 
            set { this.BackColor = value; } 
        }
        /// <summary>
        /// Enter number between 0 and 100
        /// </summary>
        public float PercentFull
        {
            get { return _percent; }
            // Unlike ColorLeft, this setter does not repaint, so the new value shows on the next
            // Paint.
            set { _percent = value; }
        }
        public String DisplayText
        {
            get { return this.lText.Text; }
            set { this.lText.Text = value; }
        }

        public InfoBar()
        {
            InitializeComponent();
        }

        private void InfoBar_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            SolidBrush barBrush = new SolidBrush(_colorLeft);
            // For example, 40 percent of 215 pixels is 86; values between 0 and 1 are raised to
            // one pixel so they stay visible.
            float barWidth = _percent / 100 * this.Width;
            if(_percent > 0 && _percent < 1)
            {
                barWidth = 1;
            }
            g.FillRectangle(barBrush, 0, 0, (int)barWidth, this.Height);
            barBrush.Dispose();
        }
    }
}
