using System;
using System.Windows.Forms;

namespace TelreRo.VehicleMaintenance.Forms
{
    /// <summary>
    /// The program's options, one tab per kind; OK stores the changes, Cancel drops them.
    /// </summary>
    public partial class OptionsForm : Form
    {
        public OptionsForm()
        {
            InitializeComponent();
        }

        public void SelectTab(string tabPageName)
        {
            this.tabControlOptions.SelectTab(tabPageName);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.reportOptions1.SaveData();
        }
    }
}
