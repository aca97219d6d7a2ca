/*
 * Lists each vendor's company, address, city, state, postal code and phone on ungrouped detail
 * lines. The columns are placed left to right in call order and are 650 wide in all.
 */
namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Vendor Addresses: each vendor's address and phone.
    /// </summary>
    public class VendorList : TelreRoReport
    {
        public VendorList() : base("Vendor Addresses")
        {
            this.AddColumn("Company", "COMPANYNAME", 150);
            this.AddColumn("Address", "ADDRESS", 150);
            this.AddColumn("City", "CITY", 100);
            this.AddColumn("State", "STATE", 50);
            this.AddColumn("Postal Code", "POSTALCODE", 80);
            this.AddColumn("Phone", "PHONE", 120);
        }
    }
}
