namespace VehicleManager.ViewManager
{
    partial class VehicleView
    {
        private System.Windows.Forms.ToolStrip toolStripVehicles;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetActive;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetInactive;
        private TelreRo.UI.Common.Controls.KZDataGridView kzDataGridViewVehicles;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripVehicles = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSetActive = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetInactive = new System.Windows.Forms.ToolStripButton();
            this.kzDataGridViewVehicles = new TelreRo.UI.Common.Controls.KZDataGridView();
            this.toolStripVehicles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kzDataGridViewVehicles)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripVehicles
            // 
            this.toolStripVehicles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonSave,
            this.toolStripButtonDelete,
            this.toolStripButtonExport,
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonSetActive,
            this.toolStripButtonSetInactive});
            this.toolStripVehicles.Name = "toolStripVehicles";
            this.toolStripVehicles.TabIndex = 0;
            this.toolStripVehicles.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripVehicles_ItemClicked);
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Text = "New";
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Text = "Save";
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = "Delete";
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Text = "Export";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Text = "Refresh";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButtonSetActive
            // 
            this.toolStripButtonSetActive.Name = "toolStripButtonSetActive";
            this.toolStripButtonSetActive.Text = "Set Active";
            // 
            // toolStripButtonSetInactive
            // 
            this.toolStripButtonSetInactive.Name = "toolStripButtonSetInactive";
            this.toolStripButtonSetInactive.Text = "Set Inactive";
            // 
            // kzDataGridViewVehicles
            // 
            this.kzDataGridViewVehicles.AllowUserToAddRows = false;
            this.kzDataGridViewVehicles.AllowUserToDeleteRows = false;
            this.kzDataGridViewVehicles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kzDataGridViewVehicles.Name = "kzDataGridViewVehicles";
            this.kzDataGridViewVehicles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kzDataGridViewVehicles.TabIndex = 1;
            this.kzDataGridViewVehicles.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.kzDataGridViewVehicles_CellValueChanged);
            // 
            // VehicleView
            // 
            this.Controls.Add(this.kzDataGridViewVehicles);
            this.Controls.Add(this.toolStripVehicles);
            this.Name = "VehicleView";
            this.Size = new System.Drawing.Size(779, 499);
            this.toolStripVehicles.ResumeLayout(false);
            this.toolStripVehicles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kzDataGridViewVehicles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
