/*
 * Prints one footer line per vehicle, with the detail and group header hidden, and splits each
 * vehicle's summed ODOMETERCHANGE into a business and a personal column by each row's ISBUSINESS
 * flag.
 */
using System;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Vehicle Usage Summary: per vehicle, the distance driven on business and for personal use.
    /// </summary>
    public class FuelLogBusinessPersonalSummary : TelreRoReport
    {
        public FuelLogBusinessPersonalSummary() : base("Vehicle Usage Summary")
        {
            this.GroupBy("VEHICLENUMBER");
            this.GroupHeader.Visible = false;
            this.Detail.Visible = false;
            this.AddTotal(this.GroupFooter, this.AddColumn("Vehicle", "VEHICLENUMBER", 250), null);
            // Each row adds its distance to only one of the two totals: rows of 10 and 3 with
            // ISBUSINESS 1 and a row of 5 without it show Business 13.0 and Personal 5.0.
            this.AddCustomTotal(this.GroupFooter, this.AddColumn("Business", "ODOMETERCHANGE", 200, "{0:n1}"), totals => totals[0],
                () => this.IsBusiness ? this.CurrentValue("ODOMETERCHANGE") : 0);
            this.AddCustomTotal(this.GroupFooter, this.AddColumn("Personal", "ODOMETERCHANGE", 200, "{0:n1}"), totals => totals[0],
                () => this.IsBusiness ? 0 : this.CurrentValue("ODOMETERCHANGE"));
        }

        private bool IsBusiness
        {
            get { return Convert.ToInt32(this.GetCurrentColumnValue("ISBUSINESS")) == 1; }
        }
    }
}
