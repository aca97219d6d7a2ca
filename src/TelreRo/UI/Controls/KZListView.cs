using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.UI.Controls
{
    public class KZListView : ListView
    {
        /// <summary>
        /// Gives every second item a shaded back colour, so rows are easier to follow.
        /// </summary>
        public void AlternateListViewColors()
        {
            foreach (ListViewItem item in this.Items)
            {
                item.BackColor = item.Index % 2 == 0 ? this.BackColor : Color.WhiteSmoke;
            }
        }
    }
}
