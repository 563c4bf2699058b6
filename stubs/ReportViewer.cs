// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which no package registry serves. It
// renders no report definition: RefreshReport shows the rows of each of the local report's data
// sources in a read-only grid, one under the other, so a person can read them. Only the members
// that DorneLix calls are here.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public enum ZoomMode
    {
        Percent,
        FullPage,
        PageWidth
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }

    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();
        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public bool ShowContextMenu { get; set; }

        public void RefreshReport()
        {
            Controls.Clear();
            int count = LocalReport.DataSources.Count;
            // Added in reverse, since each grid docks to the top of the ones added before it.
            for (int i = count - 1; i >= 0; i--)
            {
                DataGridView grid = new DataGridView();
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                grid.Dock = DockStyle.Top;
                grid.Height = ClientSize.Height / count;
                grid.DataSource = LocalReport.DataSources[i].Value;
                Controls.Add(grid);
            }
        }
    }
}
