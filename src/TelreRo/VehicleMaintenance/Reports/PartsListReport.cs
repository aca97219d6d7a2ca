using DevExpress.XtraReports.UI;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// Parts List (Master): every part with its cost, and the total value of the parts.
    /// </summary>
    public class PartsListReport : TelreRoReport
    {
        public PartsListReport() : base("Parts List (Master)")
        {
            XRLabel name = this.AddColumn("Part", "PARTNAME", 160);
            this.AddColumn("Number", "PARTNUMBER", 100);
            this.AddColumn("Vendor", "VENDORNAME", 140);
            this.AddColumn("Qty", "QUANTITY", 60);
            this.AddColumn("Unit Cost", "UNITCOST", 90, "{0:n2}");
            XRLabel subTotal = this.AddColumn("Subtotal", "SUBTOTAL", 100, "{0:n2}");

            this.ReportFooter.Controls.Add(new XRLabel { Text = "Total", LeftF = name.LeftF, WidthF = name.WidthF });
            this.AddTotal(this.ReportFooter, subTotal, SummaryFunc.Sum);
        }
    }
}
