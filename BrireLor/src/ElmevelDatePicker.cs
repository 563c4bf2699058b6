/*
 * Shows and edits a Persian-calendar date as year/month/day text that the control paints itself.
 * The date is held in three fields that the property setters keep in range: the year stays within
 * MinYear..MaxYear, the month within 1–12, and the day is re-clamped to the month's length
 * whenever the year or month changes. IsInputKey handles the keyboard: Left/Right move the
 * highlighted part, Up/Down step it, and digit keys go to doDigitKey. Mouse clicks pick a part
 * using rectangles saved by the last paint. A button docked on the left opens a frmDatePicker
 * popup, and its date is copied back when the popup closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BrireLor.Properties;

namespace BrireLor
{
    /// <summary>
    /// Painting, hit-testing and key handling all share _selectedItem, so a new editable part needs
    /// an entry in the enum, in the paint layout, in MouseDown and in the key switches.
    /// </summary>
    public class ElmevelDatePicker : UserControl
    {
        #region " Embeded Classes"

        /// <summary>
        /// Flat, non-selectable button with no tab stop, so clicking it does not move keyboard
        /// focus off the date part being edited.
        /// </summary>
        private class myButton : Button
        {
            public myButton()
            {
                this.SetStyle(ControlStyles.Selectable, false);
                this.TabStop = false;
                this.FlatStyle = FlatStyle.Flat;
                this.FlatAppearance.BorderColor = SystemColors.ControlDark;
                this.FlatAppearance.BorderSize = 0;
                this.FlatAppearance.MouseOverBackColor = Color.LightBlue;
                this.FlatAppearance.MouseDownBackColor = Color.LightSteelBlue;
            }
        }



        #endregion
        #region " Internal Private vars "

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When false, the year, month and day setters skip Invalidate, so a batch of changes
        /// (elmevelSetDate, doDigitKey) repaints once; whoever clears it must set it back to true.
        /// </summary>
        private bool _flgRefreshUI = true;
        /// <summary>
        /// Year, Month and Day are in left-to-right screen order, so IsInputKey moves between them
        /// with ++ and --.
        /// </summary>
        enum SelectedItems
        {
            None,
            Year,
            Month,
            Day
        };

        private int _day = 4;
        private int _month = 3;
        private int _year = 1359;
        /// <summary>
        /// Digits typed into the year part, kept unclamped so a partial entry such as 14 survives
        /// while the shown year is clamped to MinYear.
        /// </summary>
        private int _typedYear;
        private Brush _selectedBrush = SystemBrushes.Highlight;
        private Brush _normalBrush = SystemBrushes.Window;
        private Brush _disabledBrush = SystemBrushes.Control;
        private Brush _normalBrushText = SystemBrushes.WindowText;
        private Brush _disabledBrushText = SystemBrushes.GrayText;
        private Brush _selectedBrushText = SystemBrushes.HighlightText;

        /// <summary>
        /// Supplies month lengths for MaxDay; every date value in the control is in this calendar.
        /// </summary>
        private PersianCalendar _ps = new System.Globalization.PersianCalendar();
        private SelectedItems _selectedItem = SelectedItems.None;
        /// <summary>
        /// Part that took the last digit; when it equals _selectedItem the next digit is appended,
        /// otherwise the digit starts a new number.
        /// </summary>
        private SelectedItems _oldSelectedItem = SelectedItems.None;

        #endregion

        /// <summary>
        /// The calendar button is added after InitializeComponent and docked left, so it sits to
        /// the left of the painted date.
        /// </summary>
        public ElmevelDatePicker()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            myButton cmd = new myButton();
            cmd.Image = Resources.CalendarCmd;
            cmd.Width = 25;
            cmd.Dock = DockStyle.Left;
            cmd.Click += new EventHandler(cmdCalendar_Click);
            this.Controls.Add(cmd);
            cmd.Show();
        }

        #region "Properties & Methods"

        [Category("ElmevelProperties")]
        public string elmevelDate
        {
            // The year is not padded, while month and day get two digits, e.g. 1359/03/04.
            get
            {
                return string.Format("{0}/{1:D2}/{2:D2}", _year, _month, _day);
            }
            set
            {
                // Expects at least three '/'-separated parts. When a part fails to parse, TryParse
                // writes 0 over the preset default, and that 0 is clamped up to the minimum:
                // "x/5/7" becomes 1300/05/07.
                string[] parts = value.Split('/');
                int year = 1359;
                int month = 3;
                int day = 4;
                int.TryParse(parts[0], out year);
                int.TryParse(parts[1], out month);
                int.TryParse(parts[2], out day);
                // Goes through elmevelSetDate so the parts are applied in order and repainted
                // once.
                elmevelSetDate(year, month, day);
            }
        }

        #region " Year, Month, Day "

        [Category("ElmevelProperties")]
        public int elmevelYear
        {
            get { return _year; }
            // Clamps rather than rejects, e.g. 1500 becomes 1450. The day is then re-checked,
            // because the same month can be shorter in the new year.
            set
            {
                if (value < MinYear)
                    _year = MinYear;
                else if (value > MaxYear)
                    _year = MaxYear;
                else
                    _year = value;
                elmevelDay = elmevelDay; // Validate current day
                if (_flgRefreshUI == true)
                    this.Invalidate();
            }
        }
        [Category("ElmevelProperties")]
        public int elmevelMonth
        {
            get { return _month; }
            set
            {
                // Out-of-range values are clamped, so 0 becomes 1 and 13 becomes 12. The day is
                // then re-clamped, e.g. day 31 becomes 30 when moving to month 7.
                if (value < 1)
                    _month = 1;
                else if (value > 12)
                    _month = 12;
                else
                    _month = value;
                elmevelDay = elmevelDay; // Validate current day
                if (_flgRefreshUI == true)
                    this.Invalidate();
            }
        }
        [Category("ElmevelProperties")]
        public int elmevelDay
        {
            get { return _day; }
            set
            {
                // Clamps into 1..MaxDay for the current year and month, so it must be set after
                // them to be checked against the right month.
                if (value < 1)
                    _day = 1;
                else if (value > MaxDay)
                    _day = MaxDay;
                else
                    _day = value;
                if (_flgRefreshUI == true)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Applies year, then month, then day with repaint suppressed, so the day is checked
        /// against the final month. From the default date, (1400, 12, 31) sets year 1400 and month
        /// 12 while day 4 stays valid, then MaxDay cuts day 31 to 29 or 30 depending on the year.
        /// </summary>
        public void elmevelSetDate(int inYear, int inMonth, int inDay)
        {
            _flgRefreshUI = false;
            elmevelYear = inYear;
            elmevelMonth = inMonth;
            elmevelDay = inDay;
            _flgRefreshUI = true;
            this.Invalidate();
        }

        #endregion


        #endregion

        #region " Internal Private Methods "

        /// <summary>
        /// Length of the current month; it changes with both _year and _month.
        /// </summary>
        private int MaxDay
        {
            get
            {
                return _ps.GetDaysInMonth(_year, _month);
            }
        }

        /// <summary>
        /// Range that elmevelYear clamps to and that Up/Down wraps around.
        /// </summary>
        private const int MinYear = 1300;
        private const int MaxYear = 1450;

        /// <summary>
        /// Allows one popup at a time, because frmCalendar is cleared only in frm_FormClosed. The
        /// form is placed under the button and moved above it when its bottom would pass the
        /// primary screen's working area.
        /// </summary>
        private void cmdCalendar_Click(object sender, EventArgs e)
        {
            if (frmCalendar != null)
                return;

            frmCalendar = new frmDatePicker();
            frmCalendar.elmevelDate = this.elmevelDate;
            frmCalendar.FormClosed += new FormClosedEventHandler(frm_FormClosed);

            // Converted to screen coordinates because the popup is a top-level form.
            Rectangle Rct = this.RectangleToScreen((sender as Button).DisplayRectangle);
            frmCalendar.Left = Rct.Left;
            frmCalendar.Top = Rct.Top + Rct.Height;
            if (frmCalendar.Top + frmCalendar.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                // Moves up by its own height plus the button's height, so it sits above the button
                // instead of below it.
                frmCalendar.Top -= frmCalendar.Height + (sender as Button).Height;
            }
            // Shown modeless; the result is handled in frm_FormClosed, not here.
            frmCalendar.Show(this);
        }

        /// <summary>
        /// Copies the date back only on OK, through elmevelDate so it is parsed and clamped, and
        /// reads it before the form is disposed. Clearing frmCalendar lets the button open a new
        /// popup, and Select returns focus to this control.
        /// </summary>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmCalendar.DialogResult == DialogResult.OK)
            {
                this.elmevelDate = frmCalendar.elmevelDate;
            }
            this.Select();
            frmCalendar.Dispose();
            frmCalendar = null;
        }

        /// <summary>
        /// Performs the key's action here and returns true so the key counts as input instead of
        /// moving focus; unused keys fall through to the base decision. Left walks Day→Month→Year
        /// and stops at Year; Right walks back and stops at Day. Saving the previous part makes the
        /// next digit start a fresh number.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                    if (_selectedItem != SelectedItems.Year)
                    {
                        _oldSelectedItem = _selectedItem;
                        _selectedItem--;
                    }
                    break;
                case Keys.Right:
                    if (_selectedItem != SelectedItems.Day)
                    {
                        _oldSelectedItem = _selectedItem;
                        _selectedItem++;
                    }
                    break;
                case Keys.Up:
                    doUpDownKey(Keys.Up);
                    break;
                case Keys.Down:
                    doUpDownKey(Keys.Down);
                    break;
                default:
                    if (doDigitKey(keyData) == false)
                        return base.IsInputKey(keyData);
                    break;
            }
            // Selection moves change no property and doDigitKey suppresses repaint, so this one
            // Invalidate covers every handled key.
            this.Invalidate();
            return true;
        }

        /// <summary>
        /// Turns a key into a digit by its enum name: D0–D9 and NumPad0–NumPad9 give 0–9. It
        /// returns false, so IsInputKey can defer to the base class, for one-character names, for
        /// names whose remainder does not parse (such as Delete or a name with a modifier suffix)
        /// and for names without D or NumPad.
        /// </summary>
        private bool doDigitKey(Keys keyData)
        {
            string keyname = keyData.ToString();
            int val;
            if (keyname.Length < 2)
                return false;

            val = -1;
            if (keyname.IndexOf("NumPad") > -1)
            {
                if (int.TryParse(keyname.Replace("NumPad", ""), out val) == false)
                    return false;
            }

            if (keyname.IndexOf("D") > -1)
            {
                if (int.TryParse(keyname.Replace("D", ""), out val) == false)
                    return false;
            }

            if (val == -1)
                return false;

            // Repaint is suppressed while the field is rebuilt; IsInputKey invalidates afterwards.
            _flgRefreshUI = false;
            switch (_selectedItem)
            {
                case SelectedItems.Day:
                    if (_oldSelectedItem != _selectedItem)
                        this.elmevelDay = val;
                    else
                    {
                        // Digits append while they fit: 1 then 5 gives 15, and a further 7 would
                        // make 157, over MaxDay, so the entry restarts at 7. A lone 0 is clamped
                        // to 1 by the setter.
                        _day = (_day * 10) + val;
                        if (_day > MaxDay)
                            _day = val;
                        this.elmevelDay = _day; // to validate
                    }
                    break;
                case SelectedItems.Month:
                    if (_oldSelectedItem != _selectedItem)
                        this.elmevelMonth = val;
                    else
                    {
                        // Same scheme for months: 1 then 2 gives 12, and a third digit 3 gives
                        // 123, over 12, so the entry restarts at 3.
                        _month = (_month * 10) + val;
                        if (_month > 12)
                            _month = val;
                        this.elmevelMonth = _month;
                    }
                    break;
                case SelectedItems.Year:
                    // The typed digits are kept apart from the clamped year, so "1403" reaches
                    // 1403 on its fourth digit.
                    if (_oldSelectedItem != _selectedItem)
                        _typedYear = val;
                    else
                    {
                        _typedYear = (_typedYear * 10) + val;
                        // A fifth digit, e.g. 14035, passes MaxYear and restarts at 5, which the
                        // setter shows as MinYear. This reset also keeps _typedYear from growing
                        // without bound.
                        if (_typedYear > MaxYear)
                            _typedYear = val;
                    }
                    this.elmevelYear = _typedYear;
                    break;
            }
            // Marks the part as being typed into, so the next digit appends. With no part selected
            // nothing changes, but true is still returned.
            _oldSelectedItem = _selectedItem;
            _flgRefreshUI = true;
            return true;
        }

        /// <summary>
        /// Steps the highlighted part by one and wraps at its limits: day 1↔MaxDay, month 1↔12,
        /// year MinYear↔MaxYear. Month and year go through their setters, so the day is re-clamped,
        /// e.g. day 31 of month 6 becomes 30 when Up moves to month 7. Does nothing when no part is
        /// selected.
        /// </summary>
        private void doUpDownKey(Keys inKey)
        {
            switch (_selectedItem)
            {
                case SelectedItems.Day:
                    if (inKey == Keys.Up)
                    {
                        if (elmevelDay < MaxDay) elmevelDay += 1;
                        else elmevelDay = 1;
                    }
                    else
                    {
                        if (elmevelDay > 1) elmevelDay -= 1;
                        else elmevelDay = MaxDay;
                    }
                    break;
                case SelectedItems.Month:
                    if (inKey == Keys.Up)
                    {
                        if (elmevelMonth < 12) elmevelMonth += 1;
                        else elmevelMonth = 1;
                    }
                    else
                    {
                        if (elmevelMonth > 1) elmevelMonth -= 1;
                        else elmevelMonth = 12;
                    }
                    break;
                case SelectedItems.Year:
                    if (inKey == Keys.Up)
                    {
                        if (elmevelYear < MaxYear) elmevelYear += 1;
                        else elmevelYear = MinYear;
                    }
                    else
                    {
                        if (elmevelYear > MinYear) elmevelYear -= 1;
                        else elmevelYear = MaxYear;
                    }
                    break;
            }
        }

        /// <summary>
        /// _oldSelectedItem is None at start and after Leave, so the first digit typed starts a
        /// fresh day.
        /// </summary>
        private void ElmevelDatePicker_Enter(object sender, EventArgs e)
        {
            _selectedItem = SelectedItems.Day;
            this.Invalidate();
        }

        /// <summary>
        /// Clearing both removes the highlight and makes typing after return start a new number.
        /// </summary>
        private void ElmevelDatePicker_Leave(object sender, EventArgs e)
        {
            _selectedItem = SelectedItems.None;
            _oldSelectedItem = SelectedItems.None;
            this.Invalidate();
        }

        #region " Drawing "

        /// <summary>
        /// Lays the parts out from the right edge inward (day, separator, month, separator, year),
        /// sizing each in widths of the digit 2 and centring the text vertically. In a control 141
        /// pixels wide with an 8-pixel digit, day spans x 119–135, month 95–111 and year 55–87. The
        /// three part rectangles are stored for MouseDown, so hit-testing follows the last paint.
        /// </summary>
        private void ElmevelDatePicker_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (this.Enabled)
                g.FillRectangle(_normalBrush, this.ClientRectangle);
            else
                g.FillRectangle(_disabledBrush, this.ClientRectangle);

            SizeF TwoSize = g.MeasureString("2", this.Font);
            float txtTop = ((this.Height - TwoSize.Height) / 2f);
            Rectangle rect;

            //  Start Right
            rect = new Rectangle(this.ClientRectangle.Width - 6, 3, 0, this.ClientRectangle.Height - 6);

            // Day
            rect.Width = (int)(TwoSize.Width * 2);
            rect.Offset(-rect.Width, 0);
            drawFromRight(_day.ToString(), g, rect, txtTop, _selectedItem == SelectedItems.Day);
            _dayrect = rect;

            // / Separator
            rect.Width = (int)(TwoSize.Width);
            rect.Offset(-rect.Width, 0);
            drawFromRight("/", g, rect, txtTop, false);

            // Month
            rect.Width = (int)(TwoSize.Width * 2);
            rect.Offset(-rect.Width, 0);
            drawFromRight(_month.ToString(), g, rect, txtTop, _selectedItem == SelectedItems.Month);
            _monthrect = rect;

            // / Separator
            rect.Width = (int)(TwoSize.Width);
            rect.Offset(-rect.Width, 0);
            drawFromRight("/", g, rect, txtTop, false);

            // Year
            rect.Width = (int)(TwoSize.Width * 4);
            rect.Offset(-rect.Width, 0);
            drawFromRight(_year.ToString(), g, rect, txtTop, _selectedItem == SelectedItems.Year);
            _yearrect = rect;

            ControlPaint.DrawVisualStyleBorder(g, this.ClientRectangle);
        }

        /// <summary>
        /// Right-aligns the text one pixel beyond its measured width from inRect.Right, so a
        /// one-digit value hugs the right of its slot. Only a selected part has its slot filled
        /// with the highlight.
        /// </summary>
        private void drawFromRight(string inText, Graphics g, Rectangle inRect, float inTextTop, bool isSelected)
        {
            int TextWidth = (int)(g.MeasureString(inText, this.Font).Width) + 1;
            if (isSelected == true)
            {
                g.FillRectangle(_selectedBrush, inRect);
                g.DrawString(inText, this.Font, _selectedBrushText, inRect.Right - TextWidth, inTextTop);
            }
            else
            {
                if (this.Enabled == true)
                    g.DrawString(inText, this.Font, _normalBrushText, inRect.Right - TextWidth, inTextTop);
                else
                    g.DrawString(inText, this.Font, _disabledBrushText, inRect.Right - TextWidth, inTextTop);
            }
        }

        #endregion

        #region " Mouse"

        private Rectangle _dayrect;
        private Rectangle _monthrect;
        private Rectangle _yearrect;
        private frmDatePicker frmCalendar;

        /// <summary>
        /// Keeps BackColor in step with the Window/Control brushes the paint handler uses for the
        /// enabled and disabled states.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Enabled == true)
                this.BackColor = SystemColors.Window;
            else
                this.BackColor = SystemColors.Control;

            base.OnEnabledChanged(e);
        }


        /// <summary>
        /// Hit-tests against rectangles from the last paint, and a click anywhere left of the year
        /// slot also selects the year. Clicks on separators or margins keep the current part.
        /// _oldSelectedItem is untouched, so clicking a different part starts a new number, while
        /// clicking the same part lets typing continue.
        /// </summary>
        private void ElmevelDatePicker_MouseDown(object sender, MouseEventArgs e)
        {
            if (_dayrect.Contains(e.Location))
                _selectedItem = SelectedItems.Day;
            else if (_monthrect.Contains(e.Location))
                _selectedItem = SelectedItems.Month;
            else if (_yearrect.Contains(e.Location) || _yearrect.X > e.Location.X)
                _selectedItem = SelectedItems.Year;
            this.Invalidate();
        }

        #endregion

        #region " Component Designer generated code "

        /// <summary>
        /// Releases designer components, then the base control, which disposes child controls such
        /// as the calendar button.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the paint, focus and mouse handlers the rest of the control relies on; without
        /// them nothing is drawn and focus changes do not move the highlight.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ElmevelDatePicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "ElmevelDatePicker";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 0, 2);
            this.Size = new System.Drawing.Size(141, 25);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ElmevelDatePicker_Paint);
            this.Enter += new System.EventHandler(this.ElmevelDatePicker_Enter);
            this.Leave += new System.EventHandler(this.ElmevelDatePicker_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ElmevelDatePicker_MouseDown);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
