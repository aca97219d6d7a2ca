using System;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.VehicleManager.BLL;

namespace TelreRo.VehicleMaintenance.Forms
{
    /// <summary>
    /// Asks for the dates a report covers and, for the fuel reports, the odometer unit of the
    /// fill-ups to include.
    /// </summary>
    public partial class SelectDateRangeForm : Form
    {
        public SelectDateRangeForm(bool showOdometerUnit)
        {
            InitializeComponent();
            this.labelOdometerUnit.Visible = showOdometerUnit;
            this.comboBoxOdometerUnit.Visible = showOdometerUnit;

            PickListValues odometerUnits = new PickListValues();
            odometerUnits.LoadCategory("Odometer");
            foreach (System.Data.DataRowView unit in odometerUnits.DefaultView)
            {
                this.comboBoxOdometerUnit.Items.Add(unit["DisplayText"]);
            }
            this.comboBoxOdometerUnit.SelectedIndex = this.comboBoxOdometerUnit.Items.Count > 0 ? 0 : -1;
        }

        #region Properties

        public DateRange SelectedDateRange
        {
            set
            {
                this.dateTimePickerBegin.Value = value.BeginDate;
                this.dateTimePickerEnd.Value = value.EndDate;
            }
        }

        /// <summary>
        /// Whether the range looks back (Past) or ahead (Future).
        /// </summary>
        public DateRangeType RangeType { get; set; }

        public string SelectedOdometerUnitDescription
        {
            get { return Convert.ToString(this.comboBoxOdometerUnit.SelectedItem); }
        }

        /// <summary>
        /// The range as the reports print it: "begin – end" in short dates.
        /// </summary>
        public string SelectedDateRangeText
        {
            get { return this.dateTimePickerBegin.Value.ToShortDateString() + " – " + this.dateTimePickerEnd.Value.ToShortDateString(); }
        }

        #endregion
    }
}
