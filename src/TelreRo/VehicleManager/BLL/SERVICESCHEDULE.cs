using System;
using System.Data;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The SERVICESCHEDULE table: services due every INTERVALDAYS days.
    /// </summary>
    public class SERVICESCHEDULE : BusinessEntity
    {
        public SERVICESCHEDULE()
        {
            this.QuerySource = "SERVICESCHEDULE";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Loads the stored query of that name and adds NextDueDate, the last service date plus
        /// the interval.
        /// </summary>
        public bool FillFromStoredProcedure(string storedQuery)
        {
            bool loaded = this.LoadFromSql(storedQuery);
            DataTable table = this.DefaultView.Table;
            table.Columns.Add("NextDueDate", typeof(DateTime));
            foreach (DataRow row in table.Rows)
            {
                row["NextDueDate"] = ((DateTime)row["LASTSERVICEDATE"]).AddDays(Convert.ToDouble(row["INTERVALDAYS"]));
            }
            return loaded;
        }
    }
}
