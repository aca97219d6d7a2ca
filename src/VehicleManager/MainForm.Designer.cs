namespace VehicleManager
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageVehicles;
        private System.Windows.Forms.TabPage tabPageReports;
        private VehicleManager.ViewManager.VehicleView vehicleView;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageVehicles = new System.Windows.Forms.TabPage();
            this.tabPageReports = new System.Windows.Forms.TabPage();
            this.vehicleView = new VehicleManager.ViewManager.VehicleView();
            this.tabControlMain.SuspendLayout();
            this.tabPageVehicles.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageVehicles);
            this.tabControlMain.Controls.Add(this.tabPageReports);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageVehicles
            // 
            this.tabPageVehicles.Controls.Add(this.vehicleView);
            this.tabPageVehicles.Name = "tabPageVehicles";
            this.tabPageVehicles.Text = "Vehicles";
            // 
            // tabPageReports
            // 
            this.tabPageReports.Name = "tabPageReports";
            this.tabPageReports.Text = "Reports";
            // 
            // vehicleView
            // 
            this.vehicleView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleView.Name = "vehicleView";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.tabControlMain);
            this.Name = "MainForm";
            this.Text = "Vehicle Manager";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageVehicles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
