using System;
using System.Data;

namespace TelreRo.VehicleMaintenance.BusinessLogic
{
    public static class VMUtilities
    {
        /// <summary>
        /// Adds the fuel efficiency of each complete fill-up: its distance and volume with what
        /// the partial fill-ups before it carried over. Partial fill-ups are left empty.
        /// </summary>
        public static void AddFuelEfficiencyColumnToDataTable(DataTable table, string columnName, string distanceColumn, string volumeColumn,
            string carryOverDistanceColumn, string carryOverVolumeColumn, string completeFillUpColumn)
        {
            table.Columns.Add(columnName, typeof(double));
            foreach (DataRow row in table.Rows)
            {
                if (Convert.ToInt32(row[completeFillUpColumn]) == 1)
                {
                    row[columnName] = (object)FuelEfficiencyCalculator.Calculate(
                        Convert.ToDouble(row[distanceColumn]) + Convert.ToDouble(row[carryOverDistanceColumn]),
                        Convert.ToDouble(row[volumeColumn]) + Convert.ToDouble(row[carryOverVolumeColumn])) ?? DBNull.Value;
                }
            }
        }
    }
}
