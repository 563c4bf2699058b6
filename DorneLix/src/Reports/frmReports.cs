/*
 * Displays a locally processed report in a modal form, with a progress bar showing while the
 * report's data is built. Show stores the report object, sets up the viewer and hides it, then
 * starts a one-shot timer and blocks in ShowDialog. The Load handler centres the progress bar and
 * a status label. When the timer fires inside the dialog's message loop, it hands the viewer's
 * LocalReport to the report's set method, and any progress events raised meanwhile advance the
 * bar. After that the bar is hidden and the viewer is refreshed and shown. Minimizing this form
 * also minimizes its owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
namespace DorneLix.Reports
{
    public class frmReports : Form
    {
        ReportViewer _rv;
        ElmevelReportsInterface _report;
        System.ComponentModel.IContainer components;
        ContextMenuStrip contextMenu;
        ToolStripMenuItem چاپToolStripMenuItem;
        ReportViewer reportViewer1;
        Timer tmrStart = new System.Windows.Forms.Timer();
        DorneLix.View.ElmevelProgressBar prgbar = new DorneLix.View.ElmevelProgressBar();
        Label lblComm = new Label();

        FormWindowState lastState = FormWindowState.Maximized;

        public frmReports()
        {
            InitializeComponent();
            tmrStart.Tick += new EventHandler(tmrStart_Tick);
            this.SizeChanged += new EventHandler(frmReports_SizeChanged);
        }

        /// <summary>
        /// Needs a non-null Owner; lastState is never set back once it becomes Minimized, so after
        /// the first minimize every later non-minimized size change maximizes the owner.
        /// </summary>
        void frmReports_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Owner.WindowState = FormWindowState.Minimized;
                lastState = FormWindowState.Minimized;
                return;
            }
            if (lastState == FormWindowState.Minimized)
            {
                this.Owner.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Local processing means the viewer renders from whatever the report object loads into
        /// LocalReport, not from a report server; the built-in menu is turned off in favour of the
        /// form's own context menu.
        /// </summary>
        private void initializeReport()
        {
            _rv = reportViewer1;
            _rv.Parent = this;
            _rv.Left = 0;
            _rv.Top = 0;
            _rv.ShowContextMenu = false;
            _rv.ZoomMode = ZoomMode.PageWidth;
            _rv.Dock = DockStyle.Fill;
            _rv.ContextMenuStrip = contextMenu;
            _rv.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            
        }
        public void Show(ElmevelReportsInterface inReport)
        {
            try
            {
                _report = inReport;
                initializeReport();
                // The viewer stays hidden so the progress bar and label behind it remain visible
                // until loading finishes.
                _rv.Hide();
                // The timer cannot tick until ShowDialog starts pumping messages, so loading
                // begins only after Load has placed the bar.
                tmrStart.Interval = 250;
                tmrStart.Start();

                // Each call to Show adds another handler to the same report object.
                inReport.ElmevelProgress += new EventHandler<ElmevelProgressEventArgs>(inReport_ElmevelProgress);


                this.ShowDialog();
              
            }
            catch (Exception ex)
            {
                MessageBox.Show("\t\tاشکال در ساخت گزارش\t\t\n\n" + ex.Message);
            }
        }


        /// <summary>
        /// Scales by 10 and steps one unit at a time with a repaint and a 30 ms pause, e.g. total 5
        /// and current 2 give maximum 50 and fill to 30; the bar never moves backwards.
        /// </summary>
        void inReport_ElmevelProgress(object sender, ElmevelProgressEventArgs e)
        {
            prgbar.maximum = e.totalValue * 10;
            lblComm.Text = "محاسبه اطلاعات " + e.comment;
            while (prgbar.value < (e.currentValue + 1) * 10)
            {
                prgbar.value++;
                Application.DoEvents();
                System.Threading.Thread.Sleep(30); 

            }
        }


        void tmrStart_Tick(object sender, EventArgs e)
        {
            
            tmrStart.Stop();
            try
            {
                _report.set(_rv.LocalReport);
            }
            catch (Exception ex)
            {
                // The tick runs inside ShowDialog's message loop, where Show's catch does not
                // reach, so the failure is shown here and the form closes.
                MessageBox.Show("\t\tاشکال در ساخت گزارش\t\t\n\n" + ex.Message);
                Close();
                return;
            }
            // Fills the bar completely whatever step the last progress event reached.
            prgbar.value = prgbar.maximum;
            System.Windows.Forms.Application.DoEvents();
            prgbar.Hide();
            _rv.RefreshReport();
            _rv.Show();
        }

        /// <summary>
        /// Positions come from the form's size at load time and are not recalculated on resize.
        /// </summary>
        private void frmReports_Load(object sender, EventArgs e)
        {
            prgbar.Width = 400;
            prgbar.Left = (this.Width - prgbar.Width) / 2;
            prgbar.Top = (this.Height - prgbar.Height) / 2;
            this.Controls.Add(prgbar);
            prgbar.Show();
            
            lblComm.Text = "درحال آماده سازی گزارش";
            lblComm.Top = prgbar.Top + prgbar.Height + 10;
            lblComm.Left = prgbar.Left;
            lblComm.Width = prgbar.Width;
            // Any exception while creating the font is ignored, and the label keeps its default
            // font.
            try
            {
                lblComm.Font = new Font("b nazanin", 13);
            }
            catch
            {
            }
            lblComm.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblComm);
            lblComm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.چاپToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();

            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.چاپToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(95, 26);

            this.چاپToolStripMenuItem.Name = "چاپToolStripMenuItem";
            this.چاپToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.چاپToolStripMenuItem.Text = "چاپ";

            this.reportViewer1.Location = new System.Drawing.Point(12, 12);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(649, 382);
            this.reportViewer1.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.reportViewer1);
            this.Name = "frmReports";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "فیش حقوقی";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmReports_Load);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
    /// <summary>
    /// The form's handler treats currentValue as a zero-based step out of totalValue.
    /// </summary>
    public class ElmevelProgressEventArgs:EventArgs
    {
        public int totalValue { get; set; }
        public int currentValue { get; set; }
        public string comment { get; set; }
        public ElmevelProgressEventArgs(int inCurrent, int inTotal, string inComment)
        {
            this.currentValue = inCurrent;
            this.totalValue = inTotal;
            this.comment = inComment;
        }
    }

}
