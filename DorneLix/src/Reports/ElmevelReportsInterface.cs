using System;
using Microsoft.Reporting.WinForms;

namespace DorneLix.Reports
{
    /// <summary>
    /// A report frmReports shows: set fills the viewer's local report, raising ElmevelProgress as
    /// it goes.
    /// </summary>
    public interface ElmevelReportsInterface
    {
        event EventHandler<ElmevelProgressEventArgs> ElmevelProgress;

        void set(LocalReport inReport);
    }
}
