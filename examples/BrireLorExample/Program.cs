using System;
using System.Windows.Forms;
using BrireLor;

// BrireLor's controls on one form: the date picker (its button opens the calendar pop-up), the
// time picker, and a button that opens the message box with a detail. The chosen values and the
// message box's answer are shown in the form's title.
static class Program
{
    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "BrireLor", Width = 360, Height = 180 };
        ElmevelDatePicker datePicker = new ElmevelDatePicker { Left = 12, Top = 12 };
        datePicker.elmevelDate = "1403/12/29";
        ElmevelTimePicker timePicker = new ElmevelTimePicker { Left = 170, Top = 14, Width = 90, Height = 24 };
        timePicker.elmevelTime = "08:30";
        Button button = new Button { Text = "پیام", Left = 12, Top = 60, Width = 100 };
        button.Click += (sender, e) =>
        {
            ElmevelMessageBoxPro.result answer = ElmevelMessageBoxPro.show("ذخیره شود؟", "BrireLor",
                "date " + datePicker.elmevelDate + ", time " + timePicker.elmevelTime,
                ElmevelMessageBoxPro.buttonType.YES_NO, ElmevelMessageBoxPro.iconType.QUESTION);
            form.Text = string.Format("{0} {1} {2}", datePicker.elmevelDate, timePicker.elmevelTime, answer);
        };
        form.Controls.AddRange(new Control[] { datePicker, timePicker, button });
        Application.Run(form);
    }
}
