using System.ComponentModel;
using System.Windows.Forms;

namespace TelreRo.UI.Common.Controls
{
    public class KZDataGridView : DataGridView
    {
        private bool leavingRow;

        /// <summary>
        /// Lets the columns share the grid's width evenly.
        /// </summary>
        public void FillColumnsEvenly()
        {
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (DataGridViewColumn column in this.Columns)
            {
                column.FillWeight = 100;
            }
        }

        /// <summary>
        /// Mono raises RowLeave on every change of the current cell, then enters the cell it found
        /// before RowLeave ran, which a RowLeave handler that saves and so re-sorts the rows has
        /// taken out of the grid. A move to another row therefore leaves the current row first and
        /// then enters the cell now at the chosen place; a move within the row raises no RowLeave.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            this.leavingRow = rowIndex != (this.CurrentCell?.RowIndex ?? -1);
            if (this.leavingRow && !base.SetCurrentCellAddressCore(-1, -1, setAnchorCellAddress, validateCurrentCell, false))
            {
                return false;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        /// <summary>
        /// Mono's binding begins an edit only on the first item it shows, so "No" at the save
        /// prompt could not undo an edit of any row entered later. The row's item is therefore put
        /// in edit when a cell edit starts, and leaving the row without saving cancels it.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            (this.Rows[e.RowIndex].DataBoundItem as IEditableObject)?.BeginEdit();
            base.OnCellBeginEdit(e);
        }

        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            if (this.leavingRow)
            {
                base.OnRowLeave(e);
            }
        }
    }
}
