/*
 * Asks a question with Yes and No buttons and returns the button chosen.
 */
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    public static class MessageBoxYesNoQuestion
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
