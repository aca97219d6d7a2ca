using System;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.VehicleMaintenance;
using VehicleManager.Presenters;

namespace VehicleManager
{
    /// <summary>
    /// The program's window: one tab per screen.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            this.vehicleView.TabPageControl = this.tabPageVehicles;
            this.VehicleViewPresenter = new VehicleViewPresenter(this.vehicleView);

            // The Reports screen is a form of its own, embedded in its tab.
            this.ReportView = new ReportView { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
            this.tabPageReports.Controls.Add(this.ReportView);
            this.ReportView.Show();
        }

        public VehicleViewPresenter VehicleViewPresenter { get; }

        public ReportView ReportView { get; }

        #region Event Handlers

        /// <summary>
        /// The presenter loads the vehicles once the window has loaded.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.VehicleViewPresenter.LoadVehicles();
        }

        /// <summary>
        /// The user's settings, such as the paper kind of the reports, are kept for the next run.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppSettings.Default.Save();
        }

        #endregion
    }
}
