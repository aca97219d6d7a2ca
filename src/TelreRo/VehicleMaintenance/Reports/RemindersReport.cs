namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Service Reminders: the scheduled services that are due, by vehicle.
    /// </summary>
    public class RemindersReport : ScheduledServiceReport
    {
        public RemindersReport() : base("Service Reminders")
        {
        }
    }
}
