/*
 * Thin wrappers over MessageBox.Show that caption every box with the program's product name and
 * pick a fixed button set and icon; the two-button ones return the button that was pressed.
 */
using System.Windows.Forms;

namespace Raltanex.WinFormsUtils
{
    /// <summary>
    /// Message boxes captioned with the program's name.
    /// </summary>
    public static class MessageBoxUtils
    {
        public static void InfoOk(string text)
        {
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ErrorOk(string text)
        {
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult QuestionOkCancel(string text)
        {
            return MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static DialogResult WarningOkCancel(string text)
        {
            return MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        public static DialogResult WarningOkCancelFormat(string format, params object[] args)
        {
            // string.Format throws FormatException when the format refers to more arguments than
            // were given, and then no box is shown.
            return WarningOkCancel(string.Format(format, args));
        }
    }
}
