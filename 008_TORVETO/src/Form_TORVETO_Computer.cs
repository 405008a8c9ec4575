/*
 * Builds the computer dialog, then hands the form to one code object that does all the work. The
 * constructor runs InitializeComponent first, then creates that object with the two flags, so the
 * object can read the finished controls. Callers then assign DsComputer to store the record and
 * fill the controls, and read it back after the dialog closes. Each control event goes to the
 * matching method of the code object, which reaches the controls through the public properties at
 * the end.
 */
using System;
using System.Windows.Forms;

using IST_Library;
using static DKI_Library.TypDKI;

namespace TORVETO
{
    /// <summary>
    /// Dialog for a new computer, one computer or a group of computers (more); the work is done by
    /// Form_TORVETO_Computer_Code, this form only holds the controls and forwards their events.
    /// </summary>
    public partial class Form_TORVETO_Computer : IST_Form_LowFix_WithBorder
    {
        /// <summary>
        /// The single code object shared by every event handler and by DsComputer; it is assigned
        /// once, in the constructor.
        /// </summary>
        private Form_TORVETO_Computer_Code _code;

        /// <summary>
        /// The title goes to both the title label and the window caption, while dsNeu and more are
        /// passed unchanged to the code object.
        /// </summary>
        public Form_TORVETO_Computer(string title, bool dsNeu, bool more)
        {
            InitializeComponent();

            IST_Label_Title.Text = title;
            Text = title;
            BorderView = 2;
            StartPosition = FormStartPosition.CenterParent;

            // The code class reads the controls, so it is created after InitializeComponent.
            _code = new Form_TORVETO_Computer_Code(this, dsNeu, more);

            ti.Set_Icon(this);
        }

        /// <summary>
        /// Setting it fills the controls from the record; after OK it holds the edited record.
        /// </summary>
        public ListComputer DsComputer
        {
            // Returns whatever record the code object currently holds, not the control values read
            // at this moment.
            get => _code.DsComputerSave;
            set
            {
                // The record is stored before Init_Main runs, so any Change_Value raised while the
                // controls are being filled already finds the new record in the code object.
                _code.DsComputerSave = value;
                _code.Init_Main(value);
            }
        }

        #region Events
        /// <summary>
        /// Many text and combo boxes share this handler, and it passes no sender, so the code
        /// object cannot tell which control changed.
        /// </summary>
        private void Change_Value(object sender, EventArgs e) => _code.Change_Value();
        private void TextBox_Name_KeyPress(object sender, KeyPressEventArgs e) => _code.TextBox_Name_KeyPress(e);
        private void ComboBox_MAC_KeyPress(object sender, KeyPressEventArgs e) => _code.ComboBox_MAC_KeyPress(e);
        private void ComboBox_WinKey_SelectedIndexChanged(object sender, EventArgs e) => _code.ComboBox_WinKey_SelectedIndexChanged();
        private void ComboBox_WinKey_KeyPress(object sender, KeyPressEventArgs e) => _code.ComboBox_WinKey_KeyPress(e);
        private void ComboBox_Lizenz_KeyPress(object sender, KeyPressEventArgs e) => _code.ComboBox_Lizenz_KeyPress(e);
        private void ComboBox_Master_SelectedIndexChanged(object sender, EventArgs e) => _code.ComboBox_Master_SelectedIndexChanged();
        private void CheckBox_KennwortSichtbar_CheckedChanged(object sender, EventArgs e) => _code.CheckBox_KennwortSichtbar_CheckedChanged();
        private void Button_Vorgabe_Click(object sender, EventArgs e) => _code.Button_Vorgabe_Click();
        private void Button_Abbrechen_Click(object sender, EventArgs e) => _code.Button_Abbrechen_Click();
        private void Button_Speichern_Click(object sender, EventArgs e) => _code.Button_Speichern_Click();
        /// <summary>
        /// The event arguments are passed on so the code object can set e.Cancel and keep the
        /// dialog open.
        /// </summary>
        private void Form_DS_ComputerTORVETO_FormClosing(object sender, FormClosingEventArgs e) => _code.Form_DS_ComputerTORVETO_FormClosing(e);
        #endregion

        #region Zugriff von Außen
        /// <summary>
        /// Setting one of these properties only replaces the field; the control that
        /// InitializeComponent added to Controls stays on the form and keeps its event handlers.
        /// </summary>
        public IST_TextBox TextBox_Name { get => textBox_Name; set => textBox_Name = value; }
        public IST_TextBox TextBox_Beschreibung { get => textBox_Beschreibung; set => textBox_Beschreibung = value; }
        public IST_ComboBox ComboBox_Gruppe { get => comboBox_Gruppe; set => comboBox_Gruppe = value; }
        public IST_ComboBox ComboBox_MAC { get => comboBox_MAC; set => comboBox_MAC = value; }
        public IST_ComboBox ComboBox_WinKey { get => comboBox_WinKey; set => comboBox_WinKey = value; }
        public IST_TextBox TextBox_Organisation { get => textBox_Organisation; set => textBox_Organisation = value; }
        public IST_TextBox TextBox_Besitzer { get => textBox_Besitzer; set => textBox_Besitzer = value; }
        public IST_ComboBox ComboBox_Lizenz { get => comboBox_Lizenz; set => comboBox_Lizenz = value; }
        public IST_ComboBox ComboBox_Master { get => comboBox_Master; set => comboBox_Master = value; }
        public IST_TextBox TextBox_MasterPort { get => textBox_MasterPort; set => textBox_MasterPort = value; }
        public IST_TextBox TextBox_PcwPwd { get => textBox_PcwPwd; set => textBox_PcwPwd = value; }
        public IST_TextBox TextBox_StandardBenutzerName { get => textBox_StandardBenutzerName; set => textBox_StandardBenutzerName = value; }
        public IST_TextBox TextBox_StandardBenutzerKennwort { get => textBox_StandardBenutzerKennwort; set => textBox_StandardBenutzerKennwort = value; }
        public IST_CheckBox CheckBox_KennwortSichtbar { get => checkBox_KennwortSichtbar; set => checkBox_KennwortSichtbar = value; }
        public Panel Panel_DKI { get => panel_DKI; set => panel_DKI = value; }
        public IST_TextBox TextBox_DkiBenutzerName { get => textBox_DkiBenutzerName; set => textBox_DkiBenutzerName = value; }
        public IST_TextBox TextBox_DKIBenutzerKennwort { get => textBox_DKIBenutzerKennwort; set => textBox_DKIBenutzerKennwort = value; }
        public IST_TextBox TextBox_ShareName { get => textBox_ShareName; set => textBox_ShareName = value; }
        public IST_TextBox TextBox_ShareUser { get => textBox_ShareUser; set => textBox_ShareUser = value; }
        public IST_TextBox TextBox_SharePassword { get => textBox_SharePassword; set => textBox_SharePassword = value; }
        public IST_Button2_Small Button_Abbrechen { get => button_Abbrechen; set => button_Abbrechen = value; }
        public IST_Button1_Small Button_Speichern { get => button_Speichern; set => button_Speichern = value; }
        #endregion
    }
}
