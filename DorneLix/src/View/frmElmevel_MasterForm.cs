/*
 * Fixed, centered dialog base for the parameter forms: with KeyPreview on, releasing Escape
 * anywhere returns DialogResult.Cancel and closes the form.
 */
using System.Windows.Forms;

namespace DorneLix.View
{
    public partial class frmElmevel_MasterForm : Form
    {
        public frmElmevel_MasterForm()
        {
            InitializeComponent();
        }

        private void frmElmevel_MasterForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
