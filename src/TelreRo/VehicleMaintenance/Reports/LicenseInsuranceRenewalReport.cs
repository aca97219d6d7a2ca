namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// License and Insurance: each vehicle's renewal dates and the earliest of them.
    /// </summary>
    public class LicenseInsuranceRenewalReport : TelreRoReport
    {
        public LicenseInsuranceRenewalReport() : base("License and Insurance")
        {
            this.AddColumn("Vehicle", "VEHICLENUMBER", 120);
            this.AddColumn("Plate", "LICENSEPLATE", 110);
            this.AddColumn("License Renewal", "LICENSERENEWALDATE", 140, "{0:d}");
            this.AddColumn("Insurance Due", "INSURANCEDUEDATE", 140, "{0:d}");
            this.AddColumn("Earliest", "EARLIESTRENEWAL", 140, "{0:d}");
        }
    }
}
