/*
 * Reads the SERVICEEXPENSESUMMARY view from the shared TelreRo database; callers narrow it through
 * Where, whose COMPLETION_DATE and VEHICLEID parameters are both added to the entity's query the
 * first time Where is read.
 */
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The SERVICEEXPENSESUMMARY view: the cost of each service or expense, by vehicle.
    /// </summary>
    public class SERVICEEXPENSESUMMARY : BusinessEntity
    {
        private WhereClause where;

        public SERVICEEXPENSESUMMARY()
        {
            this.QuerySource = "SERVICEEXPENSESUMMARY";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            // Cached, so setting a parameter and then reading Where again reaches the same
            // parameter object.
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        public class WhereClause
        {
            public readonly WhereParameter COMPLETION_DATE;
            public readonly WhereParameter VEHICLEID;

            public WhereClause(DynamicQuery query)
            {
                this.COMPLETION_DATE = query.AddWhereParameter("COMPLETION_DATE");
                this.VEHICLEID = query.AddWhereParameter("VEHICLEID");
            }
        }
    }
}
