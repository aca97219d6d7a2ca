/*
 * Shows a message box with only an OK button and the information icon.
 */
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    public static class MessageBoxInformation
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
