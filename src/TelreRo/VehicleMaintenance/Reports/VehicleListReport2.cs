/*
 * Lists vehicles one per detail line. A subclass that passes a group field gets the rows grouped
 * by that field and a Count line in each group footer, while the public constructor passes null
 * for a flat list.
 */
using DevExpress.XtraReports.UI;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Vehicle List: one line per vehicle; grouped, with a count per group.
    /// </summary>
    public class VehicleListReport2 : TelreRoReport
    {
        public VehicleListReport2() : this("Vehicle List", null)
        {
        }

        protected VehicleListReport2(string reportName, string groupField) : base(reportName)
        {
            if (groupField != null)
            {
                this.GroupBy(groupField);
            }
            XRLabel number = this.AddColumn("Number", "VEHICLENUMBER", 100);
            this.AddColumn("Year", "MODELYEAR", 60);
            this.AddColumn("Make", "MAKE", 110);
            this.AddColumn("Model", "MODEL", 110);
            this.AddColumn("Plate", "LICENSEPLATE", 100);
            this.AddColumn("Driver", "DRIVERNAME", 170);
            // This test must match the one above, because only GroupBy creates GroupFooter and it
            // stays null otherwise.
            if (groupField != null)
            {
                this.AddTotal(this.GroupFooter, number, SummaryFunc.Count, "Count: {0}");
            }
        }
    }
}
