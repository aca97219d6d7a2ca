namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Vehicles by Department: the vehicle list grouped by department.
    /// </summary>
    public class VehicleListReportProByDepartment : VehicleListReport2
    {
        public VehicleListReportProByDepartment() : base("Vehicles by Department", "DEPARTMENT")
        {
        }
    }
}
