/*
 * Builds a summary-only report: rows are grouped by state and fuel type, with group headers and
 * detail lines hidden, so each group prints a single footer line with its state, fuel type, total
 * volume and total cost.
 */
using DevExpress.XtraReports.UI;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Fuel Log Summary by State/Province: the volume and cost bought per state and fuel type.
    /// </summary>
    public class FuelLogSummaryByStateAndType : TelreRoReport
    {
        public FuelLogSummaryByStateAndType() : base("Fuel Log Summary by State/Province")
        {
            this.GroupBy("STATE", "FUELTYPE");
            this.GroupHeader.Visible = false;
            this.Detail.Visible = false;
            // A null summary function prints the group's own field value; the sums below run per
            // group because the band is a group footer.
            this.AddTotal(this.GroupFooter, this.AddColumn("State/Province", "STATE", 150), null);
            this.AddTotal(this.GroupFooter, this.AddColumn("Fuel Type", "FUELTYPE", 150), null);
            this.AddTotal(this.GroupFooter, this.AddColumn("Volume", "VOLUME", 120, "{0:n2}"), SummaryFunc.Sum);
            this.AddTotal(this.GroupFooter, this.AddColumn("Cost", "COST", 120, "{0:n2}"), SummaryFunc.Sum);
        }
    }
}
