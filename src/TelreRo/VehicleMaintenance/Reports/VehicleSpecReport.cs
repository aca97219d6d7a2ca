/*
 * Groups rows by VEHICLENUMBER, so each vehicle's number heads its group. The vehicle's make,
 * model, year, VIN, plate, type, department and driver are listed beneath it, with no totals.
 */
namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Vehicle Information: the details of each vehicle under its number.
    /// </summary>
    public class VehicleSpecReport : TelreRoReport
    {
        public VehicleSpecReport() : base("Vehicle Information")
        {
            this.GroupBy("VEHICLENUMBER");
            // The eight column widths add up to 750.
            this.AddColumn("Make", "MAKE", 80);
            this.AddColumn("Model", "MODEL", 80);
            this.AddColumn("Year", "MODELYEAR", 50);
            this.AddColumn("VIN", "VIN", 150);
            this.AddColumn("Plate", "LICENSEPLATE", 80);
            this.AddColumn("Type", "VEHICLETYPE", 80);
            this.AddColumn("Department", "DEPARTMENT", 100);
            this.AddColumn("Driver", "DRIVERNAME", 130);
        }
    }
}
