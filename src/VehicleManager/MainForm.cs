using System;
using System.Windows.Forms;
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
        }

        public VehicleViewPresenter VehicleViewPresenter { get; }

        #region Event Handlers

        /// <summary>
        /// The presenter loads the vehicles once the window has loaded.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.VehicleViewPresenter.LoadVehicles();
        }

        #endregion
    }
}
