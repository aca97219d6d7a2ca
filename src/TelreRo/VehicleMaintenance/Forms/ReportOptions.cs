using System;
using System.Data;
using System.Linq;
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
            this.reports.Where.REPORTNAME.Value = reportName;
            this.reports.Query.Load();
            DataRow row = this.ReportRow;
            this.labelReportName.Text = reportName;
            this.textBoxHeader.Text = Convert.ToString(row?["REPORTHEADER"]);
            this.textBoxFooter.Text = Convert.ToString(row?["REPORTFOOTER"]);
            this.Enabled = row != null;
        }

        /// <summary>
        /// Stores the edited text in the report's REPORTS row.
        /// </summary>
        public void SaveData()
        {
            DataRow row = this.ReportRow;
            if (row != null)
            {
                row["REPORTHEADER"] = this.textBoxHeader.Text;
                row["REPORTFOOTER"] = this.textBoxFooter.Text;
                this.reports.Save();
            }
        }

        private DataRow ReportRow
        {
            get { return this.reports?.DefaultView.Table.Rows.Cast<DataRow>().FirstOrDefault(); }
        }
    }
}
