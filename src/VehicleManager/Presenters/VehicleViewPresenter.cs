using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelreRo.VehicleMaintenance.Interfaces;
using TelreRo.VehicleMaintenance.UI;
using TelreRo.VehicleManager.BLL;
using VehicleManager.ViewManager;

namespace VehicleManager.Presenters
{
    /// <summary>
    /// Loads the VEHICLES table into the Vehicles screen and stores the changes made there.
    /// </summary>
    public class VehicleViewPresenter
    {
        private readonly VehicleView vehicleView;
        private readonly IDataEntryView view;
        private readonly VEHICLES vehicles = new VEHICLES();

        public VehicleViewPresenter(VehicleView vehicleView)
        {
            this.vehicleView = vehicleView;
            this.view = vehicleView.DataEntryView;
            this.view.NewEntry += this.View_NewEntry;
            this.view.SaveEntry += this.View_SaveEntry;
            this.view.DeleteEntry += this.View_DeleteEntry;
            this.view.ExportClicked += this.View_ExportClicked;
            this.view.RefreshClicked += this.View_RefreshClicked;
            vehicleView.StatusChangeClicked += this.View_StatusChangeClicked;
        }

        public void LoadVehicles()
        {
            this.vehicles.LoadAll();
            this.view.LoadGrid(this.vehicles);
            this.view.UpdateRecordCount();
        }

        #region Event Handlers

        /// <summary>
        /// A new vehicle starts active. New and Delete first commit a cell still being typed in to
        /// its own row; Mono's grid would put the text on whichever row stands at that index once
        /// the rows change.
        /// </summary>
        private void View_NewEntry(object sender, EventArgs e)
        {
            this.view.EntryGridView.EndEdit();
            DataRow row = this.vehicles.DefaultView.Table.NewRow();
            row["STATUS"] = 1;
            this.vehicles.DefaultView.Table.Rows.Add(row);
            this.view.Mode = DataEntryMode.New;
            this.view.UpdateRecordCount();
        }

        private void View_SaveEntry(object sender, EventArgs e)
        {
            this.view.SaveInProgress = true;
            try
            {
                this.CommitEditsAndSave();
                this.view.IsDirty = false;
                this.view.Mode = DataEntryMode.EditOne;
            }
            finally
            {
                this.view.SaveInProgress = false;
            }
            this.vehicleView.OnVehiclesChanged("Save");
        }

        /// <summary>
        /// The sender is the grid's selected-row collection.
        /// </summary>
        private void View_DeleteEntry(object sender, EventArgs e)
        {
            this.view.EntryGridView.EndEdit();
            foreach (DataRow row in SelectedDataRows((DataGridViewSelectedRowCollection)sender))
            {
                row.Delete();
            }
            this.vehicles.Save();
            this.view.UpdateRecordCount();
            this.vehicleView.OnVehiclesChanged("Delete");
        }

        private void View_ExportClicked(object sender, EventArgs e)
        {
            this.view.ExportItems();
        }

        private void View_RefreshClicked(object sender, EventArgs e)
        {
            this.LoadVehicles();
        }

        /// <summary>
        /// Sets STATUS of the selected vehicles, 1 for active and 0 for inactive, and saves them.
        /// </summary>
        private void View_StatusChangeClicked(object sender, int status)
        {
            foreach (DataRow row in SelectedDataRows((DataGridViewSelectedRowCollection)this.view.SelectedItems))
            {
                row["STATUS"] = status;
            }
            this.CommitEditsAndSave();
            this.vehicleView.OnVehiclesChanged(status == 1 ? "Set Active" : "Set Inactive");
        }

        #endregion

        /// <summary>
        /// Commits the grid's pending edit, so a cell still being typed in is saved, then writes
        /// the table back.
        /// </summary>
        private void CommitEditsAndSave()
        {
            this.view.EntryGridView.EndEdit();
            this.view.GridViewBindingSource.EndEdit();
            this.vehicles.Save();
        }

        private static List<DataRow> SelectedDataRows(DataGridViewSelectedRowCollection selectedRows)
        {
            return selectedRows.Cast<DataGridViewRow>().Select(gridRow => ((DataRowView)gridRow.DataBoundItem).Row).ToList();
        }
    }
}
