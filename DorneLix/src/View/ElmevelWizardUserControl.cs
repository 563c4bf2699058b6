/*
 * A container control that serves as one page of a linked wizard. NextPage and BackPage point to
 * the neighbouring pages, and two events let the host attach page-specific load and process work,
 * which it triggers through ElmevelDoLoad and ElmevelDoProcess.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneLix.View
{
    /// <summary>
    /// This designer lets child controls be dropped onto the page at design time.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class ElmevelWizardUserControl : UserControl
    {
        [Category("ElmevelProperties")]
        public ElmevelWizardUserControl NextPage { get; set; }
        [Category("ElmevelProperties")]
        public ElmevelWizardUserControl BackPage { get; set; }


        [Category("ElmevelEvents")]
        public event EventHandler ElmevelLoadFunction;
        [Category("ElmevelEvents")]
        public event EventHandler ElmevelProcessFunction;

        public ElmevelWizardUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing when there are no subscribers; the event args are null, so handlers cannot
        /// read e.
        /// </summary>
        public void ElmevelDoLoad()
        {
            if (ElmevelLoadFunction != null)
            {
                ElmevelLoadFunction(this, null);
            }
        }
        public void ElmevelDoProcess()
        {
            if (ElmevelProcessFunction != null)
            {
                ElmevelProcessFunction(this, null);
            }
        }

        System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "ElmevelWizardUserControl";
            this.Size = new System.Drawing.Size(295, 108);


            this.ResumeLayout(false);

        }
        #endregion


    }
}
