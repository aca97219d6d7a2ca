/*
 * Points the VEHICLES table at the shared TelreRo database; VehicleViewPresenter loads, changes
 * and saves it, writing STATUS as 1 for active and 0 for inactive vehicles.
 */
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The VEHICLES table.
    /// </summary>
    public class VEHICLES : BusinessEntity
    {
        private WhereClause where;

        public VEHICLES()
        {
            this.QuerySource = "VEHICLES";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        public class WhereClause
        {
            public readonly WhereParameter STATUS;

            public WhereClause(DynamicQuery query)
            {
                // A filter on STATUS therefore takes those numbers.
                this.STATUS = query.AddWhereParameter("STATUS");
            }
        }
    }
}
