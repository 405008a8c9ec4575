using System;
using System.Windows.Forms;

namespace TORVETO
{
    /// <summary>
    /// Dialog for one computer, or for several at once (more): every event is forwarded to
    /// Form_TORVETO_Computer_Code, which fills, checks and saves the record.
    /// </summary>
    public class Form_TORVETO_Computer : IST_Library.IST_Form_LowFix_WithBorder
    {
        private Form_TORVETO_Computer_Code _code;

        #region Properties
        public IST_Library.IST_TextBox TextBox_Name { get => textBox_Name; set => textBox_Name = value; }
        public IST_Library.IST_TextBox TextBox_Beschreibung { get => textBox_Beschreibung; set => textBox_Beschreibung = value; }
        public IST_Library.IST_ComboBox ComboBox_Gruppe { get => comboBox_Gruppe; set => comboBox_Gruppe = value; }
        public IST_Library.IST_ComboBox ComboBox_MAC { get => comboBox_MAC; set => comboBox_MAC = value; }
        public IST_Library.IST_TextBox TextBox_PcwPwd { get => textBox_PcwPwd; set => textBox_PcwPwd = value; }
        public IST_Library.IST_CheckBox CheckBox_KennwortSichtbar { get => checkBox_KennwortSichtbar; set => checkBox_KennwortSichtbar = value; }
        public IST_Library.IST_ComboBox ComboBox_Lizenz { get => comboBox_Lizenz; set => comboBox_Lizenz = value; }
        public IST_Library.IST_ComboBox ComboBox_Master { get => comboBox_Master; set => comboBox_Master = value; }
        public IST_Library.IST_TextBox TextBox_MasterPort { get => textBox_MasterPort; set => textBox_MasterPort = value; }
        public IST_Library.IST_ComboBox ComboBox_WinKey { get => comboBox_WinKey; set => comboBox_WinKey = value; }
        public IST_Library.IST_TextBox TextBox_Organisation { get => textBox_Organisation; set => textBox_Organisation = value; }
        public IST_Library.IST_TextBox TextBox_Besitzer { get => textBox_Besitzer; set => textBox_Besitzer = value; }
        public IST_Library.IST_TextBox TextBox_StandardBenutzerName { get => textBox_StandardBenutzerName; set => textBox_StandardBenutzerName = value; }
        public IST_Library.IST_TextBox TextBox_StandardBenutzerKennwort { get => textBox_StandardBenutzerKennwort; set => textBox_StandardBenutzerKennwort = value; }
        public IST_Library.IST_Button2_Small Button_Vorgabe { get => button_Vorgabe; set => button_Vorgabe = value; }
        public IST_Library.IST_Button1_Small Button_Speichern { get => button_Speichern; set => button_Speichern = value; }
        public IST_Library.IST_Button2_Small Button_Abbrechen { get => button_Abbrechen; set => button_Abbrechen = value; }
        public Panel Panel_DKI { get => panel_DKI; set => panel_DKI = value; }
        public IST_Library.IST_TextBox TextBox_DkiBenutzerName { get => textBox_DkiBenutzerName; set => textBox_DkiBenutzerName = value; }
        public IST_Library.IST_TextBox TextBox_DKIBenutzerKennwort { get => textBox_DKIBenutzerKennwort; set => textBox_DKIBenutzerKennwort = value; }
        public IST_Library.IST_TextBox TextBox_ShareName { get => textBox_ShareName; set => textBox_ShareName = value; }
        public IST_Library.IST_TextBox TextBox_ShareUser { get => textBox_ShareUser; set => textBox_ShareUser = value; }
        public IST_Library.IST_TextBox TextBox_SharePassword { get => textBox_SharePassword; set => textBox_SharePassword = value; }

        /// <summary>
        /// The record shown: setting it fills the controls, reading it after OK gives the saved
        /// values.
        /// </summary>
        public DKI_Library.TypDKI.ListComputer DsComputer
        {
            get => _code.DsComputerSave;
            set { _code.DsComputerSave = value; _code.Init_Main(value); }
        }
        #endregion

