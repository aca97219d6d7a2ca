/*
 * Declares what a presenter uses of a data-entry screen: the screen raises the five button events,
 * exposes its grid and binding source, carries its mode, dirty and save-in-progress flags, and
 * takes load, export and record-count calls.
 */
using System;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.UI.Common.Controls;
using TelreRo.VehicleMaintenance.UI;

namespace TelreRo.VehicleMaintenance.Interfaces
{
    /// <summary>
    /// What a presenter uses of a data-entry screen.
    /// </summary>
    public interface IDataEntryView
    {
        event EventHandler NewEntry;
        event EventHandler SaveEntry;
        event EventHandler DeleteEntry;
        event EventHandler ExportClicked;
        event EventHandler RefreshClicked;

        KZDataGridView EntryGridView { get; }

        BindingSource GridViewBindingSource { get; }

        object SelectedItems { get; }

        DataEntryMode Mode { get; set; }

        bool IsDirty { get; set; }

        bool SaveInProgress { get; set; }

        /// <summary>
        /// sortExpression is optional and is null when a caller leaves it out.
        /// </summary>
        void LoadGrid(BusinessEntity entity, string sortExpression = null);

        void ExportItems();

        void UpdateRecordCount();
    }
}
