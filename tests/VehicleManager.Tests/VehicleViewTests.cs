/*
 * Drives the vehicles tab of a shown main window the way a user would. Tool strip clicks go
 * through Click, key presses and cell clicks are raised through the controls' protected handlers
 * by reflection, and modal dialogs are answered by watchers armed before the action. Each test
 * seeds vehicles by SQL, acts on the grid and then checks both the grid and the database, so the
 * screen and the stored rows must agree. VehicleView's static events are subscribed only around
 * the action they watch and removed again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TelreRo.UI.Common.Controls;
using TelreRo.VehicleManager.BLL;
using VehicleManager.ViewManager;
using Xunit;

namespace VehicleManager.Tests
{
    /// <summary>
    /// The Vehicles tab's jobs, run through MainForm as a user would.
    /// </summary>
    public class VehicleViewTests : TestSupport
    {
        private const string Tool = "toolStripVehicles";

        private static KZDataGridView Grid(Form form)
        {
            return Find<KZDataGridView>(form, "kzDataGridViewVehicles");
        }

        /// <summary>
        /// A key pressed while the control has the focus raises its KeyDown.
        /// </summary>
        private static void PressKey(Control control, Keys key)
        {
            // OnKeyDown is protected, so reflection raises KeyDown on the control directly.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        /// <summary>
        /// A left click on the cell, through the grid's own mouse handling.
        /// </summary>
        private static void ClickCell(KZDataGridView grid, int row, string column)
        {
            // GetCellDisplayRectangle gives an empty rectangle for a cell out of view, which would
            // put the click at the grid's corner, so callers click rows that are shown.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, true);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // Down is raised before up, as in a real click.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Types the file name into the export dialog's file name box and accepts it.
        /// </summary>
        private static Func<bool> ChooseExportFile(string file)
        {
            return WhenDialog("Export to...", dialog =>
            {
                // The box is found by its name or as any combo box holding the suggested name
                // Vehicles.csv; First throws if none does.
                dialog.Controls.Find("fileNameComboBox", true).Concat(dialog.Controls.OfType<ComboBox>())
                    .First(box => box.Text == "Vehicles.csv").Text = file;
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        private static void AddVehicles(params string[] numbers)
        {
            foreach (string number in numbers)
            {
                // Each vehicle gets the same make and STATUS 1, so all are active and share a make
                // the edit tests can compare against.
                Sql("INSERT INTO VEHICLES (VEHICLENUMBER, MAKE, STATUS) VALUES ('" + number + "', 'Ford', 1)");
            }
        }

        [Fact]
        public void OpensOnTheVehiclesTabWithTheirCount()
        {
            AddVehicles("V1", "V2");
            MainForm form = ShowMainForm();

            Assert.Equal(2, Grid(form).RowCount);
            // The tab title carries the row count.
            Assert.Equal("Vehicles (2)", Find<TabControl>(form, "tabControlMain").SelectedTab.Text);
        }

        /// <summary>
        /// Opens and closes a main window in a frame of its own, so no local still holds its screens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference[] OpenAndClose()
        {
            MainForm form = ShowMainForm();
            // Only weak references leave this frame; NoInlining keeps the form and screen locals
            // from living on in the caller's frame.
            WeakReference[] screens = { new WeakReference(Find<VehicleView>(form, "vehicleView")), new WeakReference(form.ReportView) };
            form.Dispose();
            return screens;
        }

        [Fact]
        public void AClosedWindowLetsGoOfItsScreens()
        {
            AddVehicles("V1");
            WeakReference[] screens = OpenAndClose();
            // Collect, wait for finalizers, then collect again, so objects released by finalizers
            // are gathered in the second pass.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            Assert.DoesNotContain(screens, screen => screen.IsAlive);
        }

        [Fact]
        public void NewAndSaveStoresTheVehicle()
        {
            MainForm form = ShowMainForm();
            Click(form, Tool, "toolStripButtonNew");
            // New puts the empty row at index 0.
            Grid(form).Rows[0].Cells["VEHICLENUMBER"].Value = "T-100";
            Click(form, Tool, "toolStripButtonSave");

            // The stored row has the typed number and STATUS 1, though no status was entered.
            Assert.Equal("T-100|1", Sql("SELECT VEHICLENUMBER || '|' || STATUS FROM VEHICLES"));
            Assert.True(Find<ToolStrip>(form, Tool).Items["toolStripButtonNew"].Enabled);
            Click(form, Tool, "toolStripButtonRefresh");
            Assert.Equal(1, Grid(form).RowCount);
            Assert.Equal("Vehicles (1)", form.Controls.Find("tabPageVehicles", true)[0].Text);
        }

        [Fact]
        public void DeleteAsksFirstAndNoKeepsTheRows()
        {
            AddVehicles("V1", "V2");
            MainForm form = ShowMainForm();
            Grid(form).SelectAll();

            // No must keep both rows; the second click, answered Yes, deletes them and raises the
            // static DeleteVehicle event, whose handler is removed right after.
            Func<bool> asked = Answer("Delete entries?", DialogResult.No);
            Click(form, Tool, "toolStripButtonDelete");
            Assert.True(asked());
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM VEHICLES"));

            bool raised = false;
            EventHandler handler = (sender, e) => raised = true;
            VehicleView.DeleteVehicle += handler;
            asked = Answer("Delete entries?", DialogResult.Yes);
            Click(form, Tool, "toolStripButtonDelete");
            VehicleView.DeleteVehicle -= handler;
            Assert.True(asked() && raised);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM VEHICLES"));
            Assert.Equal(0, Grid(form).RowCount);
        }

        /// <summary>
        /// Text still being typed in a cell stays with its own vehicle when Delete or New changes
        /// the rows.
        /// </summary>
        [Fact]
        public void DeleteOrNewWhileACellIsEditedLeavesTheOtherVehiclesAlone()
        {
            AddVehicles("V1", "V2", "V3");
            MainForm form = ShowMainForm();
            KZDataGridView grid = Grid(form);
            // Armed once for the whole test and expected never to fire: neither Delete nor New may
            // ask to save the half-typed text.
            Func<bool> asked = Answer("Save Changes?", DialogResult.Yes);

            // A middle row, then the row that is last.
            foreach (string remaining in new[] { "V1|Ford,V3|Ford", "V1|Ford" })
            {
                // The first pass deletes V2, a middle row; the second deletes V3, by then the last
                // row. Each time the uncommitted edit is in the deleted row, and the other rows
                // must keep their seeded make in both the grid and the database.
                ClickCell(grid, 1, "MAKE");
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Opel";
                Func<bool> confirmed = Answer("Delete entry?", DialogResult.Yes);
                Click(form, Tool, "toolStripButtonDelete");

                Assert.True(confirmed());
                Assert.Equal(remaining, Sql("SELECT GROUP_CONCAT(VEHICLENUMBER || '|' || MAKE) FROM (SELECT * FROM VEHICLES ORDER BY VEHICLEID)"));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal("Ford", row.Cells["MAKE"].Value));
            }
            ClickCell(grid, 0, "MAKE");
            Assert.Equal(0, grid.CurrentCell.RowIndex);

            grid.BeginEdit(true);
            grid.EditingControl.Text = "Fiat";
            // New inserts a row at the top, so the edited V1 moves to row 1 with its typed text
            // still in the cell, while the database keeps the seeded make.
            Click(form, Tool, "toolStripButtonNew");

            Assert.Equal(DBNull.Value, grid.Rows[0].Cells["MAKE"].Value);
            Assert.Equal("Fiat", grid.Rows[1].Cells["MAKE"].Value);
            Assert.Equal("V1|Ford", Sql("SELECT VEHICLENUMBER || '|' || MAKE FROM VEHICLES"));
            Assert.False(asked());
        }

        [Fact]
        public void DeleteIsRefusedWhenTheDatabaseIsReadOnly()
        {
            AddVehicles("V1");
            MainForm form = ShowMainForm();
            Grid(form).SelectAll();
            // The read-only attribute makes writes fail; TestSupport's Dispose clears it before
            // deleting the file.
            File.SetAttributes(TelreRo.Common.DAL.TelreRoDatabase.DatabaseFile, FileAttributes.ReadOnly);

            Func<bool> refused = Answer("Not authorized", DialogResult.OK);
            Click(form, Tool, "toolStripButtonDelete");

            Assert.True(refused());
            refused = Answer("Not authorized", DialogResult.OK);
            PressKey(Grid(form), Keys.Delete);
            Assert.True(refused());
            refused = Answer("Not authorized", DialogResult.OK);
            // The direct ToolBarClick route is also given a Yes for a confirmation, so a
            // confirmation shown before the refusal does not block the test.
            Answer("Delete entry?", DialogResult.Yes);
            Find<VehicleView>(form, "vehicleView").ToolBarClick("Delete");
            Assert.True(refused());
            // All three ways to delete are refused, and the vehicle stays.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM VEHICLES"));
        }

        [Fact]
        public void ExportWritesTheTableToTheChosenFile()
        {
            // The comma in V,2 makes its exported value quoted.
            AddVehicles("V1", "V,2");
            MainForm form = ShowMainForm();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");

            Func<bool> chosen = ChooseExportFile(file);
            Click(form, Tool, "toolStripButtonExport");

            Assert.True(chosen());
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // A header plus two rows; the header begins VEHICLENUMBER,VEHICLEID, and V,2 has id 2.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("VEHICLENUMBER,VEHICLEID,", lines[0]);
            Assert.StartsWith("\"V,2\",2,", lines[2]);
        }

        [Fact]
        public void ExportOfNoRowsSaysThereIsNothingToExport()
        {
            MainForm form = ShowMainForm();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            Func<bool> chosen = ChooseExportFile(file);
            Func<bool> told = Answer("No data", DialogResult.OK);
            Click(form, Tool, "toolStripButtonExport");

            // The file is still chosen before the No data message appears, and no file is written.
            Assert.True(chosen() && told());
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void RefreshReloadsFromTheDatabase()
        {
            MainForm form = ShowMainForm();
            AddVehicles("V1");
            // A row added after the window opened is not shown until Refresh.
            Assert.Equal(0, Grid(form).RowCount);

            Click(form, Tool, "toolStripButtonRefresh");
            Assert.Equal(1, Grid(form).RowCount);
        }

        [Fact]
        public void SetInactiveAndActiveChangeTheStatusOfTheSelectedVehicles()
        {
            AddVehicles("V1", "V2");
            MainForm form = ShowMainForm();
            Grid(form).ClearSelection();
            // Only row 1, V2, is selected, so only its STATUS changes: 1,0 after SetInactive, 1,1
            // after SetActive; one handler on both static events counts 2.
            Grid(form).Rows[1].Selected = true;
            int raised = 0;
            EventHandler handler = (sender, e) => raised++;
            VehicleView.SetInactive += handler;
            VehicleView.SetActive += handler;

            Click(form, Tool, "toolStripButtonSetInactive");
            Assert.Equal("1,0", Sql("SELECT GROUP_CONCAT(STATUS) FROM (SELECT STATUS FROM VEHICLES ORDER BY VEHICLEID)"));
            Click(form, Tool, "toolStripButtonSetActive");
            VehicleView.SetInactive -= handler;
            VehicleView.SetActive -= handler;

            Assert.Equal("1,1", Sql("SELECT GROUP_CONCAT(STATUS) FROM (SELECT STATUS FROM VEHICLES ORDER BY VEHICLEID)"));
            Assert.Equal(2, raised);
        }

        [Theory]
        [InlineData(DialogResult.Yes, "Edited")]
        [InlineData(DialogResult.No, "Ford")]
        public void LeavingAnEditedRowAsksToSaveIt(DialogResult answer, string stored)
        {
            AddVehicles("V1", "V2");
            MainForm form = ShowMainForm();
            KZDataGridView grid = Grid(form);

            // A row entered again, not only the first one shown, is edited.
            ClickCell(grid, 1, "MAKE");
            ClickCell(grid, 0, "MAKE");
            grid.BeginEdit(true);
            grid.EditingControl.Text = "Edited";

            // Another cell of the same row is not leaving the row.
            Func<bool> asked = Answer("Save Changes?", answer);
            grid.CurrentCell = grid.Rows[0].Cells["MODEL"];
            Application.DoEvents();
            Assert.False(asked());

            // Clicking row 1 leaves row 0, so the prompt appears; Yes keeps Edited, while No
            // restores the seeded make.
            ClickCell(grid, 1, "MAKE");

            Assert.True(asked());
            Assert.Equal(stored, grid.Rows[0].Cells["MAKE"].Value);

            // A later save of another vehicle stores no discarded edit.
            Click(form, Tool, "toolStripButtonSetInactive");
            // SetInactive acts on row 1 and saves; V1's stored make must equal what the answer
            // kept.
            Assert.Equal(stored, Sql("SELECT MAKE FROM VEHICLES WHERE VEHICLENUMBER = 'V1'"));
        }

        [Fact]
        public void SavingANewVehicleOnLeavingItsRowKeepsTheGridWorking()
        {
            AddVehicles("V1", "V2");
            MainForm form = ShowMainForm();
            KZDataGridView grid = Grid(form);
            Click(form, Tool, "toolStripButtonNew");
            // After New, the empty row is row 0.
            grid.CurrentCell = grid.Rows[0].Cells["VEHICLENUMBER"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "Y-400";

            Func<bool> asked = Answer("Save Changes?", DialogResult.Yes);
            // The rows are now the new one, V1 and V2; clicking row 2 leaves the new row, and the
            // Yes answer saves it.
            ClickCell(grid, 2, "VEHICLENUMBER");

            Assert.True(asked());
            // The new vehicle gets id 3 after the two seeded ones; once saved, the grid shows it
            // as row 2 with that id, and the current cell is on that row.
            Assert.Equal(3L, Sql("SELECT VEHICLEID FROM VEHICLES WHERE VEHICLENUMBER = 'Y-400'"));
            Assert.Equal("Y-400", grid.Rows[2].Cells["VEHICLENUMBER"].Value);
            Assert.Equal(3L, Convert.ToInt64(grid.Rows[2].Cells["VEHICLEID"].Value));
            Assert.Equal(2, grid.CurrentCell.RowIndex);
        }
    }
}
