using System;
using System.Data;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The PARTSVIEW view: each part with its vendor's name.
    /// </summary>
    public class PARTSVIEW : BusinessEntity
    {
        public PARTSVIEW()
        {
            this.QuerySource = "PARTSVIEW";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Adds SUBTOTAL, the quantity times the unit cost.
        /// </summary>
        public void AddSubTotalColumn()
        {
            this.DefaultView.Table.Columns.Add("SUBTOTAL", typeof(decimal), "QUANTITY * UNITCOST");
        }

        /// <summary>
        /// Names the parts that have no vendor, so they still read clearly in a report.
        /// </summary>
        public void SetMissingVendorName()
        {
            foreach (DataRow row in this.DefaultView.Table.Rows)
            {
                if (string.IsNullOrWhiteSpace(Convert.ToString(row["VENDORNAME"])))
                {
                    row["VENDORNAME"] = "(No vendor)";
                }
            }
        }
    }
}
