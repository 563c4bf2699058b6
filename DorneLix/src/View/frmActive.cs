using System;
using System.Windows.Forms;

namespace DorneLix.View
{
    /// <summary>
    /// Activation: shows this installation's request code and takes the activation code for it.
    /// </summary>
    public class frmActive : frmElmevel_MasterForm
    {
        private readonly TextBox txtRequestCode = new TextBox();
        private readonly TextBox txtActivationCode = new TextBox();

        public frmActive()
        {
            this.Text = "فعال سازی";
            this.ClientSize = new System.Drawing.Size(460, 150);
            Label lblRequest = new Label { Text = "کد درخواست", Left = 340, Top = 18, Width = 110 };
            txtRequestCode.SetBounds(12, 15, 320, 24);
            txtRequestCode.ReadOnly = true;
            // The request code is kept left to right so it reads in its own order whatever the
            // form's text direction is.
            txtRequestCode.RightToLeft = RightToLeft.No;
            txtRequestCode.Text = catalyzer.requestCode;
            Label lblActivation = new Label { Text = "کد فعال سازی", Left = 340, Top = 53, Width = 110 };
            txtActivationCode.SetBounds(12, 50, 320, 24);
            txtActivationCode.RightToLeft = RightToLeft.No;
            Button btnOk = new Button { Text = "فعال سازی", Left = 232, Top = 100, Width = 100, Height = 30 };
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button { Text = "خروج", Left = 12, Top = 100, Width = 100, Height = 30 };
            btnCancel.DialogResult = DialogResult.Cancel;
            // Esc cancels the dialog. There is no AcceptButton, so Enter does not run the
            // activation.
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblRequest, txtRequestCode, lblActivation, txtActivationCode, btnOk, btnCancel });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // saveActivationCode runs before Check is read, and it runs whether or not the code
            // turns out to be valid.
            catalyzer.saveActivationCode(txtActivationCode.Text);
            catalyzer.dataToBool();
            if (catalyzer.Check)
            {
                // Setting DialogResult closes the modal dialog with OK, so the caller only sees OK
                // after Check passes.
                this.DialogResult = DialogResult.OK;
                return;
            }
            // On a failed check the form stays open, so another code can be entered.
            dialog.show("کد فعال سازی برای این کد درخواست معتبر نیست", this.Text);
        }
    }
}
