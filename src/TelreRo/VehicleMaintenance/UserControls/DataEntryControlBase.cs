/*
 * A base user control for data entry screens that show their records in either a ListView or a
 * KZDataGridView, assigned through EntryListView or EntryGridView; most members branch on which
 * one is set. Toolbar buttons and the Delete key go through HandleButtonClick or ToolBarClick,
 * which raise NewEntry, SaveEntry, DeleteEntry, ExportClicked and RefreshClicked for subscribers
 * to act on, with a permission check and optional confirmation before deletes. LoadGrid binds a
 * BusinessEntity's DefaultView through a fresh BindingSource whose events set and clear IsDirty,
 * and leaving a grid row runs CheckForUnsavedRecord to offer a save. An Application.Idle handler
 * turns list selection changes into one CurrentItemChanged and recalculates grid button states,
 * which only matter when a derived class overrides the Enable properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.UI.Common.Controls;
using TelreRo.UI.Controls;
using TelreRo.VehicleMaintenance.Interfaces;
using TelreRo.VehicleMaintenance.UI;
using TelreRo.VehicleManager.BLL;
using MyGeneration.dOOdads;
using VehicleManager;
using VehicleManager.Presenters;

namespace TelreRo.VehicleMaintenance.UserControls
{
    public partial class DataEntryControlBase : UserControl, IDataEntryView
    {
        #region Member Variables

        private Container components = null;
        /// <summary>
        /// Only changes when a list view is set, because the IsLoading setter ignores the value
        /// otherwise.
        /// </summary>
        private bool isLoading;
        private DataEntryMode dataEntryMode;
        private SaveFileDialog saveFileDialog1;
        private ListView listView;
        private KZDataGridView gridView;
        /// <summary>
        /// Set by selection events from either view and cleared on every idle pass, so several
        /// selection changes in one burst of input produce a single CurrentItemChanged.
        /// </summary>
        private bool listViewSelectionChanged;
        #endregion

        /// <summary>
        /// When false, DeleteSelectedItem raises DeleteEntry without the yes/no prompt.
        /// </summary>
        public bool ConfirmDeletes { get; set; } = true;

        #region Constructor(s)

        /// <summary>
        /// The Application.Idle subscription runs for as long as the control lives, so button
        /// states are recalculated after every burst of input. Dispose ends it.
        /// </summary>
        protected DataEntryControlBase()
        {
            // Runs first so that saveFileDialog1 exists before ExportItems can use it.
            InitializeComponent();
            // FormHasLoaded becomes true only here, so SelectFirstEntryInListViewByKey does
            // nothing until the control has loaded.
            Load += DataEntryControlBase_Load;
            Application.Idle += Application_Idle;
        }
        #endregion

        #region Events
        public event EventHandler NewEntry;
        /// <summary>
        /// The sender is the first selected ID as a string when raised by ToolBarClick with a
        /// selection, and null in every other case.
        /// </summary>
        public event EventHandler SaveEntry;
        /// <summary>
        /// The sender is each selected list item's text, one raise per item, or the grid's whole
        /// SelectedRows collection in a single raise.
        /// </summary>
        public event EventHandler DeleteEntry;
        /// <summary>
        /// The sender is the first selected list item's text or null when raised from the idle
        /// handler, and the grid's binding source when its current item changes.
        /// </summary>
        public event EventHandler CurrentItemChanged;
        public event EventHandler ExportClicked;
        public event EventHandler RefreshClicked;
        // Used to update the selected row of the configuration tab page
        public event EventHandler SelectedGridRowChanged;
        #endregion

        #region Virtual Methods

        /// <summary>
        /// Does nothing unless overridden.
        /// </summary>
        public virtual void BeginNewRecord()
        {
        }

        /// <summary>
        /// Does nothing unless overridden.
        /// </summary>
        public virtual void BindInputControls()
        {
        }

        /// <summary>
        /// Reached only from ToolBarClick; HandleButtonClick raises ExportClicked instead. If the
        /// user cancels the dialog, or neither view is set, nothing is written.
        /// </summary>
        public virtual void ExportItems()
        {
            saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            // A TypeOfEntry of "Vehicles" suggests "Vehicles.csv" in the user's Documents folder.
            saveFileDialog1.FileName = TypeOfEntry + ".csv";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (listView != null)
                {
                    Export.ToCSV(listView, saveFileDialog1.FileName);
                }
                else if (gridView != null)
                {
                    TelreRo.Common.Export KzExport = new Export("Win");

                    // The casts assume the grid is bound as LoadGrid binds it: a BindingSource
                    // over a BusinessEntity. DefaultView.Table is the underlying table, so the row
                    // check and the export use all of its rows, not only those the view shows.
                    DataTable table = ((BusinessEntity)((BindingSource)gridView.DataSource).DataSource).DefaultView.Table;

                    if (table.Rows.Count > 0)
                    {
                        KzExport.ExportDetails(table, Export.ExportFormat.CSV, saveFileDialog1.FileName);
                    }
                    else
                    {
                        MessageBoxInformation.Show("There is nothing to export", "No data");
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing with no selection. The message switches to the plural form when more than
        /// one item is selected, and a No answer ends the method before any DeleteEntry is raised.
        /// </summary>
        private void DeleteSelectedItem()
        {
            string deleteMessage = "Are you sure you want to delete this entry?";
            string deleteMessageCaption = "Delete entry?";

            if (this.SelectedItemsCount > 0)
            {
                if (ConfirmDeletes)
                {
                    if (SelectedItemsCount > 1)
                    {
                        deleteMessage = "Are you sure you want to delete the selected entries?";
                        deleteMessageCaption = "Delete entries?";
                    }

                    if (MessageBoxYesNoQuestion.Show(deleteMessage, deleteMessageCaption) == DialogResult.No)
                    {
                        return;
                    }
                }

                // With no DeleteEntry subscriber nothing is deleted, even after the user
                // confirmed.
                if (DeleteEntry != null && listView != null)
                {
                    foreach (ListViewItem item in EntryListView.SelectedItems)
                    {
                        DeleteEntry(item.Text, null);
                    }
                }
                else if (DeleteEntry != null && gridView != null)
                {
                    DeleteEntry(gridView.SelectedRows, null);
                }
            }
        }

        public void UpdateRecordCount()
        {
            // RowCount prefers the grid, so a control with both views reports the grid's row count
            // on its tab.
            Common.Utilities.AddNumberToTabPageText(this.TabPageControl, RowCount);
        }

        /// <summary>
        /// Clears the list view entries.
        /// </summary>
        /// <remarks>The State needs to be updated after this method if this data isn't refreshed automatically</remarks>
        public void ClearListViewEntries()
        {
            try
            {
                // The grid takes precedence: when one is set, only its rows are cleared and the
                // list view is left as it is.
                if (EntryGridView != null)
                {
                    EntryGridView.Rows.Clear();
                    return;
                }
            }
            catch (ArgumentException) { return; }
            try
            {
                if (listView != null)
                {
                    EntryListView.BeginUpdate();
                    EntryListView.Items.Clear();
                }
            }
            finally
            {
                // The null-conditional skips EndUpdate when there is no list view; otherwise it
                // pairs with BeginUpdate even if Clear throws.
                EntryListView?.EndUpdate();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the selected item/items on the grid.
        /// </summary>
        /// <value>The selected list view items.</value>
        public Object SelectedItems
        {
            get
            {
                // Callers must cast the result: a SelectedListViewItemCollection for the list
                // view, a DataGridViewSelectedRowCollection for the grid.
                if (listView != null)
                {
                    return listView.SelectedItems;
                }
                else
                {
                    // grid
                    return gridView.SelectedRows;
                }
            }
        }

        /// <summary>
        /// Gets the ID of the first selected item on the grid
        /// </summary>
        /// <value>The first selected item ID.</value>
        public int FirstSelectedItemID
        {
            get
            {
                // Needs at least one selected item, which is why ToolBarClick checks
                // SelectedItemsCount first. For the list view IdColumn indexes subitems, where 0
                // is the item text; for the grid it indexes the bound DataRowView, so IdColumn 0
                // with a first selected row holding 42 returns 42.
                if (listView != null)
                {
                    return Convert.ToInt32(EntryListView.SelectedItems[0].SubItems[IdColumn].Text);
                }
                else
                {
                    // grid
                    return Convert.ToInt32(((DataRowView)gridView.SelectedRows[0].DataBoundItem)[IdColumn]);
                }
            }
        }

        public int SelectedItemsCount
        {
            get
            {
                if (listView != null)
                {
                    return listView.SelectedItems.Count;
                }
                else
                {
                    return this.gridView.SelectedRows.Count;
                }
            }
        }

        public TabPage TabPageControl { get; set; }

        /// <summary>
        /// Also wired to the grid, so Delete works the same in both views. It goes through
        /// HandleButtonClick, so it makes the same permission check as the toolbar's Delete.
        /// </summary>
        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Delete are ignored and e.Handled is left as it was.
            switch (e.KeyCode)
            {
                case (Keys.Delete):
                    HandleButtonClick("Delete");
                    break;
            }
        }

        public void SelectEntryById(int entryId)
        {
            // Every item is deselected first, so an ID that matches no item leaves nothing
            // selected.
            foreach (ListViewItem item in EntryListView.Items)
            {
                item.Selected = false;
            }

            EntryListView.Focus();

            foreach (ListViewItem item in EntryListView.Items)
            {
                // Compares against the item text, not the IdColumn subitem, and formats the ID
                // with the invariant culture so the digits match regardless of locale.
                if (item.Text == entryId.ToString(CultureInfo.InvariantCulture))
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }

        public void RemoveEntryFromListView(int entryId)
        {
            // Removes only the first item whose text equals the ID.
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Text == entryId.ToString(CultureInfo.InvariantCulture))
                {
                    item.Remove();
                    break;
                }
            }
        }

        public int GetListIndex(int entryId)
        {
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Text == entryId.ToString(CultureInfo.InvariantCulture))
                {
                    return item.Index;
                }
            }

            // A missing ID returns 0, the same as a match on the first item, so callers cannot
            // tell the two apart.
            return 0;
        }
        #endregion

        #region Event Handlers

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewSelectionChanged = true;
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // Needs both a subscriber and a list view; on grid-only screens the flag set by grid
            // selection is just cleared below.
            if (CurrentItemChanged != null && EntryListView != null)
            {
                if (listViewSelectionChanged == true)
                {
                    if (EntryListView.SelectedItems.Count > 0)
                    {
                        CurrentItemChanged(listView.SelectedItems[0].Text, null);
                    }
                    else
                    {
                        CurrentItemChanged(null, null);
                    }
                }
            }

            // Cleared on every pass, even without a subscriber, so a selection change nobody heard
            // is not reported later.
            listViewSelectionChanged = false;

            // Runs after every input burst, so on grid screens these three states follow the row
            // count and replace what Mode set: in New mode EnableDelete becomes true again at the
            // next idle pass once the grid has any row, and 0 rows turns all three off.
            if (EntryGridView != null)
            {
                bool hasRows = EntryGridView.RowCount > 0;
                EnableDataEntry = hasRows;
                EnableDelete = hasRows;
                EnableSave = hasRows;
            }
        }

        public void AlternateListViewColors()
        {
            ((KZListView)EntryListView).AlternateListViewColors();
        }

        /// <summary>
        /// Selects the first element in list view if the controls have already loaded
        /// </summary>
        public void SelectFirstEntryInListViewByKey()
        {
            if (this.FormHasLoaded == true)
            {
                if (listView.Items.Count > 0)
                {
                    // Selection is by the item's Name, its key, not by its text as in
                    // SelectEntryById.
                    string keyValue = listView.Items[0].Name;
                    SelectEntryInListViewByKey(keyValue);
                }
            }
        }

        public void SelectEntryInListViewByKey(string KeyValue)
        {
            // Clear the selected items
            listView.SelectedItems.Clear();

            if (listView.Items.ContainsKey(KeyValue) == true)
            {
                listView.Items[KeyValue].Selected = true;
                listView.Items[KeyValue].EnsureVisible();
            }
        }

        /// <summary>
        /// Differs from HandleButtonClick: Save passes the first selected ID without calling
        /// Validate, Export runs ExportItems directly, and Refresh is ignored. With row ID 7
        /// selected, Save raises SaveEntry("7", null).
        /// </summary>
        public virtual void ToolBarClick(string buttonText)
        {
            switch (buttonText)
            {
                case ("New"):
                    if (NewEntry != null)
                    {
                        NewEntry(this, null);
                    }
                    break;

                case ("Save"):
                    if (SaveEntry != null)
                    {
                        if (SelectedItemsCount > 0)
                        {
                            SaveEntry(FirstSelectedItemID.ToString(), null);
                        }
                        else
                        {
                            SaveEntry(null, null);
                        }
                    }
                    break;

                case ("Delete"):
                    // The permission check comes before the confirmation prompt, so an
                    // unauthorized user is never asked to confirm.
                    if (DatabaseSecurity.CheckAuthorizationToModify() == false)
                    {
                        DatabaseSecurityPresenter.DisplayAuthorizationFailedMessage();
                        break;
                    }
                    DeleteSelectedItem();

                    break;

                case ("Export"):
                    ExportItems();
                    break;
            }
        }

        #endregion
        #region IDataEntryView Members
        public void LoadGrid(BusinessEntity entity, string sortExpression = null)
        {
            //when the Grid loads for the first time we need to sort by Id which is always index 1
            try
            {
                // Without a sort expression the second column is used: columns "A" and "B" give a
                // sort on "B". With fewer than two columns the index throws and the catch clears
                // the sort.
                entity.Sort = sortExpression ?? entity.DefaultView.Table.Columns[1].ColumnName;
            }
            catch
            {
                entity.Sort = string.Empty;
            }

            // Each call creates a new binding source. The previous one and the grid let go of the
            // handlers first, so a reload raises RowLeave and SelectionChanged only once.
            if (GridViewBindingSource != null)
            {
                GridViewBindingSource.CurrentItemChanged -= this.BindingSource_CurrentItemChanged;
                GridViewBindingSource.BindingComplete -= this.ViewBindingSource_BindingComplete;
            }
            // Binding to the entity's DefaultView property makes each grid row's DataBoundItem a
            // DataRowView, which FirstSelectedItemID relies on.
            GridViewBindingSource = new BindingSource(entity, "DefaultView");

            GridViewBindingSource.CurrentItemChanged += this.BindingSource_CurrentItemChanged;
            GridViewBindingSource.BindingComplete += this.ViewBindingSource_BindingComplete;
            EntryGridView.DataSource = GridViewBindingSource;
            // Removing a handler that was never added does nothing, so this pattern also works on
            // the first call.
            EntryGridView.RowLeave -= this.KzDataGridView_RowLeave;
            EntryGridView.RowLeave += this.KzDataGridView_RowLeave;
            EntryGridView.FillColumnsEvenly();
            EntryGridView.SelectionChanged -= this.EntryGridView_SelectionChanged;
            EntryGridView.SelectionChanged += this.EntryGridView_SelectionChanged;
            // Once a grid is loaded a new record can always be started.
            EnableNew = true;
        }

        public virtual void HandleButtonClick(string buttonClicked)
        {
            switch (buttonClicked)
            {
                case ("New"):
                    if (NewEntry != null)
                    {
                        NewEntry(this, null);
                    }
                    break;

                case ("Save"):
                    // Validate commits the focused editor's value through its binding, which can
                    // set IsDirty, before subscribers save.
                    Validate();
                    if (SaveEntry != null)
                    {
                        // Unlike ToolBarClick, no ID is passed; subscribers work from the bound
                        // current record.
                        SaveEntry(null, null);
                    }
                    // Data entry stays enabled only while the grid still has rows after the save.
                    this.EnableDataEntry = this.EntryGridView.Rows.Count > 0;
                    break;

                case ("Delete"):
                    if (DatabaseSecurity.CheckAuthorizationToModify() == false)
                    {
                        DatabaseSecurityPresenter.DisplayAuthorizationFailedMessage();
                        break;
                    }
                    DeleteSelectedItem();
                    //Delete can delete all records so we must enable data entry
                    this.EnableDataEntry = this.EntryGridView.Rows.Count > 0;
                    break;

                case ("Export"):
                    if (ExportClicked != null)
                    {
                        ExportClicked(this, null);
                    }
                    break;

                case ("Refresh"):
                    if (RefreshClicked != null)
                    {
                        RefreshClicked.Invoke(this, null);
                    }
                    break;
            }
        }

        public bool FormHasLoaded { get; set; }

        public int IdColumn { get; set; }

        public virtual bool IsDirty { get; set; }

        public string TypeOfEntry { get; set; }

        public IDataEntryView DataEntryView => this;

        public bool IsLoading
        {
            get
            {
                return isLoading;
            }

            // Without a list view the value is discarded and isLoading keeps its old value.
            set
            {
                if (listView != null)
                {
                    isLoading = value;
                    if (value == true)
                    {
                        // BeginUpdate stops repainting while many items are added; setting
                        // IsLoading back to false must follow so EndUpdate runs.
                        listView.BeginUpdate();
                    }
                    else
                    {
                        listView.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// All four Enable properties return false and discard the set value, so Mode, LoadGrid and
        /// the idle handler change nothing visible unless a derived class overrides them.
        /// </summary>
        public virtual bool EnableNew { get => false; set { } }

        public virtual bool EnableSave { get => false; set { } }

        public virtual bool EnableDelete { get => false; set { } }

        public virtual bool EnableDataEntry { get => false; set { } }

        public int RowCount
        {
            get
            {
                int rowCount = 0;

                if (listView != null)
                {
                    rowCount = listView.Items.Count;
                }

                // The grid is checked last and wins: 5 list items and 3 grid rows give 3; neither
                // view gives 0.
                if (EntryGridView != null)
                {
                    rowCount = EntryGridView.RowCount;
                }

                return rowCount;
            }
        }

        protected ListView EntryListView
        {
            get
            {
                return listView;
            }
            set
            {
                // Handlers are added on every assignment and never removed here, so each list view
                // should be assigned once.
                listView = value ?? throw new ArgumentNullException(nameof(value));
                listView.SelectedIndexChanged += this.ListView_SelectedIndexChanged;
                listView.KeyDown += this.listView_KeyDown;
            }
        }

        public KZDataGridView EntryGridView
        {
            get
            {
                return gridView;
            }
            set
            {
                gridView = value ?? throw new ArgumentNullException(nameof(value));
                // Grid selection reuses the list view's flag handler, and the grid's Delete key
                // shares the list view's handler.
                gridView.SelectionChanged += this.ListView_SelectedIndexChanged;
                gridView.KeyDown += this.listView_KeyDown;
            }
        }

        public int GridViewCount
        {
            get
            {
                // Requires a grid to be assigned.
                return EntryGridView.Rows.Count;
            }
        }

        public virtual DataEntryMode Mode
        {
            get
            {
                return dataEntryMode;
            }
            set
            {
                dataEntryMode = value;
                // A value not listed in the switch only stores the mode and leaves the button
                // states alone.
                switch (value)
                {
                    case (DataEntryMode.New):
                        this.EnableNew = false;
                        this.EnableSave = true;
                        this.EnableDelete = false;
                        this.EnableDataEntry = true;
                        break;
                    case (DataEntryMode.EditOne):
                        this.EnableNew = true;
                        this.EnableSave = true;
                        this.EnableDelete = true;
                        this.EnableDataEntry = true;
                        break;
                    case (DataEntryMode.Disabled):
                        this.EnableNew = true;
                        this.EnableSave = false;
                        this.EnableDelete = false;
                        this.EnableDataEntry = false;
                        break;
                }
            }
        }
        public bool SaveInProgress { get; set; }

        public BindingSource GridViewBindingSource { get; set; }

        public bool CheckingForUnsavedRecord { get; set; }
        #endregion

        #region Event Handlers

        public virtual void CheckForUnsavedRecord()
        {
            // All three guards must pass: unsaved changes, no prompt already running, and no save
            // under way.
            if (IsDirty && !CheckingForUnsavedRecord && !SaveInProgress)
            {
                // Set before the dialog so that a re-entry while the dialog or the save is running
                // does not show a second prompt.
                CheckingForUnsavedRecord = true;
                string msgCaption = "Save Changes?";
                switch (MessageBoxYesNoQuestion.Show("The current record has been changed.  Do you want to save the changes?", msgCaption))
                {
                    case (DialogResult.Yes):
                        // IsDirty is not cleared here; it is cleared when the binding source's
                        // current item changes.
                        HandleButtonClick("Save");
                        break;

                    case (DialogResult.No):
                        // Discards the pending edit on the current item so the grid shows the
                        // stored values again.
                        GridViewBindingSource.CancelEdit();
                        IsDirty = false;
                        break;
                }
                CheckingForUnsavedRecord = false;
            }
        }

        #endregion
        #region Load Event

        /// <summary>
        /// Handles the Load event of the DataEntryControlBase control.  The Model View Presenter will handle loading the data entry controls
        /// after the form loads
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DataEntryControlBase_Load(object sender, EventArgs e)
        {
            FormHasLoaded = true;
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            saveFileDialog1 = new SaveFileDialog();
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "csv";
            saveFileDialog1.Title = "Export to...";
            // 
            // DataEntryControlBase
            // 
            this.Name = "DataEntryControlBase";
        }
        #endregion
        #region Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Application.Idle is a static event that holds a reference to this control;
                // without this the handler keeps running and the control stays reachable after
                // disposal.
                Application.Idle -= Application_Idle;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
