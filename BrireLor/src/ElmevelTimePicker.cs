/*
 * Implements an hour:minute editor that is drawn entirely in Paint and driven by keyboard and
 * mouse. The hour and minute live in _hour and _minute, and every change goes through the clamping
 * property setters. Those setters repaint and raise ElmevelChanged unless _flgRefreshUI has been
 * cleared for a batched update. Paint lays out the minute, colon and hour from the right edge and
 * stores the hour and minute rectangles that MouseDown uses to pick the selected field. Keys
 * arrive through IsInputKey, which moves the selection or hands off to doUpDownKey and doDigitKey,
 * and the two arrow buttons repeat doUpDownKey while held.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrireLor
{
    public class ElmevelTimePicker : UserControl
    {
        /// <summary>
        /// Which field keys and buttons act on; the numeric values matter because Left and Right
        /// step the selection by adding or subtracting 1.
        /// </summary>
        private enum SelectedItems
        {
            None = 0,
            Hour = 1,
            Minute = 2
        }
        #region private_members
        Container components = null;
        /// <summary>
        /// When false, the hour and minute setters only store the clamped value, so callers can
        /// change both and then repaint and raise ElmevelChanged once.
        /// </summary>
        bool _flgRefreshUI = true;
        Brush _selectedBrush = SystemBrushes.Highlight;
        Brush _normalBrush = SystemBrushes.Window;
        Brush _disabledBrush = SystemBrushes.Control;
        Brush _normalBrushText = SystemBrushes.WindowText;
        Brush _disabledBrushText = SystemBrushes.GrayText;
        Brush _selectedBrushText = SystemBrushes.HighlightText;
        int _hour = 0;
        int _minute = 0;
        SelectedItems _selectedItem = SelectedItems.None;
        /// <summary>
        /// When this equals _selectedItem, a digit was already typed into the current field, so the
        /// next digit appends instead of replacing.
        /// </summary>
        SelectedItems _oldSelectedItem = SelectedItems.None;
        /// <summary>
        /// Set by each paint and read by mouse hit-testing, so they reflect the last drawn layout.
        /// </summary>
        private Rectangle _hourrect;
        private Rectangle _minuterect;
        myButton btnUp;
        myButton btnDown;
        #endregion

        public ElmevelTimePicker()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            // 23 gives an hour range of 0..23.
            elmevelMaxHours = 23;
            btnUp = new myButton();
            btnUp.Image = Properties.Resources.up;
            // The buttons react only to press and release; the release ends the repeat loop that
            // the press started.
            btnUp.MouseDown += new MouseEventHandler(btnUp_MouseDown);
            btnUp.MouseUp += new MouseEventHandler(btns_MouseUp);
            this.Controls.Add(btnUp);

            btnDown = new myButton();
            btnDown.Width = btnUp.Width;
            btnDown.Image = Properties.Resources.down;
            btnDown.MouseDown += new MouseEventHandler(btnDown_MouseDown);
            btnDown.MouseUp += new MouseEventHandler(btns_MouseUp);
            this.Controls.Add(btnDown);
            // Lays the buttons out for the size set in InitializeComponent.
            ElmevelTimePicker_Resize(this, EventArgs.Empty);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ElmevelTimePicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ElmevelTimePicker";
            this.Size = new System.Drawing.Size(76, 20);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ElmevelTimePicker_Paint);
            this.Enter += new System.EventHandler(this.ElmevelTimePicker_Enter);
            this.Leave += new System.EventHandler(this.ElmevelTimePicker_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ElmevelTimePicker_MouseDown);
            this.Resize += new System.EventHandler(this.ElmevelTimePicker_Resize);
            this.ResumeLayout(false);

        }
        #endregion
        #region event declartion
        [Category("ElmevelProperties")]
        public event EventHandler ElmevelChanged;
        #endregion
        #region public_properties
        private int _maxHours;
        /// <summary>
        /// Upper bound for the hour. Changing it does not re-clamp the current hour; the new bound
        /// applies on the next set or step.
        /// </summary>
        [Category("ElmevelProperties")]
        public int elmevelMaxHours
        {
            get { return _maxHours; }
            set { _maxHours = value; }
        }

        [Category("ElmevelProperties")]
        public string elmevelTime
        {
            get
            {
                // Always two digits per field, e.g. hour 7 and minute 5 give "07:05".
                return string.Format("{0:D2}:{1:D2}", elmevelHour, elmevelMinute);
            }
            set
            {
                // Unparsable parts become 0 because TryParse leaves 0 on failure, and a missing
                // minute stays 0. elmevelSetTime then clamps, so "25:70" with the default maximum
                // gives 23:59 and "7" gives 07:00.
                string[] parts = value.Split(':');
                int hour = 0;
                int minute = 0;
                int.TryParse(parts[0], out hour);
                if (parts.Length > 1)
                    int.TryParse(parts[1], out minute);
                elmevelSetTime(hour, minute);
            }
        }


        [Category("ElmevelProperties")]
        public int elmevelHour
        {
            get { return _hour; }
            // Clamped to 0..elmevelMaxHours. Outside elmevelSetTime and digit entry, every set
            // repaints and raises ElmevelChanged.
            set
            {
                if (value < 0)
                    _hour = 0;
                else if (value > elmevelMaxHours)
                    _hour = elmevelMaxHours;
                else
                    _hour = value;

                if (_flgRefreshUI)
                {
                    this.Invalidate();
                    OnElmevelChangedEvent();
                }
            }
        }
        [Category("ElmevelProperties")]
        public int elmevelMinute
        {
            get { return _minute; }
            set
            {
                // Clamped to 0..59 rather than wrapped; wrapping happens only in doUpDownKey.
                if (value < 0)
                    _minute = 0;
                else if (value > 59)
                    _minute = 59;
                else
                    _minute = value;

                if (_flgRefreshUI)
                {
                    this.Invalidate();
                    OnElmevelChangedEvent();
                }
            }
        }

        #endregion
        #region Public_Methods
        public void elmevelSetTime(int inHour, int inMinute)
        {
            // Clearing the flag stops both setters from repainting and raising the event, so
            // listeners see one ElmevelChanged after both values are in place, never one with a
            // new hour and the old minute.
            _flgRefreshUI = false;
            elmevelHour = inHour;
            elmevelMinute = inMinute;
            _flgRefreshUI = true;
            this.Invalidate();
            OnElmevelChangedEvent();
        }

        #endregion
        #region Events
        void OnElmevelChangedEvent()
        {
            // Handlers receive null as EventArgs and read the new value from the properties.
            if (ElmevelChanged != null)
                ElmevelChanged(this, null);
        }
        void btns_MouseUp(object sender, MouseEventArgs e)
        {
            flagMouseDown = false;
        }
        void btnDown_MouseDown(object sender, MouseEventArgs e)
        {
            // When the picker was not focused, focusing raises Enter, which selects the minute
            // field so the repeat has a field to step.
            if (!this.Focused)
                this.Focus();

            flagMouseDown = true;
            int waiting = 250;
            // The first repeat waits 250 ms and later ones 100 ms. DoEvents keeps the control
            // painting and lets the button's MouseUp run and clear flagMouseDown; without it the
            // loop would never end.
            while (flagMouseDown)
            {
                doUpDownKey(Keys.Down);
                System.Windows.Forms.Application.DoEvents();
                if (flagMouseDown)
                    System.Threading.Thread.Sleep(waiting);
                else
                    break;

                System.Windows.Forms.Application.DoEvents();
                waiting = 100;
            }
        }

        void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.Focused)
                this.Focus();

            // Same repeat loop as btnDown_MouseDown, stepping upward.
            flagMouseDown = true;
            int waiting = 250;
            while (flagMouseDown)
            {
                doUpDownKey(Keys.Up);
                System.Windows.Forms.Application.DoEvents();
                if (flagMouseDown)
                    System.Threading.Thread.Sleep(waiting);
                else
                    break;

                System.Windows.Forms.Application.DoEvents();
                waiting = 100;
            }
        }

        /// <summary>
        /// Navigation and editing happen here rather than in a key handler. Returning true makes
        /// the control receive arrows and digits instead of the form using them to move focus.
        /// Unrecognised keys fall through to the base decision with no repaint.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                    // Left from Minute selects Hour and Right from Hour selects Minute; at the
                    // edge the key does nothing. Recording the old field makes the next digit
                    // replace the value.
                    if (_selectedItem != SelectedItems.Hour)
                    {
                        _oldSelectedItem = _selectedItem;
                        _selectedItem -= 1;
                    }
                    break;
                case Keys.Right:
                    if (_selectedItem != SelectedItems.Minute)
                    {
                        _oldSelectedItem = _selectedItem;
                        _selectedItem += 1;
                    }
                    break;
                case Keys.Up:
                    doUpDownKey(Keys.Up);
                    break;
                case Keys.Down:
                    doUpDownKey(Keys.Down);
                    break;
                default:
                    if (!doDigitKey(keyData))
                        return base.IsInputKey(keyData);
                    break;
            }
            Invalidate();
            return true;
        }
        /// <summary>
        /// Returns true for a top-row or numpad digit. Key names that carry modifiers, such as "D5,
        /// Shift", fail to parse and return false.
        /// </summary>
        bool doDigitKey(Keys keyData)
        {
            string keyname = keyData.ToString();
            // Names of one character, such as letter keys, are never digits.
            if (keyname.Length < 2)
                return false;

            int val = -1;
            if (keyname.IndexOf("NumPad") > -1)
                if (!int.TryParse(keyname.Replace("NumPad", ""), out val))
                    return false;
            if (keyname.IndexOf("D") > -1)
                if (!int.TryParse(keyname.Replace("D", ""), out val))
                    return false;

            if (val == -1)
                return false;

            // The setters run silently here; IsInputKey repaints after this returns, and the event
            // is raised once at the end.
            _flgRefreshUI = false;
            switch (_selectedItem)
            {
                case SelectedItems.Minute:
                    // The first digit after moving into the field replaces the value, and later
                    // digits append. An append that would exceed 59 restarts from the new digit: 4
                    // then 5 gives 45, then 7 makes 457, so the value becomes 7.
                    if (_oldSelectedItem != _selectedItem)
                        elmevelMinute = val;
                    else
                    {
                        _minute = _minute * 10 + val;
                        if (_minute > 59)
                            _minute = val;
                        elmevelMinute = _minute;
                    }
                    break;
                case SelectedItems.Hour:
                    // Same rule against elmevelMaxHours: with 23, typing 1 then 2 gives 12, then 5
                    // makes 125, so the value becomes 5.
                    if (_oldSelectedItem != _selectedItem)
                        elmevelHour = val;
                    else
                    {
                        _hour = _hour * 10 + val;
                        if (_hour > elmevelMaxHours)
                            _hour = val;
                        elmevelHour = _hour;
                    }
                    break;
            }

            // Marks the field as typed into so the next digit appends.
            _oldSelectedItem = _selectedItem;

            _flgRefreshUI = true;
            OnElmevelChangedEvent();
            return true;
        }
        /// <summary>
        /// Both fields wrap: minute 59 up gives 0, hour 0 down gives elmevelMaxHours.
        /// </summary>
        void doUpDownKey(Keys inKey)
        {
            // With no field selected the step does nothing. Each step goes through the setters, so
            // it repaints and raises ElmevelChanged.
            switch (_selectedItem)
            {
                case SelectedItems.Minute:
                    if (inKey == Keys.Up)
                    {
                        if (elmevelMinute < 59)
                            elmevelMinute += 1;
                        else
                            elmevelMinute = 0;
                    }
                    else
                    {
                        if (elmevelMinute > 0)
                            elmevelMinute -= 1;
                        else
                            elmevelMinute = 59;
                    }
                    break;
                case SelectedItems.Hour:
                    if (inKey == Keys.Up)
                    {
                        if (elmevelHour < elmevelMaxHours)
                            elmevelHour += 1;
                        else
                            elmevelHour = 0;
                    }
                    else
                    {
                        if (elmevelHour > 0)
                            elmevelHour -= 1;
                        else
                            elmevelHour = elmevelMaxHours;
                    }
                    break;
            }
        }
        #endregion
        #region custom controls event

        private void ElmevelTimePicker_MouseDown(object sender, MouseEventArgs e)
        {
            // Any click left of the hour rectangle also selects the hour. Clicks on the colon or
            // right of the minutes leave the selection unchanged.
            if (_minuterect.Contains(e.Location))
                _selectedItem = SelectedItems.Minute;
            else
                if (_hourrect.Contains(e.Location) || _hourrect.X > e.Location.X)
                    _selectedItem = SelectedItems.Hour;
            this.Invalidate();
        }

        private void drawFromRight(string inText, Graphics g, Rectangle inRect, float inTextTop, bool isSelected)
        {
            // Text is right-aligned by starting it textWidth before the rectangle's right edge;
            // the extra pixel keeps it off that edge.
            int textWidth = (int)g.MeasureString(inText, this.Font).Width + 1;
            if (isSelected)
            {
                // Only a selected field gets a fill, because the caller has already painted the
                // background.
                g.FillRectangle(_selectedBrush, inRect);
                g.DrawString(inText, this.Font, _selectedBrushText, inRect.Right - textWidth, inTextTop);
            }
            else
                if (this.Enabled)
                    g.DrawString(inText, this.Font, _normalBrushText, inRect.Right - textWidth, inTextTop);
                else
                    g.DrawString(inText, this.Font, _disabledBrushText, inRect.Right - textWidth, inTextTop);
        }
        private void ElmevelTimePicker_Paint(object sender, PaintEventArgs e)
        {


            Graphics g = e.Graphics;


            if (this.Enabled)
                g.FillRectangle(_normalBrush, this.ClientRectangle);
            else
                g.FillRectangle(_disabledBrush, this.ClientRectangle);


            // One digit's measured width sizes every slot.
            SizeF size = g.MeasureString("2", this.Font);
            float twoDigitTextTop = (this.Height - size.Height) / 2;

            // Slots are laid right to left, starting 6 pixels inside the right edge with a 3-pixel
            // top inset. With width 76 and a digit 8 wide, the minutes span 54..70, the colon
            // 46..54 and the hours 30..46.
            Rectangle rect = new Rectangle(this.ClientRectangle.Width - 6, 3, 0, this.ClientRectangle.Height - 6);
            rect.Width = (int)(size.Width * 2);
            rect.Offset(-rect.Width, 0);
            // Values are drawn unpadded, so 5 shows as "5" even though elmevelTime returns "05".
            drawFromRight(_minute.ToString(), g, rect, twoDigitTextTop, _selectedItem == SelectedItems.Minute);

            // Saved for MouseDown hit-testing.
            _minuterect = rect;

            rect.Width = (int)size.Width;
            rect.Offset(-rect.Width, 0);
            drawFromRight(":", g, rect, twoDigitTextTop, false);

            rect.Width = (int)(size.Width * 2);
            rect.Offset(-rect.Width, 0);
            drawFromRight(_hour.ToString(), g, rect, twoDigitTextTop, _selectedItem == SelectedItems.Hour);

            _hourrect = rect;

            ControlPaint.DrawVisualStyleBorder(g, this.ClientRectangle);
        }

        private void ElmevelTimePicker_Enter(object sender, EventArgs e)
        {
            // Entering always starts on minutes; the old item stays None, so the first digit
            // replaces the value.
            _selectedItem = SelectedItems.Minute;
            this.Invalidate();
        }

        private void ElmevelTimePicker_Leave(object sender, EventArgs e)
        {
            // Clearing both removes the highlight and makes the first digit after re-entry replace
            // the value.
            _selectedItem = SelectedItems.None;
            _oldSelectedItem = SelectedItems.None;
            this.Invalidate();
        }
        private void ElmevelTimePicker_Resize(object sender, EventArgs e)
        {
            // Resize fires from InitializeComponent when Size is set, before the buttons exist;
            // the constructor lays them out once they do.
            if (btnUp != null)
            {
                // The buttons stack at the left edge, each half the client height minus 1; a
                // height of 20 gives 9-pixel buttons at tops 2 and 11.
                btnUp.Width = 16;
                btnUp.Left = 2;
                btnUp.Height = (this.ClientRectangle.Height / 2) - 1;
                btnUp.Top = 2;

                btnDown.Width = btnUp.Width;
                btnDown.Left = btnUp.Left;
                btnDown.Height = btnUp.Height;
                btnDown.Top = btnUp.Top + btnUp.Height;
            }
        }

        /// <summary>
        /// Set on a button press and cleared on its release; the repeat loops poll it between
        /// steps.
        /// </summary>
        bool flagMouseDown = false;
        #endregion

        class myButton : Button
        {
            public myButton()
            {
                // Not selectable and out of the tab order, so clicking an arrow does not take
                // focus or keyboard input away from the picker.
                this.SetStyle(ControlStyles.Selectable, false);
                this.TabStop = false;
                this.FlatStyle = FlatStyle.Flat;
                this.FlatAppearance.BorderSize = 1;
                this.FlatAppearance.BorderColor = SystemColors.ControlDark;
                this.FlatAppearance.MouseOverBackColor = Color.LightBlue;
                this.FlatAppearance.MouseDownBackColor = Color.LightSteelBlue;
            }
        }
    }
}
