namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Service Schedules: each vehicle's scheduled services with the last and next dates.
    /// </summary>
    public class ScheduledServiceReport : TelreRoReport
    {
        public ScheduledServiceReport() : this("Service Schedules")
        {
        }

        protected ScheduledServiceReport(string reportName) : base(reportName)
        {
            this.GroupBy("VEHICLENUMBER");
            this.AddColumn("Service", "SERVICENAME", 300);
            this.AddColumn("Last Service", "LASTSERVICEDATE", 170, "{0:d}");
            this.AddColumn("Next Due", "NextDueDate", 170, "{0:d}");
        }
    }
}
