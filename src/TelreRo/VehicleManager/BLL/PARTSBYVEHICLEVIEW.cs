/*
 * Ties the PARTSBYVEHICLEVIEW view to the shared TelreRo database and offers one filter, STATUS,
 * on the entity's own query.
 */
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The PARTSBYVEHICLEVIEW view: the parts kept for each vehicle; STATUS is the vehicle's.
    /// </summary>
    public class PARTSBYVEHICLEVIEW : BusinessEntity
    {
        private WhereClause where;

        public PARTSBYVEHICLEVIEW()
        {
            this.QuerySource = "PARTSBYVEHICLEVIEW";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            // Created on first read and then kept, so STATUS is added to the query once and a
            // value set on it stays for later loads.
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        public class WhereClause
        {
            public readonly WhereParameter STATUS;

            public WhereClause(DynamicQuery query)
            {
                this.STATUS = query.AddWhereParameter("STATUS");
            }
        }
    }
}
