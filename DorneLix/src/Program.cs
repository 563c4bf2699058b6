/*
 * Starts the application: it starts the logger, records the startup folder in the registry, and
 * stops unless the catalyzer check passes, offering frmActive once. It then switches input to a
 * Persian layout if one is installed, prepares Current and the database, shows frmLogin, and runs
 * frmDesktop1 only after a successful login. The logger is ended both after the desktop closes and
 * after a cancelled login.
 */
using System;
using System.Windows.Forms;
using DorneLix.View;
using DorneLix.Model;
using DorneLix.Core;

namespace DorneLix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ElmevelLoggerCore.Start();
            try
            {
                // Any failure writing the startup folder, such as missing rights on
                // HKEY_LOCAL_MACHINE, is ignored so start-up continues.
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\ELMEVEL_Softwares\ElmevelCompany\ElmevelSalary", "Path", Application.StartupPath);
            }
            catch { }

            catalyzer.dataToBool();
            if (!catalyzer.Check)
            {
                using (frmActive f = new frmActive())
                {
                    f.ShowDialog();
                }
            }
            if (!catalyzer.Check) return;
            string layoutName = "";
            bool noPersianLayout = true;
            // The loop does not break, so when several layouts match, the last one listed becomes
            // current.
            foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
            {
                layoutName = language.LayoutName.ToLower();
                if (layoutName.Equals("farsi") || layoutName.Equals("fa") || layoutName.Equals("persian"))
                {
                    InputLanguage.CurrentInputLanguage = language;
                    noPersianLayout = false;
                }
            }
            if (noPersianLayout)
            {
                MessageBox.Show("زبان فارسی در سیستم شما نصب نشده است\n برای استفاده از این نرم افزار باید زبان فارسی در سیستم شما نصب باشد" ,"هشدار" ,MessageBoxButtons.OK ,MessageBoxIcon.Warning);
            }
            Current.initialize();
            ElmevelDatabase.alterDatabase();
            {
                frmLogin f = new frmLogin();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    f.Dispose();
                    ElmevelEmployeeManager.refresh();
                    Application.Run(new frmDesktop1());
                }
                ElmevelLoggerCore.End();
            }
        }
    }
}
