namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Personnel List: the active personnel with their phone and email.
    /// </summary>
    public class PersonnelListReport : TelreRoReport
    {
        public PersonnelListReport() : base("Personnel List")
        {
            this.AddColumn("Last Name", "LASTNAME", 150);
            this.AddColumn("First Name", "FIRSTNAME", 150);
            this.AddColumn("Phone", "PHONE", 150);
            this.AddColumn("Email", "EMAIL", 200);
        }
    }
}
