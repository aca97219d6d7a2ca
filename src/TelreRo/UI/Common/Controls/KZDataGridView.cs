using System.Windows.Forms;

namespace TelreRo.UI.Common.Controls
{
    public class KZDataGridView : DataGridView
    {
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
    }
}
