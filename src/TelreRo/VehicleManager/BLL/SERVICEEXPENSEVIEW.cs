/*
 * Reads the SERVICEEXPENSEVIEW view from the shared TelreRo database and lets callers filter it by
 * completion date and by vehicle through the parameters of Where.
 */
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The SERVICEEXPENSEVIEW view: services and expenses with their vehicle and vendor.
    /// </summary>
    public class SERVICEEXPENSEVIEW : BusinessEntity
    {
        private WhereClause where;

        public SERVICEEXPENSEVIEW()
        {
            this.QuerySource = "SERVICEEXPENSEVIEW";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            // The clause, and with it both parameters on this.Query, is created once, on the first
            // read; every later read returns that same object.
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
