/*
 * A user control that edits one titled parameter: a group box whose caption is the title, a text
 * box for the item name, and two check boxes for tax and insurance. The four properties read and
 * write the child controls directly, so the control keeps no state of its own, and a value set
 * before the form shows is what the child controls display.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrireLor
{
    /// <summary>
    /// One titled parameter: its name and whether tax and insurance apply to it.
    /// </summary>
    public class ElmevelCustomInput02 : UserControl
    {
        private readonly GroupBox grpTitle = new GroupBox();
        private readonly TextBox txtItemName = new TextBox();
        private readonly CheckBox chkTax = new CheckBox();
        private readonly CheckBox chkInsurance = new CheckBox();

        public ElmevelCustomInput02()
        {
            this.Size = new Size(278, 71);
            grpTitle.Dock = DockStyle.Fill;
            this.Controls.Add(grpTitle);
            txtItemName.SetBounds(8, 20, 140, 24);
            // The group box fills the control and the text box stretches with it, while both check
            // boxes stay pinned to the right edge; at the starting width of 278 the insurance box
            // ends at 218 + 54 = 272.
            txtItemName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chkTax.Text = "مالیات";
            chkTax.SetBounds(152, 20, 64, 24);
            chkTax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkInsurance.Text = "بیمه";
            chkInsurance.SetBounds(218, 20, 54, 24);
            chkInsurance.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            grpTitle.Controls.AddRange(new Control[] { txtItemName, chkTax, chkInsurance });
        }

        [Category("ElmevelProperties")]
        public string title
        {
            get { return grpTitle.Text; }
            set { grpTitle.Text = value; }
        }

        [Category("ElmevelProperties")]
        public string itemName
        {
            get { return txtItemName.Text; }
            set { txtItemName.Text = value; }
        }

        [Category("ElmevelProperties")]
        public bool tax
        {
            get { return chkTax.Checked; }
            set { chkTax.Checked = value; }
        }

        [Category("ElmevelProperties")]
        public bool insurance
        {
            get { return chkInsurance.Checked; }
            set { chkInsurance.Checked = value; }
        }
    }
}
