/*
 * Reads the PERSONNELVIEW view from the shared TelreRo database; LoadActive sets the cached STATUS
 * parameter of Where to equal 1 and then runs the entity's query.
 */
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The PERSONNELVIEW view.
    /// </summary>
    public class PERSONNELVIEW : BusinessEntity
    {
        private WhereClause where;

        public PERSONNELVIEW()
        {
            this.QuerySource = "PERSONNELVIEW";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            // Built on the first read and kept, so later reads return the same parameter.
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        /// <summary>
        /// Loads the active personnel (STATUS 1).
        /// </summary>
        public bool LoadActive()
        {
            // These settings stay on the cached clause once the load is done.
            this.Where.STATUS.Value = 1;
            this.Where.STATUS.Operator = WhereParameter.Operand.Equal;
            return this.Query.Load();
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
