namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Parts List (grouped by vehicle): the parts kept for each vehicle.
    /// </summary>
    public class PartsListByVehicleReport : TelreRoReport
    {
        public PartsListByVehicleReport() : base("Parts List (grouped by vehicle)")
        {
            this.GroupBy("VEHICLEDESCRIPTION");
            this.AddColumn("Part", "PARTNAME", 300);
            this.AddColumn("Number", "PARTNUMBER", 200);
            this.AddColumn("Qty", "QUANTITY", 100);
        }
    }
}
