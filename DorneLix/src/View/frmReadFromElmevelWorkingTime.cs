/*
 * Imports a working-time file into the local database and shows progress on the form. The Shown
 * event starts a one-shot timer, and its tick does all the work on the UI thread. The tick takes
 * the file path from OpenThisFile or a file dialog, reads the file into a list of working-time
 * records, then walks that list twice: first it replaces each record's employee, then it saves
 * that record's salary data. A read failure closes the form, while a per-record save failure only
 * shows a warning and the loop goes on.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DorneLix.Core;
using DorneLix.Entity;
using DorneLix.Model;
using LanlaNor.Entities;
using LanlaNor;
using BrireLor;

namespace DorneLix.View
{
    public partial class frmReadFromElmevelWorkingTime : frmElmevel_MasterForm
    {
        /// <summary>
        /// Only an empty string opens the file dialog; a null value skips it and is passed on as
        /// is.
        /// </summary>
        public String OpenThisFile { get; set; }
        /// <summary>
        /// One-shot timer that holds off the import until after the form is shown.
        /// </summary>
        private System.Windows.Forms.Timer showTimer = new System.Windows.Forms.Timer();

        public frmReadFromElmevelWorkingTime()
        {
            InitializeComponent();
            showTimer.Interval = 100;
            showTimer.Tick += new System.EventHandler(showTimer_Tick);
        }
        private void showTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick runs once, even though the dialogs below pump messages
            // while they are open.
            showTimer.Stop();
            // When this check fails, the form stays open and nothing is done.
            if (!catalyzer.Check)
                return;          
            if (OpenThisFile == "")
            {
                lblState.Text = "انتخاب فایل کارکرد";
                var openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.DefaultExt = "lwte";
                openFileDialog.Filter = "فایل اطلاعات کارکرد|*.lwte";
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    openFileDialog.Dispose();
                    // Cancelling closes the form without setting DialogResult.
                    Close();
                    return;
                }
                OpenThisFile = openFileDialog.FileName;
                openFileDialog.Dispose();
            }
            Current.log(this, "read WT file: " + OpenThisFile);
            System.Windows.Forms.Application.DoEvents();
            lblState.Text = "خواندن اطلاعات از فایل";
            elmevelProgressBar1.value = 5;
            this.Refresh();
            // Refresh and Sleep run on the UI thread, so the form repaints at each step but takes
            // no input until the import ends.
            System.Threading.Thread.Sleep(1000);
            BindingList<LanlaNor.Entities.ElmevelWorkingTime> allWorkingTimes;
            if (!ElmevelImportExport.ElmevelImportWorkingTime(OpenThisFile, ElmevelImportExport.ElmevelImportFromTypes.ElmevelWorkingTime, out allWorkingTimes))
            {
                Current.logError(this, "read WT file: " + OpenThisFile, new Exception(ElmevelImportExport.errorMessage));
                dialog.show("اشکال در خواندن اطلاعات کارکرد", "خواندن اطلاعات کارکرد", ElmevelImportExport.errorMessage,
                   ElmevelMessageBoxPro.buttonType.OK, ElmevelMessageBoxPro.iconType.ERROR);
                this.Close();
                return;
            }

            elmevelProgressBar1.value = 100;
            this.Refresh();
            System.Threading.Thread.Sleep(800);
            lblState.Text = "بررسی و ثبت کارکنان";
            elmevelProgressBar1.value = 0;
            // Maximum stays at the record count for the second loop too. An empty file gives
            // maximum 0, and both loops do nothing.
            elmevelProgressBar1.maximum = allWorkingTimes.Count;
            foreach (var wt in allWorkingTimes)
            {
                elmevelProgressBar1.value++;
                lblComment.Text = String.Format("{0} {1}", wt.name, wt.family);
                this.Refresh();
                var employee = new ElmevelEmployee(wt);
                // The result of the delete is ignored, so the insert follows whether or not a row
                // existed; a failed insert warns and moves on to the next record.
                ElmevelEmployee.delete(employee, Current.database);
                if (!ElmevelEmployee.insert(employee, Current.database, Current.dateUser))
                {
                    Current.logError(this, "save employee: " + OpenThisFile, new Exception(ElmevelEmployee.errorMessage));
                    dialog.show(String.Format("{0}\n{1} {2}", "اشکال در ثبت اطلاعات کارکنان", wt.name, wt.family),
                       "خواندن اطلاعات کارکرد", ElmevelEmployee.errorMessage, ElmevelMessageBoxPro.buttonType.OK,
                       ElmevelMessageBoxPro.iconType.WARNING);
                }
            }
            // Called once, after every employee has been replaced and before any salary data is
            // saved.
            ElmevelEmployeeManager.refresh();
            elmevelProgressBar1.value = elmevelProgressBar1.maximum;
            lblComment.Text = "";
            this.Refresh();
            System.Threading.Thread.Sleep(800);

            lblState.Text = "بررسی و ثبت اطلاعات کارکرد";
            elmevelProgressBar1.value = 0;
            this.Refresh();
            System.Threading.Thread.Sleep(1000);
            foreach (var wt in allWorkingTimes)
            {
                elmevelProgressBar1.value++;
                lblComment.Text = String.Format("{0} {1}", wt.name, wt.family);
                this.Refresh();
                // A failure names the person, month and year, and the loop goes on.
                if (!LanlaNorLocal.SaveSalaryMainData(wt))
                {
                    Current.logError(this, "save salary: " + OpenThisFile, new Exception(LanlaNorLocal.errorMessage));
                    dialog.show(String.Format("{0}\n{1} {2}\n{3} {4}", "اشکال در ثبت اطلاعات کارکنان", wt.name, wt.family,
                       catalyzer.getPersianMonthName(wt.month), wt.year), "خواندن اطلاعات کارکرد",
                       LanlaNorLocal.errorMessage, ElmevelMessageBoxPro.buttonType.OK, ElmevelMessageBoxPro.iconType.WARNING);
                }
            }
            elmevelProgressBar1.value = elmevelProgressBar1.maximum;
            lblComment.Text = "";
            this.Refresh();
            System.Threading.Thread.Sleep(800);
            // This message appears even if some records failed above, because those failures only
            // warned.
            dialog.show("اطلاعات کارکرد با موفقیت ثبت شد", "خواندن اطلاعات کارکرد", ElmevelMessageBoxPro.buttonType.OK, ElmevelMessageBoxPro.iconType.INFORMATION);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        private void frmReadFromElmevelWorkingTime_Shown(object sender, EventArgs e)
        {
            showTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (showTimer != null)
                {
                    showTimer.Dispose();
                    // Set to null so a second Dispose call skips the timer.
                    showTimer = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
