/*
 * A user control with a save button and a cancel button that pass their clicks on as the
 * ElmevelSave and ElmevelCancel events, with the control itself as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrireLor
{
    /// <summary>
    /// The save and cancel buttons at the foot of a form.
    /// </summary>
    public class ElmevelSaveCancel : UserControl
    {
        [Category("ElmevelEvents")]
        public event EventHandler ElmevelSave;
        [Category("ElmevelEvents")]
        public event EventHandler ElmevelCancel;

        public ElmevelSaveCancel()
        {
            Button btnSave = new Button();
            btnSave.Text = "ثبت";
            btnSave.SetBounds(118, 12, 100, 32);
            // A click does nothing when no handler is attached; the button's own EventArgs is
            // passed through unchanged.
            btnSave.Click += (sender, e) => { if (ElmevelSave != null) ElmevelSave(this, e); };
            Button btnCancel = new Button();
            btnCancel.Text = "انصراف";
            btnCancel.SetBounds(12, 12, 100, 32);
            btnCancel.Click += (sender, e) => { if (ElmevelCancel != null) ElmevelCancel(this, e); };
            this.Controls.Add(btnSave);
            this.Controls.Add(btnCancel);
        }
    }
}
