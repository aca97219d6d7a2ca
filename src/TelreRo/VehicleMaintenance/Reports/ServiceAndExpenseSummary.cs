/*
 * Shows one line per vehicle, with the detail and group header hidden. Each line gives the
 * vehicle's record count over SERVICERECORDID and its summed cost, and a report footer gives the
 * count and cost over all vehicles.
 */
using DevExpress.XtraReports.UI;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Service and Expense Summary: per vehicle, the number of services and expenses and their
    /// cost, then the grand total.
    /// </summary>
    public class ServiceAndExpenseSummary : TelreRoReport
    {
        public ServiceAndExpenseSummary() : base("Service and Expense Summary")
        {
            this.GroupBy("VEHICLENUMBER");
            this.GroupHeader.Visible = false;
            this.Detail.Visible = false;
            XRLabel vehicle = this.AddColumn("Vehicle", "VEHICLENUMBER", 250);
            XRLabel records = this.AddColumn("Records", "SERVICERECORDID", 120);
            XRLabel cost = this.AddColumn("Cost", "COST", 150, "{0:n2}");
            this.AddTotal(this.GroupFooter, vehicle, null);
            this.AddTotal(this.GroupFooter, records, SummaryFunc.Count, "{0}");
            this.AddTotal(this.GroupFooter, cost, SummaryFunc.Sum);

            this.ReportFooter.Controls.Add(new XRLabel { Text = "Total", LeftF = vehicle.LeftF, WidthF = vehicle.WidthF });
            // Placed in the report footer, the count runs over the whole report, so a vehicle with
            // 3 records and another with 2 give a Total line of 5.
            this.AddTotal(this.ReportFooter, records, SummaryFunc.Count, "{0}");
            this.AddTotal(this.ReportFooter, cost, SummaryFunc.Sum);
        }
    }
}
