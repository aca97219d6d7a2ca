// Stand-in for the MyGeneration dOOdads query builder: SELECT <result columns or *> FROM <source>
// WHERE <the where parameters that were given a value>, always with SQL parameters.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace MyGeneration.dOOdads
{
    public class DynamicQuery
    {
        private readonly BusinessEntity entity;
        private readonly List<WhereParameter> whereParameters = new List<WhereParameter>();
        private readonly List<string> resultColumns = new List<string>();

        public DynamicQuery(BusinessEntity entity)
        {
            this.entity = entity;
        }

        /// <summary>
        /// Registers the where parameter of a generated class's Where clause.
        /// </summary>
        public WhereParameter AddWhereParameter(string column)
        {
            WhereParameter parameter = new WhereParameter(column);
            this.whereParameters.Add(parameter);
            return parameter;
        }

        public void AddResultColumn(string columnName)
        {
            this.resultColumns.Add(columnName);
        }

        /// <summary>
        /// Builds the statement that Load runs, adding its values to parameters.
        /// </summary>
        public string BuildSql(List<SqliteParameter> parameters)
        {
            StringBuilder sql = new StringBuilder("SELECT ");
            sql.Append(this.resultColumns.Count == 0 ? "*" : string.Join(", ", this.resultColumns.Select(c => "\"" + c + "\"")));
            sql.Append(" FROM \"").Append(this.entity.QuerySource).Append('"');

            string keyword = " WHERE ";
            foreach (WhereParameter where in this.whereParameters.Where(p => p.HasValue))
            {
                sql.Append(keyword).Append('"').Append(where.Column).Append('"');
                if (where.Operator == WhereParameter.Operand.Between)
                {
                    sql.Append(" BETWEEN ").Append(AddParameter(parameters, where.BetweenBeginValue));
                    sql.Append(" AND ").Append(AddParameter(parameters, where.BetweenEndValue));
                }
                else
                {
                    // Every operator but Between becomes "=" here, and clauses are always joined
                    // by AND, while in dOOdads the parameter's operator and conjunction also give
                    // LIKE, <>, >, IS NULL, OR and others.
                    sql.Append(" = ").Append(AddParameter(parameters, where.Value));
                }
                keyword = " AND ";
            }
            return sql.ToString();
        }

        public bool Load()
        {
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            return this.entity.Load(this.BuildSql(parameters), parameters);
        }

        private static string AddParameter(List<SqliteParameter> parameters, object value)
        {
            string name = "@p" + parameters.Count;
            parameters.Add(new SqliteParameter(name, value));
            return name;
        }
    }
}
