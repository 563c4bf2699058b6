/*
 * Fills a local report with every stored payslip: it lists all headers, then reads each header's
 * lines into one combined list, raising a progress step with the employee's name before each read.
 * Any failed read throws with the DAO's message before the report is touched, so its path and data
 * sources stay as they were.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DorneLix.Entity;
using DorneLix.Model;
using Microsoft.Reporting.WinForms;

namespace DorneLix.Reports
{
    /// <summary>
    /// The payslips: every stored salary record (DorneLixMain) and its lines (DorneLixDetail),
    /// one progress step per record.
    /// </summary>
    public class ElmevelPayslipReport : ElmevelReportsInterface
    {
        public event EventHandler<ElmevelProgressEventArgs> ElmevelProgress;

        public void set(LocalReport inReport)
        {
            List<DorneLixMain> mains;
            if (!LDaoSalaryMain.list(out mains))
                throw new Exception(LDaoSalaryMain.errorMessage);
            List<DorneLixDetail> details = new List<DorneLixDetail>();
            for (int i = 0; i < mains.Count; i++)
            {
                // The step index runs from 0 to Count - 1, so the last step reports Count - 1 of
                // Count.
                if (ElmevelProgress != null)
                    ElmevelProgress(this, new ElmevelProgressEventArgs(i, mains.Count, mains[i].mName + " " + mains[i].mFamily));
                List<DorneLixDetail> lines;
                if (!LDaoSalaryDetail.list(mains[i].mID, out lines))
                    throw new Exception(LDaoSalaryDetail.errorMessage);
                details.AddRange(lines);
            }
            inReport.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Payslip.rdlc");
            inReport.DataSources.Clear();
            // The names given here must match the dataset names inside Payslip.rdlc.
            inReport.DataSources.Add(new ReportDataSource("DorneLixMain", mains));
            inReport.DataSources.Add(new ReportDataSource("DorneLixDetail", details));
        }
    }
}
