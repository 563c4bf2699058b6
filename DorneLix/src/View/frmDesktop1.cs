using System;
using System.Windows.Forms;
using DorneLix.Core;
using DorneLix.Reports;
using LanlaNor.Entities;

namespace DorneLix.View
{
    /// <summary>
    /// The main window: the employees list, and a menu entry for each task.
    /// </summary>
    public class frmDesktop1 : Form
    {
        private readonly ListView lstEmployees = new ListView();

        public frmDesktop1()
        {
            this.Text = Make.CompanyName;
            this.RightToLeft = RightToLeft.Yes;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.StartPosition = FormStartPosition.CenterScreen;

            lstEmployees.Dock = DockStyle.Fill;
            lstEmployees.View = System.Windows.Forms.View.Details;
            lstEmployees.FullRowSelect = true;
            lstEmployees.Columns.Add("شماره کارت", 100);
            lstEmployees.Columns.Add("شماره پرسنلی", 110);
            lstEmployees.Columns.Add("نام", 160);
            lstEmployees.Columns.Add("نام خانوادگی", 200);

            MenuStrip menu = new MenuStrip();
            menu.Items.Add("خواندن فایل کارکرد", null, (sender, e) =>
            {
                // An empty OpenThisFile makes the import form ask for the file itself.
                showDialog(new frmReadFromElmevelWorkingTime { OpenThisFile = "" });
                // The list is reloaded after the import closes, whatever its result, because the
                // import can replace stored employees.
                fillEmployees();
            });
            menu.Items.Add("ضرایب کارکنان", null, (sender, e) => showDialog(new frmZarayeb()));
            menu.Items.Add("پارامترهای کارگزینی", null, (sender, e) => showDialog(new frmKargoziniParameter()));
            menu.Items.Add("پارامترهای کسر و اضافه", null, (sender, e) => showDialog(new frmKasrEzafeParameter()));
            menu.Items.Add("فیش حقوقی", null, (sender, e) =>
            {
                using (frmReports report = new frmReports())
                {
                    report.Owner = this;
                    report.Show(new ElmevelPayslipReport());
                }
            });
            // The Fill list is added before the menu, so the menu takes the top edge and the list
            // fills the rest.
            this.Controls.Add(lstEmployees);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
            fillEmployees();
        }

        private void showDialog(Form inForm)
        {
            // The form is disposed once its dialog closes, so each menu click must pass a new
            // instance.
            using (inForm)
                inForm.ShowDialog(this);
        }

        private void fillEmployees()
        {
            // Cleared first so that reloading never doubles the rows.
            lstEmployees.Items.Clear();
            foreach (ElmevelEmployee employee in ElmevelEmployeeManager.employees)
                lstEmployees.Items.Add(new ListViewItem(new[] { employee.cardNo.ToString(), employee.employeeNo.ToString(), employee.name, employee.family }));
        }
    }
}
