/*
 * Ties the VENDOR table to the shared TelreRo connection, with no filter or load method of its
 * own.
 */
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The VENDOR table.
    /// </summary>
    public class VENDOR : BusinessEntity
    {
        public VENDOR()
        {
            this.QuerySource = "VENDOR";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }
    }
}
