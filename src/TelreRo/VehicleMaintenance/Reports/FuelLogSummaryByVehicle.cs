/*
 * Builds a fuel summary with one line per group. The public constructor groups by vehicle, and the
 * protected one lets a subclass choose another group field and heading. The detail and group
 * header are hidden, so each group footer shows the group value, the summed distance, volume and
 * cost, and an efficiency worked out from those sums.
 */
using DevExpress.XtraReports.UI;
using TelreRo.VehicleMaintenance.BusinessLogic;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Fuel Log Summary by Vehicle: one line per vehicle with its distance, volume and cost, and
    /// the efficiency of those totals.
    /// </summary>
    public class FuelLogSummaryByVehicle : TelreRoReport
    {
        public FuelLogSummaryByVehicle() : this("Fuel Log Summary by Vehicle", "VEHICLENUMBER", "Vehicle")
        {
        }

        protected FuelLogSummaryByVehicle(string reportName, string groupField, string groupHeading) : base(reportName)
        {
            this.GroupBy(groupField);
            this.GroupHeader.Visible = false;
            this.Detail.Visible = false;
            this.AddTotal(this.GroupFooter, this.AddColumn(groupHeading, groupField, 170), null);
            this.AddTotal(this.GroupFooter, this.AddColumn("Distance", "ODOMETERCHANGE", 110, "{0:n1}"), SummaryFunc.Sum);
            this.AddTotal(this.GroupFooter, this.AddColumn("Volume", "VOLUME", 110, "{0:n2}"), SummaryFunc.Sum);
            this.AddTotal(this.GroupFooter, this.AddColumn("Cost", "COST", 110, "{0:n2}"), SummaryFunc.Sum);
            XRLabel efficiency = this.AddColumn(FuelEfficiencyCalculator.DistanceUnit.Description + "/Vol", "FUELEFFICIENCY", 150, "{0:n2}");
            // The efficiency is Calculate applied to the group's summed distance (totals[0]) and
            // summed volume (totals[1]), in the order the two row functions are passed; it is not
            // an average of the rows' FUELEFFICIENCY values.
            this.AddCustomTotal(this.GroupFooter, efficiency, totals => FuelEfficiencyCalculator.Calculate(totals[0], totals[1]),
                () => this.CurrentValue("ODOMETERCHANGE"), () => this.CurrentValue("VOLUME"));
        }
    }
}
