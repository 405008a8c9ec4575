using System;
using System.Windows.Forms;

using IST_Library;
using static DKI_Library.TypDKI;

namespace TORVETO
{
    /// <summary>
    /// Import of computers from a CSV file: choose the file, preview with its checks, import. The
    /// work is done by Form_TORVETO_Import_Code, this form only holds the controls and forwards
    /// their events.
    /// </summary>
    public partial class Form_TORVETO_Import : IST_Form_LowSizable_WithBorder
    {
        private Form_TORVETO_Import_Code _code;

        public Form_TORVETO_Import()
        {
            InitializeComponent();

            IST_Label_Title.Text = RESOURCE.Resource_Main.Action20_Import_Computer;
            Text = RESOURCE.Resource_Main.Action20_Import_Computer;
            BorderView = 2;
            StartPosition = FormStartPosition.CenterParent;

            // The code class reads the controls, so it is created after InitializeComponent.
            _code = new Form_TORVETO_Import_Code(this);

            ti.Set_Icon(this);
        }

        /// <summary>
        /// Password, licence, master and Windows key that every imported computer gets.
        /// </summary>
        public ListComputer ComputerDefault
        {
            get => _code.DefaultComputer;
            set => _code.DefaultComputer = value;
        }

        #region Events
        private void Button_DateiCSV_Click(object sender, EventArgs e) => _code.Button_DateiCSV_Click();
        private void TextBox_DateiCSV_TextChanged(object sender, EventArgs e) => _code.TextBox_DateiCSV_TextChanged();
        private void Button_Vorschau_Click(object sender, EventArgs e) => _code.Button_Vorschau_Click();
        private void Button_Import_Click(object sender, EventArgs e) => _code.Button_Import_Click();
        private void Button_Abbrechen_Click(object sender, EventArgs e) => _code.Button_Abbrechen_Click();
        #endregion

        #region Zugriff von Außen
        public IST_RichTextBox RichtTextBox_Kopf { get => richtTextBox_Kopf; set => richtTextBox_Kopf = value; }
        public IST_RichTextBox RichtTextBox_Fuß { get => richtTextBox_Fuß; set => richtTextBox_Fuß = value; }
        public IST_TextBox TextBox_DateiCSV { get => textBox_DateiCSV; set => textBox_DateiCSV = value; }
        public IST_DataGridView DataGridView_Computer { get => dataGridView_Computer; set => dataGridView_Computer = value; }
        public IST_Button1_Small Button_Vorschau { get => button_Vorschau; set => button_Vorschau = value; }
        public IST_Button1_Small Button_Import { get => button_Import; set => button_Import = value; }
        public IST_Button2_Small Button_Abbrechen { get => button_Abbrechen; set => button_Abbrechen = value; }
        #endregion
    }
}