        public Form_TORVETO_Computer(string text, bool dsNeu, bool more)
        {
            InitializeComponent();

            IST_Label_Title.Text = text;
            Text = text;
            StartPosition = FormStartPosition.CenterParent;
            BorderView = 2;

            // Created after InitializeComponent: the code class reaches the controls through the
            // properties above.
            _code = new Form_TORVETO_Computer_Code(this, dsNeu, more);

            ti.Set_Icon(this);
        }

        #region Events
        private void Change_Value(object sender, EventArgs e)
            { _code.Change_Value(); }

        private void TextBox_Name_KeyPress(object sender, KeyPressEventArgs e)
            { _code.TextBox_Name_KeyPress(e); }

        private void ComboBox_MAC_KeyPress(object sender, KeyPressEventArgs e)
            { _code.ComboBox_MAC_KeyPress(e); }

        private void CheckBox_KennwortSichtbar_CheckedChanged(object sender, EventArgs e)
            { _code.CheckBox_KennwortSichtbar_CheckedChanged(); }

        private void ComboBox_Lizenz_KeyPress(object sender, KeyPressEventArgs e)
            { _code.ComboBox_Lizenz_KeyPress(e); }

        private void ComboBox_Master_SelectedIndexChanged(object sender, EventArgs e)
            { _code.ComboBox_Master_SelectedIndexChanged(); }

        private void ComboBox_WinKey_SelectedIndexChanged(object sender, EventArgs e)
            { _code.ComboBox_WinKey_SelectedIndexChanged(); }

        private void ComboBox_WinKey_KeyPress(object sender, KeyPressEventArgs e)
            { _code.ComboBox_WinKey_KeyPress(e); }

        private void Button_Vorgabe_Click(object sender, EventArgs e)
            { _code.Button_Vorgabe_Click(); }

        private void Button_Speichern_Click(object sender, EventArgs e)
            { _code.Button_Speichern_Click(); }

        private void Button_Abbrechen_Click(object sender, EventArgs e)
            { _code.Button_Abbrechen_Click(); }

