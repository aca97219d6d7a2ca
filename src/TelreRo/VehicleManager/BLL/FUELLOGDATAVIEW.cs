using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The FUELLOGDATAVIEW view: each fill-up with its vehicle and driver. A partial fill-up
    /// (ISCOMPLETEFILLUP 0) does not fill the tank, so its distance and volume count towards the
    /// next complete one.
    /// </summary>
    public class FUELLOGDATAVIEW : BusinessEntity
    {
        private WhereClause where;

        public FUELLOGDATAVIEW()
        {
            this.QuerySource = "FUELLOGDATAVIEW";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        /// <summary>
        /// Adds PartialFillCarryOverOdometerChange and PartialFillCarryOverVolume: on each
        /// complete fill-up, the distance and volume of the partial fill-ups just before it; 0 on
        /// the partial ones.
        /// </summary>
        public void UpdateForPartialFillUps()
        {
            DataTable table = this.DefaultView.Table;
            table.Columns.Add("PartialFillCarryOverOdometerChange", typeof(double));
            table.Columns.Add("PartialFillCarryOverVolume", typeof(double));
            foreach (List<DataRow> fillUps in this.FillUpsByVehicle())
            {
                double distance = 0, volume = 0;
                foreach (DataRow row in fillUps)
                {
                    bool complete = IsComplete(row);
                    row["PartialFillCarryOverOdometerChange"] = complete ? distance : 0;
                    row["PartialFillCarryOverVolume"] = complete ? volume : 0;
                    distance = complete ? 0 : distance + Convert.ToDouble(row["ODOMETERCHANGE"]);
                    volume = complete ? 0 : volume + Convert.ToDouble(row["VOLUME"]);
                }
            }
        }

        /// <summary>
        /// Drops each vehicle's last fill-up when it is partial: the fuel it bought is not used yet.
        /// </summary>
        public void RemovePartialFillIfLast()
        {
            foreach (List<DataRow> fillUps in this.FillUpsByVehicle())
            {
                if (!IsComplete(fillUps.Last()))
                {
                    fillUps.Last().Delete();
                }
            }
            this.DefaultView.Table.AcceptChanges();
        }

        /// <summary>
        /// Names the fill-ups that have no driver, so they still form a group of their own.
        /// </summary>
        public void SetMissingDriverName()
        {
            foreach (DataRow row in this.DefaultView.Table.Rows)
            {
                if (string.IsNullOrWhiteSpace(Convert.ToString(row["DRIVERNAME"])))
                {
                    row["DRIVERNAME"] = "(No driver)";
                }
            }
        }

        private static bool IsComplete(DataRow row)
        {
            return Convert.ToInt32(row["ISCOMPLETEFILLUP"]) == 1;
        }

        /// <summary>
        /// Each vehicle's fill-ups in FILLUPDATE order.
        /// </summary>
        private IEnumerable<List<DataRow>> FillUpsByVehicle()
        {
            return this.DefaultView.Table.Rows.Cast<DataRow>()
                .OrderBy(row => (DateTime)row["FILLUPDATE"])
                .GroupBy(row => row["VEHICLEID"])
                .Select(fillUps => fillUps.ToList())
                .ToList();
        }

        public class WhereClause
        {
            public readonly WhereParameter FILLUPDATE;
            public readonly WhereParameter ODOMETERUNIT;
            public readonly WhereParameter VEHICLEID;

            public WhereClause(DynamicQuery query)
            {
                this.FILLUPDATE = query.AddWhereParameter("FILLUPDATE");
                this.ODOMETERUNIT = query.AddWhereParameter("ODOMETERUNIT");
                this.VEHICLEID = query.AddWhereParameter("VEHICLEID");
            }
        }
    }
}
