/*
 * Lists each vehicle's service and expense records sorted by COMPLETION_DATE within the vehicle
 * group. A cost total for each vehicle goes in the group footer, and a grand total goes in the
 * report footer.
 */
using DevExpress.XtraReports.UI;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Service and Expense Detail: each vehicle's services and expenses by date, its total and
    /// the grand total.
    /// </summary>
    public class ServiceAndExpenseDetail : TelreRoReport
    {
        public ServiceAndExpenseDetail() : base("Service and Expense Detail")
        {
            this.GroupBy("VEHICLENUMBER");
            this.Detail.SortFields.Add(new GroupField("COMPLETION_DATE"));
            XRLabel date = this.AddColumn("Date", "COMPLETION_DATE", 90, "{0:d}");
            this.AddColumn("Type", "RECORDTYPE", 80);
            this.AddColumn("Description", "DESCRIPTION", 210);
            this.AddColumn("Vendor", "VENDORNAME", 160);
            XRLabel cost = this.AddColumn("Cost", "COST", 110, "{0:n2}");

            this.GroupFooter.Controls.Add(new XRLabel { Text = "Total", LeftF = date.LeftF, WidthF = date.WidthF });
            this.AddTotal(this.GroupFooter, cost, SummaryFunc.Sum);
            this.ReportFooter.Controls.Add(new XRLabel { Text = "Grand Total", LeftF = date.LeftF, WidthF = 200 });
            // The same cost column is totalled twice: AddTotal runs the sum over the group in the
            // group footer and over the whole report in the report footer.
            this.AddTotal(this.ReportFooter, cost, SummaryFunc.Sum);
        }
    }
}
