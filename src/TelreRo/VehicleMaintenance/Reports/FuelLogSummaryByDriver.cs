namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Fuel Log Summary by Driver: the fuel summary with one line per driver.
    /// </summary>
    public class FuelLogSummaryByDriver : FuelLogSummaryByVehicle
    {
        public FuelLogSummaryByDriver() : base("Fuel Log Summary by Driver", "DRIVERNAME", "Driver")
        {
        }
    }
}
