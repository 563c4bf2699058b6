using System;
using System.Windows.Forms;
using DorneLix.Core;

namespace DorneLix.View
{
    /// <summary>
    /// Takes the operator's name, which stamps what is stored and the log.
    /// </summary>
    public class frmLogin : frmElmevel_MasterForm
    {
        private readonly TextBox txtUserName = new TextBox();

        public frmLogin()
        {
            this.Text = "ورود به " + Make.CompanyName;
            this.ClientSize = new System.Drawing.Size(360, 110);
            Label lblUserName = new Label { Text = "نام کاربر", Left = 260, Top = 18, Width = 90 };
            txtUserName.SetBounds(12, 15, 240, 24);
            Button btnOk = new Button { Text = "ورود", Left = 152, Top = 60, Width = 100, Height = 30 };
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button { Text = "انصراف", Left = 12, Top = 60, Width = 100, Height = 30 };
            btnCancel.DialogResult = DialogResult.Cancel;
            // Enter triggers the OK handler and Esc triggers cancel.
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblUserName, txtUserName, btnOk, btnCancel });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A name made only of spaces is rejected. Any accepted name is stored trimmed.
            if (txtUserName.Text.Trim().Length == 0)
            {
                dialog.show("نام کاربر را وارد کنید", this.Text);
                return;
            }
            // The name is set before the login entry is written, in keeping with the class note
            // that it stamps the log.
            Current.userName = txtUserName.Text.Trim();
            Current.log(this, "login");
            // Setting DialogResult closes the modal form with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
