using System;
using System.Linq;
using System.Windows.Forms;
using BrireLor;
using Xunit;

namespace DorneLix.Tests
{
    public class BrireLorTests
    {
        /// <summary>
        /// Presses keys as the window system hands them to the pickers.
        /// </summary>
        class DatePicker : ElmevelDatePicker
        {
            /// <summary>
            /// Only IsInputKey is called and its result dropped, so the pickers must act on a key
            /// inside IsInputKey for these tests to pass.
            /// </summary>
            public void press(params Keys[] inKeys) { foreach (Keys key in inKeys) IsInputKey(key); }
        }

        class TimePicker : ElmevelTimePicker
        {
            public void press(params Keys[] inKeys) { foreach (Keys key in inKeys) IsInputKey(key); }
        }

        [Fact]
        public void TheCalendarPopUpSetsThePickedDay()
        {
            using (Form form = new Form())
            {
                var picker = new ElmevelDatePicker { elmevelDate = "1403/12/29" };
                form.Controls.Add(picker);
                form.Show();
                // The button with empty text opens the calendar, which must be the only one open.
                Ui.Click(picker, "");
                frmDatePicker calendar = Application.OpenForms.OfType<frmDatePicker>().Single();
                Assert.Equal("1403/12/29", calendar.elmevelDate);
                // The calendar opens on month 12 of 1403; after "<" and "15" the picker holds
                // 1404/01/15, so "<" steps one month forward into the next year.
                Ui.Click(calendar, "<");
                Ui.Click(calendar, "15");
                // Lets the calendar's close and the picker's update go through before the checks.
                Application.DoEvents();
                Assert.Equal("1404/01/15", picker.elmevelDate);
                Assert.Empty(Application.OpenForms.OfType<frmDatePicker>());
            }
        }

        [Fact]
        public void DatePickerClampsAndWrapsAround()
        {
            // Each part is clamped: year 1299 to 1300, month 13 to 12, day 40 to 30.
            var picker = new DatePicker { elmevelDate = "1299/13/40" };
            Assert.Equal("1300/12/30", picker.elmevelDate);
            picker.elmevelSetDate(1403, 1, 31);
            // Day 31 does not exist in month 12 of 1404, so it is cut to 29.
            picker.elmevelYear = 1404;
            picker.elmevelMonth = 12;
            Assert.Equal("1404/12/29", picker.elmevelDate);

            // Focus starts on the day, so Up wraps 29 to 01; Left then moves to the month and the
            // year.
            Ui.Raise(picker, "OnEnter", EventArgs.Empty);
            picker.press(Keys.Up);
            Assert.Equal("1404/12/01", picker.elmevelDate);
            picker.press(Keys.Left, Keys.Up, Keys.Left, Keys.Down);
            Assert.Equal("1403/01/01", picker.elmevelDate);
            // 1450 is the top year, so Up wraps it to 1300 and Down wraps 1300 back to 1450.
            picker.elmevelYear = 1450;
            picker.press(Keys.Up);
            Assert.Equal("1300/01/01", picker.elmevelDate);
            picker.press(Keys.Down, Keys.Right, Keys.Right, Keys.Down);
            Assert.Equal("1450/01/31", picker.elmevelDate);
            // Typing digits on the year field replaces it: 1, 4, 0, 3 give 1403.
            picker.press(Keys.Left, Keys.Left, Keys.D1, Keys.D4, Keys.D0, Keys.D3);
            Assert.Equal("1403/01/31", picker.elmevelDate);
        }

        [Fact]
        public void TimePickerClampsAndWrapsAround()
        {
            // 25:75 is clamped to the 23 hours allowed here and 59 minutes.
            var picker = new TimePicker { elmevelMaxHours = 23, elmevelTime = "25:75" };
            // At its default size the up and down buttons sit stacked at the left edge.
            Assert.Equal(new[] { 16, 16, 2, 11 }, new[] { picker.Controls[0].Width, picker.Controls[1].Width, picker.Controls[0].Top, picker.Controls[1].Top });
            Assert.Equal("23:59", picker.elmevelTime);
            Ui.Raise(picker, "OnEnter", EventArgs.Empty);
            // Focus starts on the minutes: Up wraps 59 to 00; on the hours Up wraps 23 to 00.
            picker.press(Keys.Up);
            Assert.Equal("23:00", picker.elmevelTime);
            picker.press(Keys.Left, Keys.Up);
            Assert.Equal("00:00", picker.elmevelTime);
            picker.press(Keys.Down, Keys.Right, Keys.Down);
            Assert.Equal("23:59", picker.elmevelTime);
        }

        [Fact]
        public void MessageBoxShowsItsDetailAndIcon()
        {
            bool detailShown = false, iconShown = false;
            // The handler runs inside show's modal loop; Button2 is NO in a YES_NO box.
            using (new WhenShown<frmElmevelMessageDialog>(dialog =>
            {
                Ui.Raise(dialog.pnlDetail, "OnClick", EventArgs.Empty);
                detailShown = dialog.lblDetail.Text == "the detail";
                iconShown = dialog.picIcon.Image != null;
                dialog.Button2.PerformClick();
            }))
                Assert.Equal(ElmevelMessageBoxPro.result.NO, ElmevelMessageBoxPro.show("message", "title", "the detail",
                    ElmevelMessageBoxPro.buttonType.YES_NO, ElmevelMessageBoxPro.iconType.WARNING));
            Assert.True(detailShown && iconShown);
        }

        [Fact]
        public void MessageBoxResultForEachButtonAndEscape()
        {
            // Each call opens a new three-button box and answers it with inAnswer.
            Func<Action<frmElmevelMessageDialog>, ElmevelMessageBoxPro.result> answer = inAnswer =>
            {
                using (new WhenShown<frmElmevelMessageDialog>(inAnswer))
                    return ElmevelMessageBoxPro.show("message", "title", null, "one", "two", "three", ElmevelMessageBoxPro.iconType.NONE);
            };
            Assert.Equal(ElmevelMessageBoxPro.result.BUTTON1, answer(dialog => dialog.Button1.PerformClick()));
            Assert.Equal(ElmevelMessageBoxPro.result.BUTTON2, answer(dialog => dialog.Button2.PerformClick()));
            Assert.Equal(ElmevelMessageBoxPro.result.BUTTON3, answer(dialog => dialog.Button3.PerformClick()));
            // Character 27 is Escape, which gives CANCEL rather than any button's result.
            Assert.Equal(ElmevelMessageBoxPro.result.CANCEL, answer(dialog => Ui.Raise(dialog, "OnKeyPress", new KeyPressEventArgs((char)27))));
            // A box with only a message still has a first button, and pressing it gives NONE.
            using (Messages.Answer())
                Assert.Equal(ElmevelMessageBoxPro.result.NONE, ElmevelMessageBoxPro.show("closed"));
        }
    }
}
