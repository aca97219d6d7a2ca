/*
 * Reads the VEHICLEDRIVERVIEW view from the shared TelreRo database, filtered by callers through
 * the STATUS and VEHICLEID parameters of Where.
 */
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The VEHICLEDRIVERVIEW view: each vehicle with its type, department and driver; STATUS reads 'Active' or 'Inactive'.
    /// </summary>
    public class VEHICLEDRIVERVIEW : BusinessEntity
    {
        private WhereClause where;

        public VEHICLEDRIVERVIEW()
        {
            this.QuerySource = "VEHICLEDRIVERVIEW";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            // Built on the first read and kept, so both parameters join this.Query once and any
            // value set on them stays for the next load.
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        public class WhereClause
        {
            public readonly WhereParameter STATUS;
            public readonly WhereParameter VEHICLEID;

            public WhereClause(DynamicQuery query)
            {
                this.STATUS = query.AddWhereParameter("STATUS");
                this.VEHICLEID = query.AddWhereParameter("VEHICLEID");
            }
        }
    }
}
