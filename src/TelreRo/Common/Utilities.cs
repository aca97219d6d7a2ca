using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TelreRo.Common
{
    public static class Utilities
    {
        /// <summary>
        /// Shows a count after a tab page's text, "Vehicles (3)", replacing a count shown before.
        /// </summary>
        public static void AddNumberToTabPageText(TabPage tabPage, int number)
        {
            tabPage.Text = Regex.Replace(tabPage.Text, @" \(\d+\)$", string.Empty) + " (" + number + ")";
        }
    }
}
