using System.Windows.Forms;

namespace DorneLix.View
{
    /// <summary>
    /// A small window with one line telling what is being done.
    /// </summary>
    public class frmProgressDialog : frmElmevel_MasterForm
    {
        public Label lblComment = new Label();

        public frmProgressDialog()
        {
            this.ClientSize = new System.Drawing.Size(360, 60);
            this.ControlBox = false;
            lblComment.Dock = DockStyle.Fill;
            lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(lblComment);
        }
    }
}