        private void Form_TORVETO_Computer_FormClosing(object sender, FormClosingEventArgs e)
            { _code.Form_DS_ComputerTORVETO_FormClosing(e); }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_Name = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_Name = new IST_Library.IST_TextBox();
            this.label_Beschreibung = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_Beschreibung = new IST_Library.IST_TextBox();
            this.label_Gruppe = new IST_Library.IST_Label9_BlackWhite();
            this.comboBox_Gruppe = new IST_Library.IST_ComboBox();
            this.label_MAC = new IST_Library.IST_Label9_BlackWhite();
            this.comboBox_MAC = new IST_Library.IST_ComboBox();
            this.label_PcwPwd = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_PcwPwd = new IST_Library.IST_TextBox();
            this.checkBox_KennwortSichtbar = new IST_Library.IST_CheckBox();
            this.label_Lizenz = new IST_Library.IST_Label9_BlackWhite();
            this.comboBox_Lizenz = new IST_Library.IST_ComboBox();
            this.label_Master = new IST_Library.IST_Label9_BlackWhite();
            this.comboBox_Master = new IST_Library.IST_ComboBox();
            this.label_MasterPort = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_MasterPort = new IST_Library.IST_TextBox();
            this.label_WinKey = new IST_Library.IST_Label9_BlackWhite();
            this.comboBox_WinKey = new IST_Library.IST_ComboBox();
            this.label_Organisation = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_Organisation = new IST_Library.IST_TextBox();
            this.label_Besitzer = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_Besitzer = new IST_Library.IST_TextBox();
            this.label_StandardBenutzerName = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_StandardBenutzerName = new IST_Library.IST_TextBox();
            this.label_StandardBenutzerKennwort = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_StandardBenutzerKennwort = new IST_Library.IST_TextBox();
            this.button_Vorgabe = new IST_Library.IST_Button2_Small();
            this.button_Speichern = new IST_Library.IST_Button1_Small();
            this.button_Abbrechen = new IST_Library.IST_Button2_Small();
            this.panel_DKI = new System.Windows.Forms.Panel();
            this.label_DkiBenutzerName = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_DkiBenutzerName = new IST_Library.IST_TextBox();
            this.label_DKIBenutzerKennwort = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_DKIBenutzerKennwort = new IST_Library.IST_TextBox();
            this.label_ShareName = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_ShareName = new IST_Library.IST_TextBox();
            this.label_ShareUser = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_ShareUser = new IST_Library.IST_TextBox();
            this.label_SharePassword = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_SharePassword = new IST_Library.IST_TextBox();
            this.panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Max
            // 
            this.button_Max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Max.FlatAppearance.BorderSize = 0;
            this.button_Max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Max.Location = new System.Drawing.Point(500, 0);
            // 
            // button_Min
            // 
            this.button_Min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Min.FlatAppearance.BorderSize = 0;
            this.button_Min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Min.Location = new System.Drawing.Point(440, 0);
            // 
            // panel_Title
            // 
            this.panel_Title.Size = new System.Drawing.Size(560, 54);
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(20, 73);
            this.label_Name.Name = "label_Name";
            this.label_Name.Text = "Computername:";
            // 
            // textBox_Name
            // 
            this.textBox_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_Name.MaxLength = 15;
            this.textBox_Name.Location = new System.Drawing.Point(230, 70);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(300, 24);
            this.textBox_Name.TabIndex = 0;
            this.textBox_Name.TextChanged += new System.EventHandler(this.Change_Value);
            this.textBox_Name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Name_KeyPress);
            // 
            // label_Beschreibung
            // 
            this.label_Beschreibung.AutoSize = true;
            this.label_Beschreibung.Location = new System.Drawing.Point(20, 107);
            this.label_Beschreibung.Name = "label_Beschreibung";
            this.label_Beschreibung.Text = "Beschreibung:";
            // 
            // textBox_Beschreibung
            // 
            this.textBox_Beschreibung.Location = new System.Drawing.Point(230, 104);
            this.textBox_Beschreibung.Name = "textBox_Beschreibung";
            this.textBox_Beschreibung.Size = new System.Drawing.Size(300, 24);
            this.textBox_Beschreibung.TabIndex = 1;
            this.textBox_Beschreibung.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_Gruppe
            // 
            this.label_Gruppe.AutoSize = true;
            this.label_Gruppe.Location = new System.Drawing.Point(20, 141);
            this.label_Gruppe.Name = "label_Gruppe";
            this.label_Gruppe.Text = "Gruppe:";
            // 
            // comboBox_Gruppe
            // 
            this.comboBox_Gruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gruppe.Location = new System.Drawing.Point(230, 138);
            this.comboBox_Gruppe.Name = "comboBox_Gruppe";
            this.comboBox_Gruppe.Size = new System.Drawing.Size(300, 24);
            this.comboBox_Gruppe.TabIndex = 2;
            this.comboBox_Gruppe.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_MAC
            // 
            this.label_MAC.AutoSize = true;
            this.label_MAC.Location = new System.Drawing.Point(20, 175);
            this.label_MAC.Name = "label_MAC";
            this.label_MAC.Text = "MAC-Adresse:";
            // 
            // comboBox_MAC
            // 
            this.comboBox_MAC.MaxLength = 17;
            this.comboBox_MAC.Location = new System.Drawing.Point(230, 172);
            this.comboBox_MAC.Name = "comboBox_MAC";
            this.comboBox_MAC.Size = new System.Drawing.Size(300, 24);
            this.comboBox_MAC.TabIndex = 3;
            this.comboBox_MAC.TextChanged += new System.EventHandler(this.Change_Value);
            this.comboBox_MAC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_MAC_KeyPress);
            // 
            // label_PcwPwd
            // 
            this.label_PcwPwd.AutoSize = true;
            this.label_PcwPwd.Location = new System.Drawing.Point(20, 209);
            this.label_PcwPwd.Name = "label_PcwPwd";
            this.label_PcwPwd.Text = "PCW-Kennwort:";
            // 
            // textBox_PcwPwd
            // 
            this.textBox_PcwPwd.UseSystemPasswordChar = true;
            this.textBox_PcwPwd.Location = new System.Drawing.Point(230, 206);
            this.textBox_PcwPwd.Name = "textBox_PcwPwd";
            this.textBox_PcwPwd.Size = new System.Drawing.Size(300, 24);
            this.textBox_PcwPwd.TabIndex = 4;
            this.textBox_PcwPwd.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // checkBox_KennwortSichtbar
            // 
            this.checkBox_KennwortSichtbar.AutoSize = true;
            this.checkBox_KennwortSichtbar.Location = new System.Drawing.Point(230, 240);
            this.checkBox_KennwortSichtbar.Name = "checkBox_KennwortSichtbar";
            this.checkBox_KennwortSichtbar.TabIndex = 5;
            this.checkBox_KennwortSichtbar.Text = "Kennwörter anzeigen";
            this.checkBox_KennwortSichtbar.CheckedChanged += new System.EventHandler(this.CheckBox_KennwortSichtbar_CheckedChanged);
            // 
            // label_Lizenz
            // 
            this.label_Lizenz.AutoSize = true;
            this.label_Lizenz.Location = new System.Drawing.Point(20, 277);
            this.label_Lizenz.Name = "label_Lizenz";
            this.label_Lizenz.Text = "HDGUARD-Lizenz:";
            // 
            // comboBox_Lizenz
            // 
            this.comboBox_Lizenz.Location = new System.Drawing.Point(230, 274);
            this.comboBox_Lizenz.Name = "comboBox_Lizenz";
            this.comboBox_Lizenz.Size = new System.Drawing.Size(300, 24);
            this.comboBox_Lizenz.TabIndex = 6;
            this.comboBox_Lizenz.TextChanged += new System.EventHandler(this.Change_Value);
            this.comboBox_Lizenz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_Lizenz_KeyPress);
            // 
            // label_Master
            // 
            this.label_Master.AutoSize = true;
            this.label_Master.Location = new System.Drawing.Point(20, 311);
            this.label_Master.Name = "label_Master";
            this.label_Master.Text = "HDGUARD-Master:";
            // 
            // comboBox_Master
            // 
            this.comboBox_Master.Location = new System.Drawing.Point(230, 308);
            this.comboBox_Master.Name = "comboBox_Master";
            this.comboBox_Master.Size = new System.Drawing.Size(300, 24);
            this.comboBox_Master.TabIndex = 7;
            this.comboBox_Master.TextChanged += new System.EventHandler(this.Change_Value);
            this.comboBox_Master.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Master_SelectedIndexChanged);
            // 
            // label_MasterPort
            // 
            this.label_MasterPort.AutoSize = true;
            this.label_MasterPort.Location = new System.Drawing.Point(20, 345);
            this.label_MasterPort.Name = "label_MasterPort";
            this.label_MasterPort.Text = "Master-Port:";
            // 
            // textBox_MasterPort
            // 
            this.textBox_MasterPort.Location = new System.Drawing.Point(230, 342);
            this.textBox_MasterPort.Name = "textBox_MasterPort";
            this.textBox_MasterPort.Size = new System.Drawing.Size(300, 24);
            this.textBox_MasterPort.TabIndex = 8;
            this.textBox_MasterPort.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_WinKey
            // 
            this.label_WinKey.AutoSize = true;
            this.label_WinKey.Location = new System.Drawing.Point(20, 379);
            this.label_WinKey.Name = "label_WinKey";
            this.label_WinKey.Text = "Produktschlüssel:";
            // 
            // comboBox_WinKey
            // 
            this.comboBox_WinKey.Location = new System.Drawing.Point(230, 376);
            this.comboBox_WinKey.Name = "comboBox_WinKey";
            this.comboBox_WinKey.Size = new System.Drawing.Size(300, 24);
            this.comboBox_WinKey.TabIndex = 9;
            this.comboBox_WinKey.TextChanged += new System.EventHandler(this.Change_Value);
            this.comboBox_WinKey.SelectedIndexChanged += new System.EventHandler(this.ComboBox_WinKey_SelectedIndexChanged);
            this.comboBox_WinKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_WinKey_KeyPress);
            // 
            // label_Organisation
            // 
            this.label_Organisation.AutoSize = true;
            this.label_Organisation.Location = new System.Drawing.Point(20, 413);
            this.label_Organisation.Name = "label_Organisation";
            this.label_Organisation.Text = "Organisation:";
            // 
            // textBox_Organisation
            // 
            this.textBox_Organisation.Location = new System.Drawing.Point(230, 410);
            this.textBox_Organisation.Name = "textBox_Organisation";
            this.textBox_Organisation.Size = new System.Drawing.Size(300, 24);
            this.textBox_Organisation.TabIndex = 10;
            this.textBox_Organisation.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_Besitzer
            // 
            this.label_Besitzer.AutoSize = true;
            this.label_Besitzer.Location = new System.Drawing.Point(20, 447);
            this.label_Besitzer.Name = "label_Besitzer";
            this.label_Besitzer.Text = "Besitzer:";
            // 
            // textBox_Besitzer
            // 
            this.textBox_Besitzer.Location = new System.Drawing.Point(230, 444);
            this.textBox_Besitzer.Name = "textBox_Besitzer";
            this.textBox_Besitzer.Size = new System.Drawing.Size(300, 24);
            this.textBox_Besitzer.TabIndex = 11;
            this.textBox_Besitzer.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_StandardBenutzerName
            // 
            this.label_StandardBenutzerName.AutoSize = true;
            this.label_StandardBenutzerName.Location = new System.Drawing.Point(20, 481);
            this.label_StandardBenutzerName.Name = "label_StandardBenutzerName";
            this.label_StandardBenutzerName.Text = "Standardbenutzer:";
            // 
            // textBox_StandardBenutzerName
            // 
            this.textBox_StandardBenutzerName.Location = new System.Drawing.Point(230, 478);
            this.textBox_StandardBenutzerName.Name = "textBox_StandardBenutzerName";
            this.textBox_StandardBenutzerName.Size = new System.Drawing.Size(300, 24);
            this.textBox_StandardBenutzerName.TabIndex = 12;
            this.textBox_StandardBenutzerName.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_StandardBenutzerKennwort
            // 
            this.label_StandardBenutzerKennwort.AutoSize = true;
            this.label_StandardBenutzerKennwort.Location = new System.Drawing.Point(20, 515);
            this.label_StandardBenutzerKennwort.Name = "label_StandardBenutzerKennwort";
            this.label_StandardBenutzerKennwort.Text = "Kennwort Standardbenutzer:";
            // 
            // textBox_StandardBenutzerKennwort
            // 
            this.textBox_StandardBenutzerKennwort.UseSystemPasswordChar = true;
            this.textBox_StandardBenutzerKennwort.Location = new System.Drawing.Point(230, 512);
            this.textBox_StandardBenutzerKennwort.Name = "textBox_StandardBenutzerKennwort";
            this.textBox_StandardBenutzerKennwort.Size = new System.Drawing.Size(300, 24);
            this.textBox_StandardBenutzerKennwort.TabIndex = 13;
            this.textBox_StandardBenutzerKennwort.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // button_Vorgabe
            // 
            this.button_Vorgabe.BackColor = System.Drawing.Color.LightGray;
            this.button_Vorgabe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Vorgabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Vorgabe.ForeColor = System.Drawing.Color.Black;
            this.button_Vorgabe.UseVisualStyleBackColor = false;
            this.button_Vorgabe.Location = new System.Drawing.Point(20, 566);
            this.button_Vorgabe.Name = "button_Vorgabe";
            this.button_Vorgabe.Size = new System.Drawing.Size(135, 38);
            this.button_Vorgabe.TabIndex = 14;
            this.button_Vorgabe.Text = "Vorgabe";
            this.button_Vorgabe.Click += new System.EventHandler(this.Button_Vorgabe_Click);
            // 
            // button_Speichern
            // 
            this.button_Speichern.BackColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Speichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Speichern.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Speichern.ForeColor = System.Drawing.Color.White;
            this.button_Speichern.UseVisualStyleBackColor = false;
            this.button_Speichern.Location = new System.Drawing.Point(220, 566);
            this.button_Speichern.Name = "button_Speichern";
            this.button_Speichern.Size = new System.Drawing.Size(166, 38);
            this.button_Speichern.TabIndex = 15;
            this.button_Speichern.Text = "Speichern";
            this.button_Speichern.Click += new System.EventHandler(this.Button_Speichern_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.BackColor = System.Drawing.Color.LightGray;
            this.button_Abbrechen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Abbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Abbrechen.ForeColor = System.Drawing.Color.Black;
            this.button_Abbrechen.UseVisualStyleBackColor = false;
            this.button_Abbrechen.Location = new System.Drawing.Point(395, 566);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(135, 38);
            this.button_Abbrechen.TabIndex = 16;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.Click += new System.EventHandler(this.Button_Abbrechen_Click);
            // 
            // panel_DKI
            // 
            this.panel_DKI.Location = new System.Drawing.Point(0, 626);
            this.panel_DKI.Name = "panel_DKI";
            this.panel_DKI.Size = new System.Drawing.Size(560, 180);
            this.panel_DKI.TabIndex = 17;
            // 
            // label_DkiBenutzerName
            // 
            this.label_DkiBenutzerName.AutoSize = true;
            this.label_DkiBenutzerName.Location = new System.Drawing.Point(20, 13);
            this.label_DkiBenutzerName.Name = "label_DkiBenutzerName";
            this.label_DkiBenutzerName.Text = "DKI-Benutzer:";
            // 
            // textBox_DkiBenutzerName
            // 
            this.textBox_DkiBenutzerName.Location = new System.Drawing.Point(230, 10);
            this.textBox_DkiBenutzerName.Name = "textBox_DkiBenutzerName";
            this.textBox_DkiBenutzerName.Size = new System.Drawing.Size(300, 24);
            this.textBox_DkiBenutzerName.TabIndex = 18;
            this.textBox_DkiBenutzerName.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_DKIBenutzerKennwort
            // 
            this.label_DKIBenutzerKennwort.AutoSize = true;
            this.label_DKIBenutzerKennwort.Location = new System.Drawing.Point(20, 47);
            this.label_DKIBenutzerKennwort.Name = "label_DKIBenutzerKennwort";
            this.label_DKIBenutzerKennwort.Text = "DKI-Kennwort:";
            // 
            // textBox_DKIBenutzerKennwort
            // 
            this.textBox_DKIBenutzerKennwort.UseSystemPasswordChar = true;
            this.textBox_DKIBenutzerKennwort.Location = new System.Drawing.Point(230, 44);
            this.textBox_DKIBenutzerKennwort.Name = "textBox_DKIBenutzerKennwort";
            this.textBox_DKIBenutzerKennwort.Size = new System.Drawing.Size(300, 24);
            this.textBox_DKIBenutzerKennwort.TabIndex = 19;
            this.textBox_DKIBenutzerKennwort.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_ShareName
            // 
            this.label_ShareName.AutoSize = true;
            this.label_ShareName.Location = new System.Drawing.Point(20, 81);
            this.label_ShareName.Name = "label_ShareName";
            this.label_ShareName.Text = "Freigabe:";
            // 
            // textBox_ShareName
            // 
            this.textBox_ShareName.Location = new System.Drawing.Point(230, 78);
            this.textBox_ShareName.Name = "textBox_ShareName";
            this.textBox_ShareName.Size = new System.Drawing.Size(300, 24);
            this.textBox_ShareName.TabIndex = 20;
            this.textBox_ShareName.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_ShareUser
            // 
            this.label_ShareUser.AutoSize = true;
            this.label_ShareUser.Location = new System.Drawing.Point(20, 115);
            this.label_ShareUser.Name = "label_ShareUser";
            this.label_ShareUser.Text = "Freigabe-Benutzer:";
            // 
            // textBox_ShareUser
            // 
            this.textBox_ShareUser.Location = new System.Drawing.Point(230, 112);
            this.textBox_ShareUser.Name = "textBox_ShareUser";
            this.textBox_ShareUser.Size = new System.Drawing.Size(300, 24);
            this.textBox_ShareUser.TabIndex = 21;
            this.textBox_ShareUser.TextChanged += new System.EventHandler(this.Change_Value);
            // 
            // label_SharePassword
            // 
            this.label_SharePassword.AutoSize = true;
            this.label_SharePassword.Location = new System.Drawing.Point(20, 149);
            this.label_SharePassword.Name = "label_SharePassword";
            this.label_SharePassword.Text = "Freigabe-Kennwort:";
            // 
            // textBox_SharePassword
            // 
            this.textBox_SharePassword.UseSystemPasswordChar = true;
            this.textBox_SharePassword.Location = new System.Drawing.Point(230, 146);
            this.textBox_SharePassword.Name = "textBox_SharePassword";
            this.textBox_SharePassword.Size = new System.Drawing.Size(300, 24);
            this.textBox_SharePassword.TabIndex = 22;
            this.textBox_SharePassword.TextChanged += new System.EventHandler(this.Change_Value);
            this.panel_DKI.Controls.Add(this.label_DkiBenutzerName);
            this.panel_DKI.Controls.Add(this.textBox_DkiBenutzerName);
            this.panel_DKI.Controls.Add(this.label_DKIBenutzerKennwort);
            this.panel_DKI.Controls.Add(this.textBox_DKIBenutzerKennwort);
            this.panel_DKI.Controls.Add(this.label_ShareName);
            this.panel_DKI.Controls.Add(this.textBox_ShareName);
            this.panel_DKI.Controls.Add(this.label_ShareUser);
            this.panel_DKI.Controls.Add(this.textBox_ShareUser);
            this.panel_DKI.Controls.Add(this.label_SharePassword);
            this.panel_DKI.Controls.Add(this.textBox_SharePassword);
            // 
            // Form_TORVETO_Computer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 806);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label_Beschreibung);
            this.Controls.Add(this.textBox_Beschreibung);
            this.Controls.Add(this.label_Gruppe);
            this.Controls.Add(this.comboBox_Gruppe);
            this.Controls.Add(this.label_MAC);
            this.Controls.Add(this.comboBox_MAC);
            this.Controls.Add(this.label_PcwPwd);
            this.Controls.Add(this.textBox_PcwPwd);
            this.Controls.Add(this.checkBox_KennwortSichtbar);
            this.Controls.Add(this.label_Lizenz);
            this.Controls.Add(this.comboBox_Lizenz);
            this.Controls.Add(this.label_Master);
            this.Controls.Add(this.comboBox_Master);
            this.Controls.Add(this.label_MasterPort);
            this.Controls.Add(this.textBox_MasterPort);
            this.Controls.Add(this.label_WinKey);
            this.Controls.Add(this.comboBox_WinKey);
            this.Controls.Add(this.label_Organisation);
            this.Controls.Add(this.textBox_Organisation);
            this.Controls.Add(this.label_Besitzer);
            this.Controls.Add(this.textBox_Besitzer);
            this.Controls.Add(this.label_StandardBenutzerName);
            this.Controls.Add(this.textBox_StandardBenutzerName);
            this.Controls.Add(this.label_StandardBenutzerKennwort);
            this.Controls.Add(this.textBox_StandardBenutzerKennwort);
            this.Controls.Add(this.button_Vorgabe);
            this.Controls.Add(this.button_Speichern);
            this.Controls.Add(this.button_Abbrechen);
            this.Controls.Add(this.panel_DKI);
            this.Name = "Form_TORVETO_Computer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_TORVETO_Computer_FormClosing);
            this.Text = "Form_TORVETO_Computer";
            this.Controls.SetChildIndex(this.panel_Title, 0);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IST_Library.IST_Label9_BlackWhite label_Name;
        private IST_Library.IST_TextBox textBox_Name;
        private IST_Library.IST_Label9_BlackWhite label_Beschreibung;
        private IST_Library.IST_TextBox textBox_Beschreibung;
        private IST_Library.IST_Label9_BlackWhite label_Gruppe;
        private IST_Library.IST_ComboBox comboBox_Gruppe;
        private IST_Library.IST_Label9_BlackWhite label_MAC;
        private IST_Library.IST_ComboBox comboBox_MAC;
        private IST_Library.IST_Label9_BlackWhite label_PcwPwd;
        private IST_Library.IST_TextBox textBox_PcwPwd;
        private IST_Library.IST_CheckBox checkBox_KennwortSichtbar;
        private IST_Library.IST_Label9_BlackWhite label_Lizenz;
        private IST_Library.IST_ComboBox comboBox_Lizenz;
        private IST_Library.IST_Label9_BlackWhite label_Master;
        private IST_Library.IST_ComboBox comboBox_Master;
        private IST_Library.IST_Label9_BlackWhite label_MasterPort;
        private IST_Library.IST_TextBox textBox_MasterPort;
        private IST_Library.IST_Label9_BlackWhite label_WinKey;
        private IST_Library.IST_ComboBox comboBox_WinKey;
        private IST_Library.IST_Label9_BlackWhite label_Organisation;
        private IST_Library.IST_TextBox textBox_Organisation;
        private IST_Library.IST_Label9_BlackWhite label_Besitzer;
        private IST_Library.IST_TextBox textBox_Besitzer;
        private IST_Library.IST_Label9_BlackWhite label_StandardBenutzerName;
        private IST_Library.IST_TextBox textBox_StandardBenutzerName;
        private IST_Library.IST_Label9_BlackWhite label_StandardBenutzerKennwort;
        private IST_Library.IST_TextBox textBox_StandardBenutzerKennwort;
        private IST_Library.IST_Button2_Small button_Vorgabe;
        private IST_Library.IST_Button1_Small button_Speichern;
        private IST_Library.IST_Button2_Small button_Abbrechen;
        private System.Windows.Forms.Panel panel_DKI;
        private IST_Library.IST_Label9_BlackWhite label_DkiBenutzerName;
        private IST_Library.IST_TextBox textBox_DkiBenutzerName;
        private IST_Library.IST_Label9_BlackWhite label_DKIBenutzerKennwort;
        private IST_Library.IST_TextBox textBox_DKIBenutzerKennwort;
        private IST_Library.IST_Label9_BlackWhite label_ShareName;
        private IST_Library.IST_TextBox textBox_ShareName;
        private IST_Library.IST_Label9_BlackWhite label_ShareUser;
        private IST_Library.IST_TextBox textBox_ShareUser;
        private IST_Library.IST_Label9_BlackWhite label_SharePassword;
        private IST_Library.IST_TextBox textBox_SharePassword;
        #endregion
    }
}
