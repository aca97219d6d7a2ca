/*
 * Fills service schedules from the SERVICESCHEDULES procedure, optionally drops those not yet due,
 * then sorts by next due date and lets callers filter the view.
 */
using System;
using System.Data;
using System.Linq;
using TelreRo.VehicleManager.BLL;

namespace TelreRo.VehicleMaintenance.BusinessLogic
{
    /// <summary>
    /// The service schedules as reminders, soonest due first.
    /// </summary>
    public class ReminderCollection
    {
        private readonly SERVICESCHEDULE schedules = new SERVICESCHEDULE();

        /// <summary>
        /// With dueOnly, keeps only the services due by today.
        /// </summary>
        public ReminderCollection(bool dueOnly)
        {
            this.schedules.FillFromStoredProcedure("SERVICESCHEDULES");
            if (dueOnly)
            {
                // Only the date part is compared, so a service due later today is still kept.
                foreach (DataRow row in this.schedules.DefaultView.Table.Rows.Cast<DataRow>().Where(r => ((DateTime)r["NextDueDate"]).Date > DateTime.Today).ToList())
                {
                    row.Delete();
                }
                // AcceptChanges takes the deleted rows out of the table, so the view no longer
                // holds them.
                this.schedules.DefaultView.Table.AcceptChanges();
            }
            this.schedules.Sort = "NextDueDate";
        }

        public DataView DefaultView
        {
            get { return this.schedules.DefaultView; }
        }

        public string Filter
        {
            get { return this.schedules.Filter; }
            set { this.schedules.Filter = value; }
        }
    }
}
