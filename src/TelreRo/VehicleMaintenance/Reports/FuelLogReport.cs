/*
 * Lists each vehicle's fill-ups as detail lines sorted by FILLUPDATE within the vehicle group, and
 * adds a group footer that sums distance, volume and cost for each vehicle.
 */
using DevExpress.XtraReports.UI;
using TelreRo.VehicleMaintenance.BusinessLogic;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Fuel Log Details: each vehicle's fill-ups by date with their efficiency, and its totals.
    /// </summary>
    public class FuelLogReport : TelreRoReport
    {
        public FuelLogReport() : base("Fuel Log Details")
        {
            this.GroupBy("VEHICLENUMBER");
            this.Detail.SortFields.Add(new GroupField("FILLUPDATE"));
            XRLabel date = this.AddColumn("Date", "FILLUPDATE", 90, "{0:d}");
            this.AddColumn("Driver", "DRIVERNAME", 140);
            XRLabel distance = this.AddColumn("Distance", "ODOMETERCHANGE", 90, "{0:n1}");
            XRLabel volume = this.AddColumn("Volume", "VOLUME", 80, "{0:n2}");
            XRLabel cost = this.AddColumn("Cost", "COST", 80, "{0:n2}");
            // The efficiency heading takes its distance unit from FuelEfficiencyCalculator when
            // the report is built; FUELEFFICIENCY is printed per row but never totalled.
            this.AddColumn(FuelEfficiencyCalculator.DistanceUnit.Description + "/Vol", "FUELEFFICIENCY", 120, "{0:n2}");

            // The Total caption uses the Date column's position, because that column has no total
            // of its own.
            this.GroupFooter.Controls.Add(new XRLabel { Text = "Total", LeftF = date.LeftF, WidthF = date.WidthF });
            this.AddTotal(this.GroupFooter, distance, SummaryFunc.Sum);
            this.AddTotal(this.GroupFooter, volume, SummaryFunc.Sum);
            this.AddTotal(this.GroupFooter, cost, SummaryFunc.Sum);
        }
    }
}
