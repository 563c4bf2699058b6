using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneLix.View
{
    /// <summary>
    /// A progress bar filled to value out of maximum.
    /// </summary>
    public class ElmevelProgressBar : UserControl
    {
        private int _value;
        private int _maximum = 100;

        public ElmevelProgressBar()
        {
            this.DoubleBuffered = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = SystemColors.Window;
        }

        [Category("ElmevelProperties")]
        public int value
        {
            get { return _value; }
            set { _value = value; this.Invalidate(); }
        }

        [Category("ElmevelProperties")]
        public int maximum
        {
            get { return _maximum; }
            set { _maximum = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A maximum of zero or less paints nothing, which also avoids a divide by zero. The
            // value is capped at maximum, so a width of 500 with value 30 of 60 fills 500 * 30 /
            // 60 = 250 pixels.
            if (_maximum > 0)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, 0, 0, ClientSize.Width * System.Math.Min(_value, _maximum) / _maximum, ClientSize.Height);
        }
    }
}
