using System;
using System.Windows.Forms;
using TelreRo.VehicleMaintenance.UserControls;

namespace VehicleManager.ViewManager
{
    /// <summary>
    /// The Vehicles screen: a grid of the VEHICLES table with its toolbar. Its presenter loads and
    /// stores the data.
    /// </summary>
    public partial class VehicleView : DataEntryControlBase
    {
        #region Events

        // Raised once a change to the vehicle list is stored, so other screens can reload it.
        public static event EventHandler SaveVehicle;
        public static event EventHandler DeleteVehicle;
        public static event EventHandler SetActive;
        public static event EventHandler SetInactive;

        /// <summary>
        /// Raised by Set Active with STATUS 1 and by Set Inactive with STATUS 0.
        /// </summary>
        public event EventHandler<int> StatusChangeClicked;

        #endregion

        public VehicleView()
        {
            InitializeComponent();
            this.EntryGridView = this.kzDataGridViewVehicles;
            this.IdColumn = 1;
            this.TypeOfEntry = "Vehicles";
        }

        #region Overrides

        public override bool EnableNew
        {
            get { return this.toolStripButtonNew.Enabled; }
            set { this.toolStripButtonNew.Enabled = value; }
        }

        public override bool EnableSave
        {
            get { return this.toolStripButtonSave.Enabled; }
            set { this.toolStripButtonSave.Enabled = value; }
        }

        public override bool EnableDelete
        {
            get { return this.toolStripButtonDelete.Enabled; }
            set { this.toolStripButtonDelete.Enabled = value; }
        }

        public override bool EnableDataEntry
        {
            get { return !this.kzDataGridViewVehicles.ReadOnly; }
            set { this.kzDataGridViewVehicles.ReadOnly = !value; }
        }

        #endregion

        /// <summary>
        /// Raises the static event that matches the stored change, named by its button's text.
        /// </summary>
        public void OnVehiclesChanged(string buttonText)
        {
            switch (buttonText)
            {
                case "Save":
                    SaveVehicle?.Invoke(this, EventArgs.Empty);
                    break;
                case "Delete":
                    DeleteVehicle?.Invoke(this, EventArgs.Empty);
                    break;
                case "Set Active":
                    SetActive?.Invoke(this, EventArgs.Empty);
                    break;
                case "Set Inactive":
                    SetInactive?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }

        #region Event Handlers

        private void toolStripVehicles_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Text)
            {
                case "Set Active":
                    StatusChangeClicked?.Invoke(this, 1);
                    break;
                case "Set Inactive":
                    StatusChangeClicked?.Invoke(this, 0);
                    break;
                default:
                    HandleButtonClick(e.ClickedItem.Text);
                    break;
            }
        }

        /// <summary>
        /// An edit typed into the grid marks the record as changed.
        /// </summary>
        private void kzDataGridViewVehicles_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.IsDirty = true;
        }

        #endregion
    }
}
