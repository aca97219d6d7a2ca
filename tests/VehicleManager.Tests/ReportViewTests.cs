/*
 * Drives the report screen inside a shown main window: selecting reports in its list, picking a
 * vehicle, ticking page breaks and pressing the preview tool strip buttons, then reading the
 * preview's document text. Dialogs the screen opens are answered by the TestSupport watchers,
 * which must be armed before the action that opens them. The constructor seeds two active vehicles
 * and one inactive one, with fuel entries dated five days before today so they stay recent
 * whenever the tests run.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;
using Krypton.Toolkit;
using TelreRo.Common;
using TelreRo.VehicleMaintenance;
using Xunit;

namespace VehicleManager.Tests
{
    /// <summary>
    /// The Reports tab's jobs, run through MainForm as a user would.
    /// </summary>
    public class ReportViewTests : TestSupport
    {
        private readonly MainForm form;

        public ReportViewTests()
        {
            string day = DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd") + " 00:00:00";
            Sql(@"INSERT INTO VEHICLES (VEHICLEID, VEHICLENUMBER, LONGVEHICLEDESCRIPTION, MAKE, STATUS) VALUES
                    (1, 'T1', 'Truck one', 'Ford', 1), (2, 'T2', 'Truck two', 'Mack', 1), (3, 'OLD', 'Old van', 'Gone', 0);
                INSERT INTO FUELLOG (VEHICLEID, FILLUPDATE, ODOMETERCHANGE, ODOMETERUNIT, VOLUME, COST) VALUES
                    (1, '" + day + "', 300, 'Miles', 30, 45), (2, '" + day + "', 80, 'Miles', 10, 15);");
            this.form = ShowMainForm();
        }

        private ReportView View
        {
            get { return this.form.ReportView; }
        }

        private KryptonListBox Reports
        {
            get { return Find<KryptonListBox>(this.View, "kryptonListBoxReports"); }
        }

        private KryptonComboBox Vehicles
        {
            get { return Find<KryptonComboBox>(this.View, "kryptonComboBoxVehicle"); }
        }

        private string Preview
        {
            get { return Find<PrintControl>(this.View, "printControl1").DocumentText; }
        }

        private void SelectReport(string reportName)
        {
            // FindStringExact gives -1 for an unknown name, which leaves no report selected;
            // DoEvents lets the selection handlers build the preview before the caller reads it.
            this.Reports.SelectedIndex = this.Reports.FindStringExact(reportName);
            Application.DoEvents();
        }

        private void ClickPreviewButton(string name)
        {
            Find<ToolStrip>(this.View, "toolStripPreview").Items[name].PerformClick();
            Application.DoEvents();
        }

        private static string[] Texts(ListControl list)
        {
            // Items are read from the bound DataRowViews and formatted by GetItemText, so they are
            // the texts the list shows; the cast throws if the list is bound to anything else.
            return ((System.Collections.IEnumerable)list.DataSource).Cast<System.Data.DataRowView>().Select(row => list.GetItemText(row)).ToArray();
        }

        [Fact]
        public void ListsTheReportsSortedWithNoneSelectedAndTheActiveVehicles()
        {
            string[] reports = Texts(this.Reports);

            // Fourteen reports in case-insensitive culture order, the personnel list not offered,
            // none selected at the start; the vehicle filter starts with the all-vehicles entry
            // and leaves out the inactive OLD.
            Assert.Equal(14, reports.Length);
            Assert.Equal(reports.OrderBy(name => name, StringComparer.CurrentCultureIgnoreCase), reports);
            Assert.DoesNotContain("Personnel List", reports);
            Assert.Equal(-1, this.Reports.SelectedIndex);
            Assert.Equal(new[] { "*All Vehicles*", "Truck one", "Truck two" }, Texts(this.Vehicles));
            Assert.Equal("Select a report in the list on the left.", this.Preview);
        }

        [Fact]
        public void EachListedReportPreviewsItsData()
        {
            foreach (string reportName in Texts(this.Reports))
            {
                // The watcher's result is read but not asserted, so a report that asks for no date
                // range passes too; a watcher left unused keeps polling until a dialog with its
                // caption appears or Dispose stops it.
                Func<bool> asked = Answer("Select Date Range", DialogResult.OK);
                this.SelectReport(reportName);
                // The report's title stands on a line of its own in the preview.
                Assert.Contains(Environment.NewLine + reportName + Environment.NewLine, this.Preview);
                asked();
            }
            this.SelectReport("Fuel Log Summary by Vehicle");
            Assert.Contains("T2", this.Preview.Split('\n').Single(line => line.StartsWith("T2")));
        }

        [Fact]
        public void CancellingTheDateRangeLeavesThePreviewAsItWas()
        {
            this.SelectReport("Vehicle List");
            string before = this.Preview;

            Func<bool> asked = Answer("Select Date Range", DialogResult.Cancel);
            this.SelectReport("Fuel Log Details");

            // The date range was asked for, and Cancel left the Vehicle List preview unchanged.
            Assert.True(asked());
            Assert.Equal(before, this.Preview);
        }

        [Fact]
        public void ChoosingAVehicleNarrowsTheReport()
        {
            this.SelectReport("Vehicle List");
            // Index 2 is Truck two, so T1's make leaves the preview and T2's appears; index 0, the
            // all-vehicles entry, brings T1's make back.
            this.Vehicles.SelectedIndex = 2;
            Application.DoEvents();
            Assert.DoesNotContain("Ford", this.Preview);
            Assert.Contains("Mack", this.Preview);

            this.Vehicles.SelectedIndex = 0;
            Application.DoEvents();
            Assert.Contains("Ford", this.Preview);
        }

        [Fact]
        public void PageBreakPutsEachGroupOnItsOwnPage()
        {
            this.SelectReport("Vehicle Information");
            Assert.Contains("Page 1 of 1", this.Preview);

            // Ticking the box alone rebuilds the preview; with each group on its own page, the
            // count goes from one page to two.
            Find<KryptonCheckBox>(this.View, "kryptonCheckBoxPageBreak").Checked = true;

            Assert.Contains("Page 2 of 2", this.Preview);
        }

        [Fact]
        public void OpenInNewWindowShowsTheReportInAModalPreview()
        {
            this.SelectReport("Vehicle List");
            string shown = null;
            Func<bool> opened = WhenDialog("Print Preview", preview =>
            {
                // The preview window's first control is read, then the window is closed so the
                // modal call returns.
                shown = ((PrintControl)preview.Controls[0]).DocumentText;
                preview.Close();
            });

            this.ClickPreviewButton("barButtonItemOpenInNewWindow");

            Assert.True(opened());
            Assert.Equal(this.Preview, shown);
        }

        [Theory]
        [InlineData(DialogResult.OK, true)]
        [InlineData(DialogResult.Cancel, false)]
        public void HeaderFooterEditsTheSelectedReportsText(DialogResult answer, bool applied)
        {
            this.SelectReport("Vehicle List");
            Func<bool> edited = WhenDialog("Options", options =>
            {
                // The header box is changed in both cases; the button pressed decides whether the
                // text reaches the preview and the REPORTS row.
                options.Controls.Find("textBoxHeader", true)[0].Text = "Fleet of the month";
                ((Button)(answer == DialogResult.OK ? options.AcceptButton : options.CancelButton)).PerformClick();
            });

            this.ClickPreviewButton("Options");

            Assert.True(edited());
            Assert.Equal(applied, this.Preview.Contains("Fleet of the month"));
            Assert.Equal(applied ? 1L : 0L, Sql("SELECT COUNT(*) FROM REPORTS WHERE REPORTHEADER = 'Fleet of the month' AND REPORTNAME = 'Vehicle List'"));
        }

        [Fact]
        public void PageSetupRebuildsTheReportAndKeepsThePaperForNextTime()
        {
            try
            {
                this.SelectReport("Vehicle List");
                int letterLines = this.Preview.Split('\n').Length;
                Func<bool> chosen = WhenDialog("Page Setup", setup =>
                {
                    ((ComboBox)setup.Controls.Find("comboBoxPaperKind", true)[0]).SelectedItem = PaperKind.Legal;
                    ((Button)setup.AcceptButton).PerformClick();
                });

                this.ClickPreviewButton("barButtonItemPageSetup");
                int legalLines = this.Preview.Split('\n').Length;
                // Closing the window and reloading the settings makes the paper check depend on
                // the stored value rather than one held in memory.
                this.form.Close();
                AppSettings.Default.Reload();

                Assert.True(chosen());
                // The preview is expected to grow by (1400 - 1100) / 25 = 12 lines on Legal paper.
                Assert.Equal(letterLines + (1400 - 1100) / 25, legalLines);
                Assert.Equal(PaperKind.Legal, AppSettings.Default.DefaultPaperKind);
            }
            finally
            {
                // Paper is set back to Letter and saved even when an assertion fails, because the
                // setting outlives this test.
                AppSettings.Default.DefaultPaperKind = PaperKind.Letter;
                AppSettings.Default.Save();
            }
        }

        [Fact]
        public void ChangesOnTheVehiclesTabReloadTheVehicleFilter()
        {
            // Grid clears the selection, so only row 1, Truck two, is set inactive, and the
            // vehicle filter drops it.
            Grid().Rows[1].Selected = true;
            Click(this.form, "toolStripVehicles", "toolStripButtonSetInactive");
            Assert.Equal(new[] { "*All Vehicles*", "Truck one" }, Texts(this.Vehicles));

            // A vehicle inserted straight into the table shows up in the filter only after Save
            // reloads it, and it is expected ahead of Truck one.
            Sql("INSERT INTO VEHICLES (LONGVEHICLEDESCRIPTION, STATUS) VALUES ('New bus', 1)");
            Click(this.form, "toolStripVehicles", "toolStripButtonSave");
            Assert.Equal(new[] { "*All Vehicles*", "New bus", "Truck one" }, Texts(this.Vehicles));
        }

        private DataGridView Grid()
        {
            DataGridView grid = Find<DataGridView>(this.form, "kzDataGridViewVehicles");
            // The selection is cleared so that the caller's own Selected setting is the only one.
            grid.ClearSelection();
            return grid;
        }

        [Fact]
        public void ServiceSchedulesEndAtTheChosenDateAndIncludeOverdueOnes()
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00";
            // All four were serviced today. Overdue oil, with an interval of -3 days, fell due
            // three days ago; Soon tyres is due in 30 days and Late brakes in 31; Inactive wash
            // belongs to the inactive vehicle 3.
            Sql("INSERT INTO SERVICESCHEDULE (VEHICLE_ID, SERVICENAME, LASTSERVICEDATE, INTERVALDAYS) VALUES " +
                "(1, 'Overdue oil', '" + today + "', -3), (1, 'Soon tyres', '" + today + "', 30), (2, 'Late brakes', '" + today + "', 31), (3, 'Inactive wash', '" + today + "', 1)");

            Func<bool> asked = Answer("Select Date Range", DialogResult.OK);
            this.SelectReport("Service Schedules");

            Assert.True(asked());
            // The range accepted with OK is expected to take in day 30 but not day 31, while
            // overdue entries from before its start still appear.
            Assert.Contains("Overdue oil", this.Preview);
            Assert.Contains("Soon tyres", this.Preview);
            Assert.DoesNotContain("Late brakes", this.Preview);
            Assert.DoesNotContain("Inactive wash", this.Preview);
        }

        [Fact]
        public void DateRangesCountFromToday()
        {
            DateRange last3Months = new DateRange(ReportDateRange.Last3Months);
            DateRange next30Days = new DateRange(ReportDateRange.Next30Days);

            // Last3Months ends today and starts three calendar months back; Next30Days starts
            // today and ends 30 days on.
            Assert.Equal(new[] { DateTime.Today.AddMonths(-3), DateTime.Today }, new[] { last3Months.BeginDate, last3Months.EndDate });
            Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(30) }, new[] { next30Days.BeginDate, next30Days.EndDate });
        }

        [Fact]
        public void RegistryKeyOfTheCurrentUserCanBeWritten()
        {
            // ReportView's own check and a direct writable open of the preview's layout key must
            // both succeed.
            Assert.True(ReportView.RegistryWritePermissions());
            Assert.NotNull(Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Developer Express\\XtraPrinting\\FormLayoutData", true));
        }
    }
}
