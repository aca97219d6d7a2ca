using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The CONTACTVIEW view: vendor contacts with their company name.
    /// </summary>
    public class CONTACTVIEW : BusinessEntity
    {
        public CONTACTVIEW()
        {
            this.QuerySource = "CONTACTVIEW";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }
    }
}
