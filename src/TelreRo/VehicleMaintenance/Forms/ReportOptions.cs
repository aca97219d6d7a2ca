using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleMaintenance.Forms
{
    /// <summary>
    /// Edits the header and footer text a report prints, kept in its REPORTS row.
    /// </summary>
    public partial class ReportOptions : UserControl
    {
        private Common.BLL.Reports reports;
        private DataRow reportRow;

        public ReportOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the header and footer text of the named report; with no such report there is
        /// nothing to edit.
        /// </summary>
        public void LoadData(string reportName)
        {
            this.reports = new Common.BLL.Reports(TelreRoDatabase.ConnectionString);
            this.reportRow = this.reports.LoadReport(reportName);
            this.labelReportName.Text = reportName;
            this.textBoxHeader.Text = Convert.ToString(this.reportRow?["REPORTHEADER"]);
            this.textBoxFooter.Text = Convert.ToString(this.reportRow?["REPORTFOOTER"]);
            this.Enabled = this.reportRow != null;
        }

        /// <summary>
        /// Stores the edited text in the report's REPORTS row.
        /// </summary>
        public void SaveData()
        {
            if (this.reportRow != null)
            {
                this.reportRow["REPORTHEADER"] = this.textBoxHeader.Text;
                this.reportRow["REPORTFOOTER"] = this.textBoxFooter.Text;
                this.reports.Save();
            }
        }
    }
}
