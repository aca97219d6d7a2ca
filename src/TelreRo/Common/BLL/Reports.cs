using System.Data;
using System.Linq;
using MyGeneration.dOOdads;

namespace TelreRo.Common.BLL
{
    /// <summary>
    /// The REPORTS table: each report's name with the header and footer text printed on it.
    /// </summary>
    public class Reports : BusinessEntity
    {
        private WhereClause where;

        public Reports(string connectionString)
        {
            this.QuerySource = "REPORTS";
            this.ConnectionString = connectionString;
        }

        public WhereClause Where
        {
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        /// <summary>
        /// Loads the row of the named report; null when there is no such report.
        /// </summary>
        public DataRow LoadReport(string reportName)
        {
            this.Where.REPORTNAME.Value = reportName;
            this.Query.Load();
            return this.DefaultView.Table.Rows.Cast<DataRow>().FirstOrDefault();
        }

        public class WhereClause
        {
            public readonly WhereParameter REPORTNAME;

            public WhereClause(DynamicQuery query)
            {
                this.REPORTNAME = query.AddWhereParameter("REPORTNAME");
            }
        }
    }
}
