using System;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The LICENSEINSURANCERENEWAL view: each vehicle's license and insurance renewal dates.
    /// </summary>
    public class LICENSEINSURANCERENEWAL : BusinessEntity
    {
        public LICENSEINSURANCERENEWAL()
        {
            this.QuerySource = "LICENSEINSURANCERENEWAL";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Also adds EARLIESTRENEWAL, the earlier of the two dates that are set.
        /// </summary>
        public override bool LoadAll()
        {
            bool loaded = base.LoadAll();
            this.DefaultView.Table.Columns.Add("EARLIESTRENEWAL", typeof(DateTime),
                "IIF(INSURANCEDUEDATE IS NULL OR LICENSERENEWALDATE < INSURANCEDUEDATE, LICENSERENEWALDATE, INSURANCEDUEDATE)");
            return loaded;
        }
    }
}
