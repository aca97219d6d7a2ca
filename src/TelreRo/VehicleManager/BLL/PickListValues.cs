using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The PICKLISTVALUES table: the values of a pick list, by CATEGORY.
    /// </summary>
    public class PickListValues : BusinessEntity
    {
        private WhereClause where;

        public PickListValues()
        {
            this.QuerySource = "PICKLISTVALUES";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        public bool LoadDepartments()
        {
            return this.LoadCategory("Department");
        }

        public bool LoadVehicleTypes()
        {
            return this.LoadCategory("VehicleType");
        }

        /// <summary>
        /// Loads the values of one pick list, such as the "Odometer" units.
        /// </summary>
        public bool LoadCategory(string category)
        {
            this.Where.CATEGORY.Value = category;
            this.Where.CATEGORY.Operator = WhereParameter.Operand.Equal;
            return this.Query.Load();
        }

        public class WhereClause
        {
            public readonly WhereParameter CATEGORY;

            public WhereClause(DynamicQuery query)
            {
                this.CATEGORY = query.AddWhereParameter("CATEGORY");
            }
        }
    }
}
