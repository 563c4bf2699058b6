/*
 * Message dialog form whose controls are all built by InitializeComponent.
 */
using System.Windows.Forms;

namespace BrireLor
{
    public partial class frmElmevelMessageDialog : Form
    {
        public frmElmevelMessageDialog()
        {
            InitializeComponent();
        }
    }
}
