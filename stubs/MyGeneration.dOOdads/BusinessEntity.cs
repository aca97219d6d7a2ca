// Stand-in for the MyGeneration dOOdads data-access library (not served by NuGet): a business
// entity holds the rows of one SQLite table, view or stored query (a view in SQLite) in a
// DataTable and writes its added, changed and deleted rows back with Save().
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace MyGeneration.dOOdads
{
    public abstract class BusinessEntity
    {
        private DataTable table = new DataTable();
        private DynamicQuery query;

        public string ConnectionString { get; set; }

        /// <summary>
        /// The table or view the generated class stands for.
        /// </summary>
        public string QuerySource { get; protected set; }

        public DataView DefaultView
        {
            get { return this.table.DefaultView; }
        }

        public string Sort
        {
            get { return this.DefaultView.Sort; }
            set { this.DefaultView.Sort = value; }
        }

        public string Filter
        {
            get { return this.DefaultView.RowFilter; }
            set { this.DefaultView.RowFilter = value; }
        }

        public DynamicQuery Query
        {
            get { return this.query ?? (this.query = new DynamicQuery(this)); }
        }

        /// <summary>
        /// Loads every row of the source.
        /// </summary>
        public virtual bool LoadAll()
        {
            return this.LoadFromSql(this.QuerySource);
        }

        /// <summary>
        /// Loads every row of a table, view or stored query given by name.
        /// </summary>
        protected bool LoadFromSql(string sourceName)
        {
            return this.Load("SELECT * FROM \"" + sourceName + "\"", new SqliteParameter[0]);
        }

        internal bool Load(string sql, IEnumerable<SqliteParameter> parameters)
        {
            DataTable loaded = new DataTable(this.QuerySource);
            using (SqliteConnection connection = new SqliteConnection(this.ConnectionString))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                foreach (SqliteParameter parameter in parameters)
                {
                    command.Parameters.Add(parameter);
                }
                new SqliteDataAdapter(command).Fill(loaded);
            }
            this.table = loaded;
            return loaded.Rows.Count > 0;
        }

        /// <summary>
        /// Writes the added, changed and deleted rows back to the source table, matching rows by
        /// its primary key.
        /// </summary>
        public void Save()
        {
            using (SqliteConnection connection = new SqliteConnection(this.ConnectionString))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT * FROM \"" + this.QuerySource + "\"", connection))
            using (SqliteCommandBuilder builder = new SqliteCommandBuilder(adapter))
            {
                builder.ConflictOption = ConflictOption.OverwriteChanges;
                // An added row takes the key SQLite gave it, so it can be changed or deleted later.
                string key = adapter.FillSchema(new DataTable(), SchemaType.Source).PrimaryKey[0].ColumnName;
                adapter.RowUpdated += (sender, e) =>
                {
                    if (e.StatementType == StatementType.Insert)
                    {
                        e.Row[key] = new SqliteCommand("SELECT last_insert_rowid()", connection).ExecuteScalar();
                    }
                };
                adapter.Update(this.table);
            }
        }
    }
}
