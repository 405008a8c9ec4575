using System.IO;
using System.Windows.Forms;

namespace LanriRia
{
    /// <summary>
    /// Licence of the program. No rule for a valid licence is known: the licence file is read,
    /// but nothing in it counts as a licence, so Licecsee, Info0-2, Host and MacLicense stay unset.
    /// </summary>
    public class DKSLizenz
    {
        public string Licecsee;
        public string Info0;
        public string Info1;
        public string Info2;
        public string Host;
        public string MacLicense;

        public DKSLizenz(string lizenzDatei, string programm, bool anzeigen)
        {
            if (File.Exists(lizenzDatei)) File.ReadAllBytes(lizenzDatei);
        }

        /// <summary>
        /// KeyPress handler of a key field: letters and digits are taken, grouped into blocks of
        /// group characters joined by '-' (e.g. "ABCDE-FGHIJ"); nothing is added past maxLength.
        /// Control keys (backspace ...) stay with the combo box, all other keys are dropped.
        /// </summary>
        public static void InputKey_Combobox(KeyPressEventArgs e, ComboBox comboBox, int maxLength, int group)
        {
            if (char.IsControl(e.KeyChar)) return;
            e.Handled = true;
            if (!char.IsLetterOrDigit(e.KeyChar)) return;

            int start = comboBox.SelectionStart;
            string text = comboBox.Text.Remove(start, comboBox.SelectionLength);
            string vorne = text.Substring(0, start).Replace("-", "") + e.KeyChar;
            string zeichen = vorne + text.Substring(start).Replace("-", "");

            string key = string.Empty;
            for (int i = 0; i < zeichen.Length; i++)
            {
                if (i > 0 && i % group == 0) key += "-";
                key += zeichen[i];
            }
            if (key.Length > maxLength) return;

            comboBox.Text = key;
            // the caret stays behind the typed character
            comboBox.SelectionStart = vorne.Length + (vorne.Length - 1) / group;
            comboBox.SelectionLength = 0;
        }
    }
}
