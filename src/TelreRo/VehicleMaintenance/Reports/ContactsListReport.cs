namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Vendor Contacts: each contact with the vendor's company, phone and email.
    /// </summary>
    public class ContactsListReport : TelreRoReport
    {
        public ContactsListReport() : base("Vendor Contacts")
        {
            this.AddColumn("Last Name", "LASTNAME", 110);
            this.AddColumn("First Name", "FIRSTNAME", 110);
            this.AddColumn("Company", "COMPANYNAME", 160);
            this.AddColumn("Phone", "PHONE", 110);
            this.AddColumn("Email", "EMAIL", 160);
        }
    }
}
