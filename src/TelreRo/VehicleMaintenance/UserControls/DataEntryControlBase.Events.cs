using System;
using System.Windows.Forms;
using TelreRo.VehicleMaintenance.Interfaces;
using TelreRo.VehicleMaintenance.UI;
using TelreRo.VehicleManager.BLL;
using VehicleManager.Presenters;

namespace TelreRo.VehicleMaintenance.UserControls
{
    public partial class DataEntryControlBase
    {
        /// <summary>
        /// Raised when the grid focus leaves a row, so the user can be asked to save edits made on
        /// that row before moving to another.
        /// </summary>
        private void KzDataGridView_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Skipped when the grid has one row or none.
            if (((DataGridView)sender).Rows.Count > 1)
            {
                CheckForUnsavedRecord();
            }
        }

        #region Event Handlers

        private void ViewBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // A value pushed from a control to the data source means the user changed data, so
            // allow the user to save the record if needed. Pushes into the controls change nothing.
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
            {
                IsDirty = true;
            }
        }
        private void EntryGridView_SelectionChanged(object sender, EventArgs e)
        {
            SelectedGridRowChanged?.Invoke(this, null);
        }
        /// <summary>
        /// A new current item starts clean, so the dirty flag is cleared after subscribers have
        /// been told of the change.
        /// </summary>
        private void BindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            CurrentItemChanged?.Invoke(sender, e);
            IsDirty = false;
        }

        #endregion
    }
}
