/*
 * Static wrappers around MessageBox.Show, each fixing the buttons and icon for one kind of
 * message; only the OK/Cancel and Yes/No variants return the pressed button, so callers can branch
 * on it.
 */
using System.Windows.Forms;

namespace LanriRia
{
    /// <summary>
    /// Meldungsfenster
    /// </summary>
    public class DksMBox
    {
        public static void Hinweis_OK(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Hinweis_OkCancel(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        }

        public static DialogResult Question_YesNo(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void Error_OK(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the text with an OK button, no icon and an empty caption.
        /// </summary>
        public static void Meldung(string text)
        {
            MessageBox.Show(text);
        }
    }

    /// <summary>
    /// Inherits every static method unchanged and only adds another name to call them by.
    /// </summary>
    public class DranodorMBox : DksMBox
    {
    }
}
