namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Vehicles by Type: the vehicle list grouped by vehicle type.
    /// </summary>
    public class VehicleListReportProByType : VehicleListReport2
    {
        public VehicleListReportProByType() : base("Vehicles by Type", "VEHICLETYPE")
        {
        }
    }
}
