/*
 * A fixed tool window that shows one Persian calendar month as a seven-by-six grid of day buttons,
 * with the month label and arrow buttons on row 0 and the weekday initials on row 1. The selected
 * year, month and day live in three fields; elmevelDate writes and reads them as a year/month/day
 * text, and every change redraws the grid through fillDays. Columns are counted from the right
 * edge, so column 0, Saturday, is at the far right.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BrireLor
{
    /// <summary>
    /// Calendar pop-up of ElmevelDatePicker: one Persian month, weeks starting on Saturday.
    /// Clicking a day closes it with OK; Escape or its close box closes it with Cancel.
    /// </summary>
    public class frmDatePicker : Form
    {
        private const int CellWidth = 32;
        private const int CellHeight = 26;

        private readonly PersianCalendar _ps = new PersianCalendar();
        private readonly Label lblMonth = new Label();
        private readonly Button[] _dayButtons = new Button[42];
        /// <summary>
        /// Starting values, shown until elmevelDate is set.
        /// </summary>
        private int _year = 1359;
        private int _month = 3;
        private int _day = 4;

        public frmDatePicker()
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.Text = "تقویم";
            // Seven cells wide and eight high: the month row, the weekday row and six week rows.
            this.ClientSize = new Size(CellWidth * 7, CellHeight * 8);
            this.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) Close(); };

            // Later months to the left, as the month reads right to left.
            addButton("<", 0, 0, (sender, e) => moveMonth(1));
            addButton(">", 6, 0, (sender, e) => moveMonth(-1));
            lblMonth.SetBounds(CellWidth, 0, CellWidth * 5, CellHeight);
            lblMonth.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblMonth);

            string[] weekDays = { "ش", "ی", "د", "س", "چ", "پ", "ج" };
            for (int i = 0; i < 7; i++)
            {
                Label lblDay = new Label();
                lblDay.Text = weekDays[i];
                lblDay.TextAlign = ContentAlignment.MiddleCenter;
                lblDay.SetBounds(cellLeft(i), CellHeight, CellWidth, CellHeight);
                this.Controls.Add(lblDay);
            }
            for (int i = 0; i < _dayButtons.Length; i++)
                _dayButtons[i] = addButton("", i % 7, i / 7 + 2, dayButton_Click);
            fillDays();
        }

        public string elmevelDate
        {
            get { return string.Format("{0}/{1:D2}/{2:D2}", _year, _month, _day); }
            set
            {
                // Expects three numbers separated by '/'; fewer parts or a non-number throws, and
                // the values are not checked against the calendar.
                string[] parts = value.Split('/');
                _year = int.Parse(parts[0]);
                _month = int.Parse(parts[1]);
                _day = int.Parse(parts[2]);
                fillDays();
            }
        }

        private int cellLeft(int inColumn)
        {
            // Mirrors columns for right-to-left reading: with a client width of 224, column 0
            // starts at 192 and column 6 at 0.
            return this.ClientSize.Width - (inColumn + 1) * CellWidth;
        }

        private Button addButton(string inText, int inColumn, int inRow, EventHandler inClick)
        {
            Button button = new Button();
            button.Text = inText;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.SetBounds(cellLeft(inColumn), inRow * CellHeight, CellWidth, CellHeight);
            button.Click += inClick;
            this.Controls.Add(button);
            return button;
        }

        private void moveMonth(int inStep)
        {
            _month += inStep;
            if (_month > 12) { _month = 1; _year++; }
            if (_month < 1) { _month = 12; _year--; }
            // Clamps the kept day to the new month's length, so day 31 moving into a 30-day month
            // becomes 30.
            _day = Math.Min(_day, _ps.GetDaysInMonth(_year, _month));
            fillDays();
        }

        private void fillDays()
        {
            lblMonth.Text = string.Format("{0}/{1:D2}", _year, _month);
            // Saturday is the first column.
            int first = ((int)_ps.ToDateTime(_year, _month, 1, 0, 0, 0, 0).DayOfWeek + 1) % 7;
            int days = _ps.GetDaysInMonth(_year, _month);
            for (int i = 0; i < _dayButtons.Length; i++)
            {
                int day = i - first + 1;
                // Cells before the first day or after the last get numbers below 1 or above the
                // month's length and are hidden; with first = 3, button 3 shows day 1.
                _dayButtons[i].Visible = day >= 1 && day <= days;
                _dayButtons[i].Text = day.ToString();
                // The text is set even on hidden cells; only the cell whose number equals the kept
                // day is highlighted.
                _dayButtons[i].BackColor = day == _day ? SystemColors.Highlight : SystemColors.Window;
            }
        }

        private void dayButton_Click(object sender, EventArgs e)
        {
            // The day is read back from the clicked button's text, and only visible buttons, which
            // carry a day of this month, can be clicked.
            _day = int.Parse(((Button)sender).Text);
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
