using System.Drawing;
using System.Windows.Forms;

namespace TORVETO
{
    public partial class Form_TORVETO_WizardBetriebssystem
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls of the .cs fields: a header, the wizard with its five pages in the
        /// order of Init_Wizard_Pages (Installation, Festplatte, WindowsEinstellung, Drive,
        /// HDGUARD), the info box and the Zurück / Weiter / Abbrechen buttons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel_Main = new TableLayoutPanel();
            panel_Einrichter1_Top = new Panel();
            label_Kopf = new IST_Library.IST_Label12();
            richtTextBox_Kopf = new IST_Library.IST_RichTextBox();
            panel19 = new Panel();
            advancedWizard = new AdvancedWizardControl.Wizard.AdvancedWizard();
            advancedWizardPage1 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            label_Name = new IST_Library.IST_Label9_BlackWhite();
            textBox_Name = new IST_Library.IST_TextBox();
            label_Name_Hilfe = new IST_Library.IST_Label9_BlueWhite();
            label_ImageOrdner = new IST_Library.IST_Label9_BlackWhite();
            comboBox_ImageOrdner = new IST_Library.IST_ComboBox();
            label_Imageordner_Hilfe = new IST_Library.IST_Label9_BlueWhite();
            panel4 = new Panel();
            isT_Label10_BlackWhite1 = new IST_Library.IST_Label10_BlackWhite();
            radioButton_VersionImage = new IST_Library.IST_RadioButton();
            comboBox_VersionenImage = new IST_Library.IST_ComboBox1();
            checkBox_VersionAnzeigen = new IST_Library.IST_CheckBox();
            radioButton_VersionManuell = new IST_Library.IST_RadioButton();
            label_WindowsVersion = new IST_Library.IST_Label9_BlackWhite();
            comboBox_WindowsVersion = new IST_Library.IST_ComboBox1();
            label_WindowsEdition = new IST_Library.IST_Label9_BlackWhite();
            comboBox_WindowsEdition = new IST_Library.IST_ComboBox1();
            label_WindowsArchitektur = new IST_Library.IST_Label9_BlackWhite();
            comboBox_WindowsArchitektur = new IST_Library.IST_ComboBox1();
            checkBox_WindowsRegistrierung = new IST_Library.IST_CheckBox();
            label_WinReg_Produktschlüssel = new IST_Library.IST_Label9_BlackWhite();
            comboBox_WinReg_Produktschlüssel = new IST_Library.IST_ComboBox();
            label_WinReg_Besitzer = new IST_Library.IST_Label9_BlackWhite();
            textBox_WinReg_Besitzer = new IST_Library.IST_TextBox();
            label_WinReg_Organisation = new IST_Library.IST_Label9_BlackWhite();
            textBox_WinReg_Organisation = new IST_Library.IST_TextBox();
            panel_Installation4 = new Panel();
            radioButton_BeaufInstall_Stamm = new IST_Library.IST_RadioButton();
            textBox_BeaufInstall_Stamm = new IST_Library.IST_TextBox();
            radioButton_BeaufInstall_Individuell = new IST_Library.IST_RadioButton();
            advancedWizardPage2 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            isT_Label9_BlackWhite13 = new IST_Library.IST_Label9_BlackWhite();
            isT_Label10_BlackWhite3 = new IST_Library.IST_Label10_BlackWhite();
            label_D = new IST_Library.IST_Label10_BlackWhite();
            isT_Label9_BlackWhite5 = new IST_Library.IST_Label9_BlackWhite();
            isT_Label9_BlackWhite6 = new IST_Library.IST_Label9_BlackWhite();
            isT_Label9_BlackWhite11 = new IST_Library.IST_Label9_BlackWhite();
            isT_Label9_BlackWhite12 = new IST_Library.IST_Label9_BlackWhite();
            radioButton_Einteilung1 = new IST_Library.IST_RadioButton();
            label_Aufteilung1_C = new IST_Library.IST_Label9_WhiteBlue();
            textbox_Aufteilung1_Name_C = new IST_Library.IST_TextBox1();
            radioButton_Einteilung2 = new IST_Library.IST_RadioButton();
            label_Aufteilung2_C = new IST_Library.IST_Label9_WhiteBlue();
            textbox_Aufteilung2_Name_C = new IST_Library.IST_TextBox1();
            textbox_Aufteilung2_Größe_C = new IST_Library.IST_TextBox1();
            radioButton_Einteilung3 = new IST_Library.IST_RadioButton();
            label_Aufteilung3_C = new IST_Library.IST_Label9_WhiteBlue();
            textbox_Aufteilung3_Name_C = new IST_Library.IST_TextBox1();
            textbox_Aufteilung3_Größe_C = new IST_Library.IST_TextBox1();
            label_Aufteilung3_D = new IST_Library.IST_Label9_WhiteBlue();
            textbox_Aufteilung3_Name_D = new IST_Library.IST_TextBox1();
            radioButton_Einteilung4 = new IST_Library.IST_RadioButton();
            label_Aufteilung4_C = new IST_Library.IST_Label9_WhiteBlue();
            textbox_Aufteilung4_Name_C = new IST_Library.IST_TextBox1();
            label_Aufteilung4_D = new IST_Library.IST_Label9_WhiteBlue();
            textbox_Aufteilung4_Name_D = new IST_Library.IST_TextBox1();
            textbox_Aufteilung4_Größe_D = new IST_Library.IST_TextBox1();
            radioButton_Einteilung5 = new IST_Library.IST_RadioButton();
            label_Aufteilung5_C = new IST_Library.IST_Label9_WhiteBlue();
            textbox_Aufteilung5_Name_C = new IST_Library.IST_TextBox1();
            textbox_Aufteilung5_Größe_C = new IST_Library.IST_TextBox1();
            label_Aufteilung5_D = new IST_Library.IST_Label9_WhiteBlue();
            textbox_Aufteilung5_Name_D = new IST_Library.IST_TextBox1();
            textbox_Aufteilung5_Größe_D = new IST_Library.IST_TextBox1();
            advancedWizardPage3 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            Label11 = new IST_Library.IST_Label9_BlackWhite();
            checkBox_Desktop_Computer = new IST_Library.IST_CheckBox();
            checkBox__Desktop_Benutzerdateien = new IST_Library.IST_CheckBox();
            checkBox_Desktop_Netzwerk = new IST_Library.IST_CheckBox();
            checkBox_Desktop_Papierkorb = new IST_Library.IST_CheckBox();
            checkBox_Desktop_Systemsteuerung = new IST_Library.IST_CheckBox();
            checkBox_AdminAktivieren = new IST_Library.IST_CheckBox();
            label5 = new IST_Library.IST_Label9_BlackWhite();
            textBox_AdminKennwort = new IST_Library.IST_TextBox1();
            isT_Label10_BlackWhite2 = new IST_Library.IST_Label10_BlackWhite();
            checkBox_Standardbenutzer = new IST_Library.IST_CheckBox();
            label_Standardbenutzer_Name = new IST_Library.IST_Label9_BlackWhite();
            textBox_Standardbenutzer_Name = new IST_Library.IST_TextBox1();
            label_Standardbenutzer_Kennwort = new IST_Library.IST_Label9_BlackWhite();
            textBox_Standardbenutzer_Kennwort = new IST_Library.IST_TextBox1();
            checkBox_Domaine = new IST_Library.IST_CheckBox();
            label_Domaine_Name = new IST_Library.IST_Label9_BlackWhite();
            textBox_Domaine_Name = new IST_Library.IST_TextBox1();
            label_Domaine_Benutzername = new IST_Library.IST_Label9_BlackWhite();
            textBox_Domaine_Benutzername = new IST_Library.IST_TextBox1();
            label_Domaine_Kennwort = new IST_Library.IST_Label9_BlackWhite();
            textBox_Domaine_Kennwort = new IST_Library.IST_TextBox1();
            checkBox_WindowsEinstellung_KennwortZeigen = new IST_Library.IST_CheckBox();
            advancedWizardPage4 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            checkBox_Drive_Install = new IST_Library.IST_CheckBox();
            label_Drive_Kennwort = new IST_Library.IST_Label9_BlackWhite();
            textBox_Drive_Kennwort = new IST_Library.IST_TextBox1();
            checkBox_Drive_KennwortZeigen = new IST_Library.IST_CheckBox();
            label_Drive_InstallX86 = new IST_Library.IST_Label9_BlackWhite();
            textBox_Drive_InstallX86 = new IST_Library.IST_TextBox1();
            button_Drive_InstallX86 = new Button();
            label_Drive_InstallX64 = new IST_Library.IST_Label9_BlackWhite();
            textBox_Drive_InstallX64 = new IST_Library.IST_TextBox1();
            button_Drive_InstallX64 = new Button();
            checkBox_Drive_SchutzOn = new IST_Library.IST_CheckBox();
            checkBox_Drive_DKDinstall = new IST_Library.IST_CheckBox();
            checkBox_DKI_Einrichten = new IST_Library.IST_CheckBox();
            label_DKI_FreigabeVerzeichnis = new IST_Library.IST_Label9_BlackWhite();
            textBox_DKI_FreigabeVerzeichnis = new IST_Library.IST_TextBox1();
            label_DKI_FreigabeBenutzer = new IST_Library.IST_Label9_BlackWhite();
            textBox_DKI_FreigabeBenutzer = new IST_Library.IST_TextBox1();
            label_DKI_FreigabeKennwort = new IST_Library.IST_Label9_BlackWhite();
            textBox_DKI_FreigabeKennwort = new IST_Library.IST_TextBox1();
            label_DKI_Paketeverzeichnis = new IST_Library.IST_Label9_BlackWhite();
            textBox_DKI_Paketeverzeichnis = new IST_Library.IST_TextBox1();
            label_DKI_Gruppe = new IST_Library.IST_Label9_BlackWhite();
            comboBox_DKI_Gruppe = new IST_Library.IST_ComboBox();
            label_DKI_BenutzerName = new IST_Library.IST_Label9_BlackWhite();
            textBox_DKI_BenutzerName = new IST_Library.IST_TextBox1();
            label_DKI_BenutzerKennwort = new IST_Library.IST_Label9_BlackWhite();
            textBox_DKI_BenutzerKennwort = new IST_Library.IST_TextBox1();
            advancedWizardPage5 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            checkBox_HDG_Install = new IST_Library.IST_CheckBox();
            label_HDG_Kennwort = new IST_Library.IST_Label9_BlackWhite();
            textBox_HDG_Kennwort = new IST_Library.IST_TextBox1();
            checkBox_HDG_Kennwort = new IST_Library.IST_CheckBox();
            label_HDG_Lizenz = new IST_Library.IST_Label9_BlackWhite();
            comboBox_HDG_Lizenz = new IST_Library.IST_ComboBox1();
            label_HDG_MasterName = new IST_Library.IST_Label9_BlackWhite();
            comboBox_HDG_MasterName = new IST_Library.IST_ComboBox1();
            label_HDG_MasterPort = new IST_Library.IST_Label9_BlackWhite();
            textBox_HDG_MasterPort = new IST_Library.IST_TextBox1();
            isT_Label10_BlackWhite4 = new IST_Library.IST_Label10_BlackWhite();
            label_HDG_InstallX86 = new IST_Library.IST_Label9_BlackWhite();
            textBox_HDG_InstallX86 = new IST_Library.IST_TextBox1();
            button_HDG_InstallX86 = new Button();
            label_HDG_InstallX64 = new IST_Library.IST_Label9_BlackWhite();
            textBox_HDG_InstallX64 = new IST_Library.IST_TextBox1();
            button_HDG_InstallX64 = new Button();
            panel1 = new Panel();
            isT_Label10_BlackWhite5 = new IST_Library.IST_Label10_BlackWhite();
            panel2 = new Panel();
            richtTextBox_Fuß = new IST_Library.IST_RichTextBox();
            panel_Bottom = new Panel();
            button_Zurück = new IST_Library.IST_Button2_Small();
            button_Weiter = new IST_Library.IST_Button1_Small();
            button_Abbrechen = new IST_Library.IST_Button2_Small();
            toolTip_TextBox_Drive_InstallX86 = new ToolTip(components);
            toolTip_TextBox_Drive_InstallX64 = new ToolTip(components);
            toolTip_TextBox_HDG_InstallX86 = new ToolTip(components);
            toolTip_TextBox_HDG_InstallX64 = new ToolTip(components);
            panel_Title.SuspendLayout();
            tableLayoutPanel_Main.SuspendLayout();
            panel_Einrichter1_Top.SuspendLayout();
            advancedWizard.SuspendLayout();
            advancedWizardPage1.SuspendLayout();
            panel4.SuspendLayout();
            panel_Installation4.SuspendLayout();
            advancedWizardPage2.SuspendLayout();
            advancedWizardPage3.SuspendLayout();
            advancedWizardPage4.SuspendLayout();
            advancedWizardPage5.SuspendLayout();
            panel1.SuspendLayout();
            panel_Bottom.SuspendLayout();
            SuspendLayout();
            // 
            // panel_Title
            // 
            panel_Title.Size = new Size(700, 35);
            // 
            // tableLayoutPanel_Main
            // 
            tableLayoutPanel_Main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel_Main.ColumnCount = 1;
            tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel_Main.Controls.Add(panel_Einrichter1_Top, 0, 0);
            tableLayoutPanel_Main.Controls.Add(advancedWizard, 0, 1);
            tableLayoutPanel_Main.Controls.Add(panel1, 0, 2);
            tableLayoutPanel_Main.Controls.Add(richtTextBox_Fuß, 0, 3);
            tableLayoutPanel_Main.Controls.Add(panel_Bottom, 0, 4);
            tableLayoutPanel_Main.Font = new Font("Microsoft Sans Serif", 9F);
            tableLayoutPanel_Main.Location = new Point(10, 45);
            tableLayoutPanel_Main.RowCount = 5;
            tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            tableLayoutPanel_Main.Size = new Size(680, 685);
            tableLayoutPanel_Main.TabIndex = 0;
            // 
            // panel_Einrichter1_Top
            // 
            panel_Einrichter1_Top.Controls.Add(label_Kopf);
            panel_Einrichter1_Top.Controls.Add(richtTextBox_Kopf);
            panel_Einrichter1_Top.Controls.Add(panel19);
            panel_Einrichter1_Top.Dock = DockStyle.Fill;
            panel_Einrichter1_Top.Padding = new Padding(10, 3, 10, 3);
            // 
            // label_Kopf
            // 
            label_Kopf.AutoSize = true;
            label_Kopf.Font = new Font("Microsoft Sans Serif", 12F);
            label_Kopf.Location = new Point(6, 10);
            // 
            // richtTextBox_Kopf
            // 
            richtTextBox_Kopf.BackColor = SystemColors.Window;
            richtTextBox_Kopf.BorderStyle = BorderStyle.None;
            richtTextBox_Kopf.ForeColor = Color.FromArgb(73, 123, 153);
            richtTextBox_Kopf.Location = new Point(10, 36);
            richtTextBox_Kopf.ReadOnly = true;
            richtTextBox_Kopf.Size = new Size(650, 45);
            richtTextBox_Kopf.TabStop = false;
            // 
            // panel19
            // 
            panel19.BackColor = SystemColors.ControlText;
            panel19.Dock = DockStyle.Bottom;
            panel19.Size = new Size(654, 1);
            // 
            // advancedWizard
            // 
            advancedWizard.ButtonsVisible = false;
            advancedWizard.Dock = DockStyle.Fill;
            advancedWizard.ProcessKeys = false;
            advancedWizard.TabIndex = 1;
            advancedWizard.WizardPages.Add(advancedWizardPage1);
            advancedWizard.WizardPages.Add(advancedWizardPage2);
            advancedWizard.WizardPages.Add(advancedWizardPage3);
            advancedWizard.WizardPages.Add(advancedWizardPage4);
            advancedWizard.WizardPages.Add(advancedWizardPage5);
            // 
            // advancedWizardPage1: Installation (name, image folder, Windows version, activation,
            // computer name)
            // 
            advancedWizardPage1.Controls.Add(label_Name);
            advancedWizardPage1.Controls.Add(textBox_Name);
            advancedWizardPage1.Controls.Add(label_Name_Hilfe);
            advancedWizardPage1.Controls.Add(label_ImageOrdner);
            advancedWizardPage1.Controls.Add(comboBox_ImageOrdner);
            advancedWizardPage1.Controls.Add(label_Imageordner_Hilfe);
            advancedWizardPage1.Controls.Add(panel4);
            advancedWizardPage1.Controls.Add(checkBox_WindowsRegistrierung);
            advancedWizardPage1.Controls.Add(label_WinReg_Produktschlüssel);
            advancedWizardPage1.Controls.Add(comboBox_WinReg_Produktschlüssel);
            advancedWizardPage1.Controls.Add(label_WinReg_Besitzer);
            advancedWizardPage1.Controls.Add(textBox_WinReg_Besitzer);
            advancedWizardPage1.Controls.Add(label_WinReg_Organisation);
            advancedWizardPage1.Controls.Add(textBox_WinReg_Organisation);
            advancedWizardPage1.Controls.Add(panel_Installation4);
            advancedWizardPage1.Dock = DockStyle.Fill;
            advancedWizardPage1.Header = false;
            // 
            // label_Name
            // 
            label_Name.AutoSize = true;
            label_Name.Location = new Point(10, 13);
            label_Name.Text = "Name:";
            // 
            // textBox_Name
            // 
            textBox_Name.Location = new Point(110, 10);
            textBox_Name.Size = new Size(220, 21);
            textBox_Name.TabIndex = 0;
            textBox_Name.TextChanged += TextBox_Name_TextChanged;
            // 
            // label_Name_Hilfe
            // 
            label_Name_Hilfe.ForeColor = Color.FromArgb(73, 123, 153);
            label_Name_Hilfe.Location = new Point(107, 34);
            label_Name_Hilfe.Size = new Size(225, 30);
            // 
            // label_ImageOrdner
            // 
            label_ImageOrdner.AutoSize = true;
            label_ImageOrdner.Location = new Point(10, 73);
            label_ImageOrdner.Text = "Imageordner:";
            // 
            // comboBox_ImageOrdner
            // 
            comboBox_ImageOrdner.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_ImageOrdner.Location = new Point(110, 70);
            comboBox_ImageOrdner.Size = new Size(220, 23);
            comboBox_ImageOrdner.TabIndex = 1;
            comboBox_ImageOrdner.SelectedIndexChanged += ComboBox_ImageOrdner_SelectedIndexChanged;
            // 
            // label_Imageordner_Hilfe
            // 
            label_Imageordner_Hilfe.ForeColor = Color.FromArgb(73, 123, 153);
            label_Imageordner_Hilfe.Location = new Point(107, 96);
            label_Imageordner_Hilfe.Size = new Size(225, 30);
            // 
            // panel4: the version choice (image or manual); its own panel keeps the two radio
            // buttons apart from the computer name pair
            // 
            panel4.Controls.Add(isT_Label10_BlackWhite1);
            panel4.Controls.Add(radioButton_VersionImage);
            panel4.Controls.Add(comboBox_VersionenImage);
            panel4.Controls.Add(checkBox_VersionAnzeigen);
            panel4.Controls.Add(radioButton_VersionManuell);
            panel4.Controls.Add(label_WindowsVersion);
            panel4.Controls.Add(comboBox_WindowsVersion);
            panel4.Controls.Add(label_WindowsEdition);
            panel4.Controls.Add(comboBox_WindowsEdition);
            panel4.Controls.Add(label_WindowsArchitektur);
            panel4.Controls.Add(comboBox_WindowsArchitektur);
            panel4.Location = new Point(0, 130);
            panel4.Size = new Size(335, 225);
            panel4.TabIndex = 2;
            // 
            // isT_Label10_BlackWhite1
            // 
            isT_Label10_BlackWhite1.AutoSize = true;
            isT_Label10_BlackWhite1.Font = new Font("Microsoft Sans Serif", 10F);
            isT_Label10_BlackWhite1.Location = new Point(8, 5);
            isT_Label10_BlackWhite1.Text = "Windows-Version";
            // 
            // radioButton_VersionImage
            // 
            radioButton_VersionImage.AutoSize = true;
            radioButton_VersionImage.Location = new Point(10, 32);
            radioButton_VersionImage.TabIndex = 0;
            radioButton_VersionImage.Text = "Version aus dem Image";
            radioButton_VersionImage.CheckedChanged += RadioButton_Version_CheckedChanged;
            // 
            // comboBox_VersionenImage
            // 
            comboBox_VersionenImage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_VersionenImage.Location = new Point(110, 57);
            comboBox_VersionenImage.Size = new Size(220, 23);
            comboBox_VersionenImage.TabIndex = 1;
            comboBox_VersionenImage.SelectedIndexChanged += ComboBox_ImageVersionen_SelectedIndexChanged;
            // 
            // checkBox_VersionAnzeigen
            // 
            checkBox_VersionAnzeigen.AutoSize = true;
            checkBox_VersionAnzeigen.Location = new Point(110, 84);
            checkBox_VersionAnzeigen.TabIndex = 2;
            checkBox_VersionAnzeigen.Text = "Nur geprüfte Versionen anzeigen";
            checkBox_VersionAnzeigen.CheckedChanged += CheckBox_VersionAnzeigen_CheckedChanged;
            checkBox_VersionAnzeigen.CheckedChanged += Change_Value;
            // 
            // radioButton_VersionManuell
            // 
            radioButton_VersionManuell.AutoSize = true;
            radioButton_VersionManuell.Location = new Point(10, 112);
            radioButton_VersionManuell.TabIndex = 3;
            radioButton_VersionManuell.Text = "Version manuell";
            radioButton_VersionManuell.CheckedChanged += RadioButton_Version_CheckedChanged;
            // 
            // label_WindowsVersion
            // 
            label_WindowsVersion.AutoSize = true;
            label_WindowsVersion.Location = new Point(25, 140);
            label_WindowsVersion.Text = "Version:";
            // 
            // comboBox_WindowsVersion
            // 
            comboBox_WindowsVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_WindowsVersion.Location = new Point(110, 137);
            comboBox_WindowsVersion.Size = new Size(220, 23);
            comboBox_WindowsVersion.TabIndex = 4;
            comboBox_WindowsVersion.SelectedIndexChanged += ComboBox_Windows_SelectedIndexChanged;
            // 
            // label_WindowsEdition
            // 
            label_WindowsEdition.AutoSize = true;
            label_WindowsEdition.Location = new Point(25, 168);
            label_WindowsEdition.Text = "Edition:";
            // 
            // comboBox_WindowsEdition
            // 
            comboBox_WindowsEdition.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_WindowsEdition.Location = new Point(110, 165);
            comboBox_WindowsEdition.Size = new Size(220, 23);
            comboBox_WindowsEdition.TabIndex = 5;
            comboBox_WindowsEdition.SelectedIndexChanged += Change_Value;
            // 
            // label_WindowsArchitektur
            // 
            label_WindowsArchitektur.AutoSize = true;
            label_WindowsArchitektur.Location = new Point(25, 196);
            label_WindowsArchitektur.Text = "Architektur:";
            // 
            // comboBox_WindowsArchitektur
            // 
            comboBox_WindowsArchitektur.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_WindowsArchitektur.Location = new Point(110, 193);
            comboBox_WindowsArchitektur.Size = new Size(220, 23);
            comboBox_WindowsArchitektur.TabIndex = 6;
            comboBox_WindowsArchitektur.SelectedIndexChanged += ComboBox_WindowsArchitektur_SelectedIndexChanged;
            // 
            // checkBox_WindowsRegistrierung
            // 
            checkBox_WindowsRegistrierung.AutoSize = true;
            checkBox_WindowsRegistrierung.Location = new Point(345, 10);
            checkBox_WindowsRegistrierung.TabIndex = 3;
            checkBox_WindowsRegistrierung.Text = "Windows aktivieren";
            checkBox_WindowsRegistrierung.CheckedChanged += CheckBox_WindowsRegistrierung_CheckedChanged;
            checkBox_WindowsRegistrierung.CheckedChanged += Change_Value;
            // 
            // label_WinReg_Produktschlüssel
            // 
            label_WinReg_Produktschlüssel.AutoSize = true;
            label_WinReg_Produktschlüssel.Location = new Point(360, 40);
            label_WinReg_Produktschlüssel.Text = "Produktschlüssel:";
            // 
            // comboBox_WinReg_Produktschlüssel
            // 
            comboBox_WinReg_Produktschlüssel.Location = new Point(458, 37);
            comboBox_WinReg_Produktschlüssel.Size = new Size(212, 23);
            comboBox_WinReg_Produktschlüssel.TabIndex = 4;
            comboBox_WinReg_Produktschlüssel.SelectedIndexChanged += ComboBox_RegistrierungKey_SelectedIndexChanged;
            comboBox_WinReg_Produktschlüssel.KeyPress += ComboBox_RegistrierungKey_KeyPress;
            comboBox_WinReg_Produktschlüssel.TextChanged += Change_Value;
            // 
            // label_WinReg_Besitzer
            // 
            label_WinReg_Besitzer.AutoSize = true;
            label_WinReg_Besitzer.Location = new Point(360, 68);
            label_WinReg_Besitzer.Text = "Besitzer:";
            // 
            // textBox_WinReg_Besitzer
            // 
            textBox_WinReg_Besitzer.Location = new Point(458, 65);
            textBox_WinReg_Besitzer.Size = new Size(212, 21);
            textBox_WinReg_Besitzer.TabIndex = 5;
            textBox_WinReg_Besitzer.TextChanged += Change_Value;
            // 
            // label_WinReg_Organisation
            // 
            label_WinReg_Organisation.AutoSize = true;
            label_WinReg_Organisation.Location = new Point(360, 96);
            label_WinReg_Organisation.Text = "Organisation:";
            // 
            // textBox_WinReg_Organisation
            // 
            textBox_WinReg_Organisation.Location = new Point(458, 93);
            textBox_WinReg_Organisation.Size = new Size(212, 21);
            textBox_WinReg_Organisation.TabIndex = 6;
            textBox_WinReg_Organisation.TextChanged += Change_Value;
            // 
            // panel_Installation4: how the computers are named in an unattended installation
            // 
            panel_Installation4.Controls.Add(radioButton_BeaufInstall_Stamm);
            panel_Installation4.Controls.Add(textBox_BeaufInstall_Stamm);
            panel_Installation4.Controls.Add(radioButton_BeaufInstall_Individuell);
            panel_Installation4.Location = new Point(340, 130);
            panel_Installation4.Size = new Size(335, 70);
            panel_Installation4.TabIndex = 7;
            // 
            // radioButton_BeaufInstall_Stamm
            // 
            radioButton_BeaufInstall_Stamm.AutoSize = true;
            radioButton_BeaufInstall_Stamm.Location = new Point(5, 10);
            radioButton_BeaufInstall_Stamm.TabIndex = 0;
            radioButton_BeaufInstall_Stamm.Text = "Computername-Stamm:";
            radioButton_BeaufInstall_Stamm.CheckedChanged += RadioButton_BeaufInstall_CheckedChanged;
            // 
            // textBox_BeaufInstall_Stamm
            // 
            textBox_BeaufInstall_Stamm.Location = new Point(185, 9);
            textBox_BeaufInstall_Stamm.Size = new Size(145, 21);
            textBox_BeaufInstall_Stamm.TabIndex = 1;
            textBox_BeaufInstall_Stamm.TextChanged += Change_Value;
            // 
            // radioButton_BeaufInstall_Individuell
            // 
            radioButton_BeaufInstall_Individuell.AutoSize = true;
            radioButton_BeaufInstall_Individuell.Location = new Point(5, 38);
            radioButton_BeaufInstall_Individuell.TabIndex = 2;
            radioButton_BeaufInstall_Individuell.Text = "Computername individuell";
            radioButton_BeaufInstall_Individuell.CheckedChanged += RadioButton_BeaufInstall_CheckedChanged;
            // 
            // advancedWizardPage2: Festplatte (five partition layouts; the C: and D: fields of
            // all layouts hold one value each)
            // 
            advancedWizardPage2.Controls.Add(isT_Label9_BlackWhite13);
            advancedWizardPage2.Controls.Add(isT_Label10_BlackWhite3);
            advancedWizardPage2.Controls.Add(label_D);
            advancedWizardPage2.Controls.Add(isT_Label9_BlackWhite5);
            advancedWizardPage2.Controls.Add(isT_Label9_BlackWhite6);
            advancedWizardPage2.Controls.Add(isT_Label9_BlackWhite11);
            advancedWizardPage2.Controls.Add(isT_Label9_BlackWhite12);
            advancedWizardPage2.Controls.Add(radioButton_Einteilung1);
            advancedWizardPage2.Controls.Add(label_Aufteilung1_C);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung1_Name_C);
            advancedWizardPage2.Controls.Add(radioButton_Einteilung2);
            advancedWizardPage2.Controls.Add(label_Aufteilung2_C);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung2_Name_C);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung2_Größe_C);
            advancedWizardPage2.Controls.Add(radioButton_Einteilung3);
            advancedWizardPage2.Controls.Add(label_Aufteilung3_C);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung3_Name_C);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung3_Größe_C);
            advancedWizardPage2.Controls.Add(label_Aufteilung3_D);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung3_Name_D);
            advancedWizardPage2.Controls.Add(radioButton_Einteilung4);
            advancedWizardPage2.Controls.Add(label_Aufteilung4_C);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung4_Name_C);
            advancedWizardPage2.Controls.Add(label_Aufteilung4_D);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung4_Name_D);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung4_Größe_D);
            advancedWizardPage2.Controls.Add(radioButton_Einteilung5);
            advancedWizardPage2.Controls.Add(label_Aufteilung5_C);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung5_Name_C);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung5_Größe_C);
            advancedWizardPage2.Controls.Add(label_Aufteilung5_D);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung5_Name_D);
            advancedWizardPage2.Controls.Add(textbox_Aufteilung5_Größe_D);
            advancedWizardPage2.Dock = DockStyle.Fill;
            advancedWizardPage2.Header = false;
            // 
            // isT_Label9_BlackWhite13
            // 
            isT_Label9_BlackWhite13.AutoSize = true;
            isT_Label9_BlackWhite13.Location = new Point(10, 35);
            isT_Label9_BlackWhite13.Text = "Aufteilung";
            // 
            // isT_Label10_BlackWhite3
            // 
            isT_Label10_BlackWhite3.AutoSize = true;
            isT_Label10_BlackWhite3.Font = new Font("Microsoft Sans Serif", 10F);
            isT_Label10_BlackWhite3.Location = new Point(190, 8);
            isT_Label10_BlackWhite3.Text = "Systempartition";
            // 
            // label_D
            // 
            label_D.AutoSize = true;
            label_D.Font = new Font("Microsoft Sans Serif", 10F);
            label_D.Location = new Point(430, 8);
            label_D.Text = "Datenpartition";
            // 
            // isT_Label9_BlackWhite5
            // 
            isT_Label9_BlackWhite5.AutoSize = true;
            isT_Label9_BlackWhite5.Location = new Point(215, 35);
            isT_Label9_BlackWhite5.Text = "Name";
            // 
            // isT_Label9_BlackWhite6
            // 
            isT_Label9_BlackWhite6.AutoSize = true;
            isT_Label9_BlackWhite6.Location = new Point(330, 35);
            isT_Label9_BlackWhite6.Text = "Größe (GB)";
            // 
            // isT_Label9_BlackWhite11
            // 
            isT_Label9_BlackWhite11.AutoSize = true;
            isT_Label9_BlackWhite11.Location = new Point(455, 35);
            isT_Label9_BlackWhite11.Text = "Name";
            // 
            // isT_Label9_BlackWhite12
            // 
            isT_Label9_BlackWhite12.AutoSize = true;
            isT_Label9_BlackWhite12.Location = new Point(570, 35);
            isT_Label9_BlackWhite12.Text = "Größe (GB)";
            // 
            // radioButton_Einteilung1
            // 
            radioButton_Einteilung1.AutoSize = true;
            radioButton_Einteilung1.Location = new Point(10, 60);
            radioButton_Einteilung1.TabIndex = 0;
            radioButton_Einteilung1.Text = "Gesamte Festplatte";
            radioButton_Einteilung1.Click += RadioButton_Einteilung1_Click;
            // 
            // label_Aufteilung1_C
            // 
            label_Aufteilung1_C.AutoSize = true;
            label_Aufteilung1_C.Location = new Point(190, 63);
            label_Aufteilung1_C.Text = "C:";
            // 
            // textbox_Aufteilung1_Name_C
            // 
            textbox_Aufteilung1_Name_C.Location = new Point(215, 60);
            textbox_Aufteilung1_Name_C.Size = new Size(105, 21);
            textbox_Aufteilung1_Name_C.TabIndex = 1;
            textbox_Aufteilung1_Name_C.TextChanged += Textbox_Aufteilung_Name_C_TextChanged;
            // 
            // radioButton_Einteilung2
            // 
            radioButton_Einteilung2.AutoSize = true;
            radioButton_Einteilung2.Location = new Point(10, 90);
            radioButton_Einteilung2.TabIndex = 2;
            radioButton_Einteilung2.Text = "Nur Partition C:";
            radioButton_Einteilung2.Click += RadioButton_Einteilung2_Click;
            // 
            // label_Aufteilung2_C
            // 
            label_Aufteilung2_C.AutoSize = true;
            label_Aufteilung2_C.Location = new Point(190, 93);
            label_Aufteilung2_C.Text = "C:";
            // 
            // textbox_Aufteilung2_Name_C
            // 
            textbox_Aufteilung2_Name_C.Location = new Point(215, 90);
            textbox_Aufteilung2_Name_C.Size = new Size(105, 21);
            textbox_Aufteilung2_Name_C.TabIndex = 3;
            textbox_Aufteilung2_Name_C.TextChanged += Textbox_Aufteilung_Name_C_TextChanged;
            // 
            // textbox_Aufteilung2_Größe_C
            // 
            textbox_Aufteilung2_Größe_C.Location = new Point(330, 90);
            textbox_Aufteilung2_Größe_C.Size = new Size(70, 21);
            textbox_Aufteilung2_Größe_C.TabIndex = 4;
            textbox_Aufteilung2_Größe_C.TextChanged += Textbox_Aufteilung_Größe_C_TextChanged;
            // 
            // radioButton_Einteilung3
            // 
            radioButton_Einteilung3.AutoSize = true;
            radioButton_Einteilung3.Location = new Point(10, 120);
            radioButton_Einteilung3.TabIndex = 5;
            radioButton_Einteilung3.Text = "C: und D: (Rest)";
            radioButton_Einteilung3.Click += RadioButton_Einteilung3_Click;
            // 
            // label_Aufteilung3_C
            // 
            label_Aufteilung3_C.AutoSize = true;
            label_Aufteilung3_C.Location = new Point(190, 123);
            label_Aufteilung3_C.Text = "C:";
            // 
            // textbox_Aufteilung3_Name_C
            // 
            textbox_Aufteilung3_Name_C.Location = new Point(215, 120);
            textbox_Aufteilung3_Name_C.Size = new Size(105, 21);
            textbox_Aufteilung3_Name_C.TabIndex = 6;
            textbox_Aufteilung3_Name_C.TextChanged += Textbox_Aufteilung_Name_C_TextChanged;
            // 
            // textbox_Aufteilung3_Größe_C
            // 
            textbox_Aufteilung3_Größe_C.Location = new Point(330, 120);
            textbox_Aufteilung3_Größe_C.Size = new Size(70, 21);
            textbox_Aufteilung3_Größe_C.TabIndex = 7;
            textbox_Aufteilung3_Größe_C.TextChanged += Textbox_Aufteilung_Größe_C_TextChanged;
            // 
            // label_Aufteilung3_D
            // 
            label_Aufteilung3_D.AutoSize = true;
            label_Aufteilung3_D.Location = new Point(430, 123);
            label_Aufteilung3_D.Text = "D:";
            // 
            // textbox_Aufteilung3_Name_D
            // 
            textbox_Aufteilung3_Name_D.Location = new Point(455, 120);
            textbox_Aufteilung3_Name_D.Size = new Size(105, 21);
            textbox_Aufteilung3_Name_D.TabIndex = 8;
            textbox_Aufteilung3_Name_D.TextChanged += Textbox_Aufteilung_Name_D_TextChanged;
            // 
            // radioButton_Einteilung4
            // 
            radioButton_Einteilung4.AutoSize = true;
            radioButton_Einteilung4.Location = new Point(10, 150);
            radioButton_Einteilung4.TabIndex = 9;
            radioButton_Einteilung4.Text = "C: (Rest) und D:";
            radioButton_Einteilung4.Click += RadioButton_Einteilung4_Click;
            // 
            // label_Aufteilung4_C
            // 
            label_Aufteilung4_C.AutoSize = true;
            label_Aufteilung4_C.Location = new Point(190, 153);
            label_Aufteilung4_C.Text = "C:";
            // 
            // textbox_Aufteilung4_Name_C
            // 
            textbox_Aufteilung4_Name_C.Location = new Point(215, 150);
            textbox_Aufteilung4_Name_C.Size = new Size(105, 21);
            textbox_Aufteilung4_Name_C.TabIndex = 10;
            textbox_Aufteilung4_Name_C.TextChanged += Textbox_Aufteilung_Name_C_TextChanged;
            // 
            // label_Aufteilung4_D
            // 
            label_Aufteilung4_D.AutoSize = true;
            label_Aufteilung4_D.Location = new Point(430, 153);
            label_Aufteilung4_D.Text = "D:";
            // 
            // textbox_Aufteilung4_Name_D
            // 
            textbox_Aufteilung4_Name_D.Location = new Point(455, 150);
            textbox_Aufteilung4_Name_D.Size = new Size(105, 21);
            textbox_Aufteilung4_Name_D.TabIndex = 11;
            textbox_Aufteilung4_Name_D.TextChanged += Textbox_Aufteilung_Name_D_TextChanged;
            // 
            // textbox_Aufteilung4_Größe_D
            // 
            textbox_Aufteilung4_Größe_D.Location = new Point(570, 150);
            textbox_Aufteilung4_Größe_D.Size = new Size(70, 21);
            textbox_Aufteilung4_Größe_D.TabIndex = 12;
            textbox_Aufteilung4_Größe_D.TextChanged += Textbox_Aufteilung_Größe_D_TextChanged;
            // 
            // radioButton_Einteilung5
            // 
            radioButton_Einteilung5.AutoSize = true;
            radioButton_Einteilung5.Location = new Point(10, 180);
            radioButton_Einteilung5.TabIndex = 13;
            radioButton_Einteilung5.Text = "C: und D:";
            radioButton_Einteilung5.Click += RadioButton_Einteilung5_Click;
            // 
            // label_Aufteilung5_C
            // 
            label_Aufteilung5_C.AutoSize = true;
            label_Aufteilung5_C.Location = new Point(190, 183);
            label_Aufteilung5_C.Text = "C:";
            // 
            // textbox_Aufteilung5_Name_C
            // 
            textbox_Aufteilung5_Name_C.Location = new Point(215, 180);
            textbox_Aufteilung5_Name_C.Size = new Size(105, 21);
            textbox_Aufteilung5_Name_C.TabIndex = 14;
            textbox_Aufteilung5_Name_C.TextChanged += Textbox_Aufteilung_Name_C_TextChanged;
            // 
            // textbox_Aufteilung5_Größe_C
            // 
            textbox_Aufteilung5_Größe_C.Location = new Point(330, 180);
            textbox_Aufteilung5_Größe_C.Size = new Size(70, 21);
            textbox_Aufteilung5_Größe_C.TabIndex = 15;
            textbox_Aufteilung5_Größe_C.TextChanged += Textbox_Aufteilung_Größe_C_TextChanged;
            // 
            // label_Aufteilung5_D
            // 
            label_Aufteilung5_D.AutoSize = true;
            label_Aufteilung5_D.Location = new Point(430, 183);
            label_Aufteilung5_D.Text = "D:";
            // 
            // textbox_Aufteilung5_Name_D
            // 
            textbox_Aufteilung5_Name_D.Location = new Point(455, 180);
            textbox_Aufteilung5_Name_D.Size = new Size(105, 21);
            textbox_Aufteilung5_Name_D.TabIndex = 16;
            textbox_Aufteilung5_Name_D.TextChanged += Textbox_Aufteilung_Name_D_TextChanged;
            // 
            // textbox_Aufteilung5_Größe_D
            // 
            textbox_Aufteilung5_Größe_D.Location = new Point(570, 180);
            textbox_Aufteilung5_Größe_D.Size = new Size(70, 21);
            textbox_Aufteilung5_Größe_D.TabIndex = 17;
            textbox_Aufteilung5_Größe_D.TextChanged += Textbox_Aufteilung_Größe_D_TextChanged;
            // 
            // advancedWizardPage3: WindowsEinstellung (desktop icons, administrator, standard
            // user, domain)
            // 
            advancedWizardPage3.Controls.Add(Label11);
            advancedWizardPage3.Controls.Add(checkBox_Desktop_Computer);
            advancedWizardPage3.Controls.Add(checkBox__Desktop_Benutzerdateien);
            advancedWizardPage3.Controls.Add(checkBox_Desktop_Netzwerk);
            advancedWizardPage3.Controls.Add(checkBox_Desktop_Papierkorb);
            advancedWizardPage3.Controls.Add(checkBox_Desktop_Systemsteuerung);
            advancedWizardPage3.Controls.Add(checkBox_AdminAktivieren);
            advancedWizardPage3.Controls.Add(label5);
            advancedWizardPage3.Controls.Add(textBox_AdminKennwort);
            advancedWizardPage3.Controls.Add(isT_Label10_BlackWhite2);
            advancedWizardPage3.Controls.Add(checkBox_Standardbenutzer);
            advancedWizardPage3.Controls.Add(label_Standardbenutzer_Name);
            advancedWizardPage3.Controls.Add(textBox_Standardbenutzer_Name);
            advancedWizardPage3.Controls.Add(label_Standardbenutzer_Kennwort);
            advancedWizardPage3.Controls.Add(textBox_Standardbenutzer_Kennwort);
            advancedWizardPage3.Controls.Add(checkBox_Domaine);
            advancedWizardPage3.Controls.Add(label_Domaine_Name);
            advancedWizardPage3.Controls.Add(textBox_Domaine_Name);
            advancedWizardPage3.Controls.Add(label_Domaine_Benutzername);
            advancedWizardPage3.Controls.Add(textBox_Domaine_Benutzername);
            advancedWizardPage3.Controls.Add(label_Domaine_Kennwort);
            advancedWizardPage3.Controls.Add(textBox_Domaine_Kennwort);
            advancedWizardPage3.Controls.Add(checkBox_WindowsEinstellung_KennwortZeigen);
            advancedWizardPage3.Dock = DockStyle.Fill;
            advancedWizardPage3.Header = false;
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Location = new Point(10, 12);
            Label11.Text = "Desktopsymbole:";
            // 
            // checkBox_Desktop_Computer
            // 
            checkBox_Desktop_Computer.AutoSize = true;
            checkBox_Desktop_Computer.Location = new Point(20, 37);
            checkBox_Desktop_Computer.TabIndex = 0;
            checkBox_Desktop_Computer.Text = "Computer";
            checkBox_Desktop_Computer.CheckedChanged += Change_Value;
            // 
            // checkBox__Desktop_Benutzerdateien
            // 
            checkBox__Desktop_Benutzerdateien.AutoSize = true;
            checkBox__Desktop_Benutzerdateien.Location = new Point(20, 62);
            checkBox__Desktop_Benutzerdateien.TabIndex = 1;
            checkBox__Desktop_Benutzerdateien.Text = "Benutzerdateien";
            checkBox__Desktop_Benutzerdateien.CheckedChanged += Change_Value;
            // 
            // checkBox_Desktop_Netzwerk
            // 
            checkBox_Desktop_Netzwerk.AutoSize = true;
            checkBox_Desktop_Netzwerk.Location = new Point(20, 87);
            checkBox_Desktop_Netzwerk.TabIndex = 2;
            checkBox_Desktop_Netzwerk.Text = "Netzwerk";
            checkBox_Desktop_Netzwerk.CheckedChanged += Change_Value;
            // 
            // checkBox_Desktop_Papierkorb
            // 
            checkBox_Desktop_Papierkorb.AutoSize = true;
            checkBox_Desktop_Papierkorb.Location = new Point(20, 112);
            checkBox_Desktop_Papierkorb.TabIndex = 3;
            checkBox_Desktop_Papierkorb.Text = "Papierkorb";
            checkBox_Desktop_Papierkorb.CheckedChanged += Change_Value;
            // 
            // checkBox_Desktop_Systemsteuerung
            // 
            checkBox_Desktop_Systemsteuerung.AutoSize = true;
            checkBox_Desktop_Systemsteuerung.Location = new Point(20, 137);
            checkBox_Desktop_Systemsteuerung.TabIndex = 4;
            checkBox_Desktop_Systemsteuerung.Text = "Systemsteuerung";
            checkBox_Desktop_Systemsteuerung.CheckedChanged += Change_Value;
            // 
            // checkBox_AdminAktivieren
            // 
            checkBox_AdminAktivieren.AutoSize = true;
            checkBox_AdminAktivieren.Location = new Point(230, 10);
            checkBox_AdminAktivieren.TabIndex = 5;
            checkBox_AdminAktivieren.Text = "Administratorkonto aktivieren";
            checkBox_AdminAktivieren.CheckedChanged += CheckBox_LoginBenutzer_CheckedChanged;
            checkBox_AdminAktivieren.CheckedChanged += Change_Value;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(245, 38);
            label5.Text = "Kennwort:";
            // 
            // textBox_AdminKennwort
            // 
            textBox_AdminKennwort.Location = new Point(380, 35);
            textBox_AdminKennwort.Size = new Size(200, 21);
            textBox_AdminKennwort.TabIndex = 6;
            textBox_AdminKennwort.UseSystemPasswordChar = true;
            textBox_AdminKennwort.TextChanged += Change_Value;
            // 
            // isT_Label10_BlackWhite2
            // 
            isT_Label10_BlackWhite2.AutoSize = true;
            isT_Label10_BlackWhite2.Font = new Font("Microsoft Sans Serif", 10F);
            isT_Label10_BlackWhite2.Location = new Point(228, 68);
            isT_Label10_BlackWhite2.Text = "Benutzer";
            // 
            // checkBox_Standardbenutzer
            // 
            checkBox_Standardbenutzer.AutoSize = true;
            checkBox_Standardbenutzer.Location = new Point(230, 95);
            checkBox_Standardbenutzer.TabIndex = 7;
            checkBox_Standardbenutzer.Text = "Standardbenutzer anlegen";
            checkBox_Standardbenutzer.CheckedChanged += CheckBox_Standardbenutzer_CheckedChanged;
            checkBox_Standardbenutzer.CheckedChanged += Change_Value;
            // 
            // label_Standardbenutzer_Name
            // 
            label_Standardbenutzer_Name.AutoSize = true;
            label_Standardbenutzer_Name.Location = new Point(245, 123);
            label_Standardbenutzer_Name.Text = "Name:";
            // 
            // textBox_Standardbenutzer_Name
            // 
            textBox_Standardbenutzer_Name.Location = new Point(380, 120);
            textBox_Standardbenutzer_Name.Size = new Size(200, 21);
            textBox_Standardbenutzer_Name.TabIndex = 8;
            textBox_Standardbenutzer_Name.TextChanged += TextBox_Standardbenutzer_Name_TextChanged;
            // 
            // label_Standardbenutzer_Kennwort
            // 
            label_Standardbenutzer_Kennwort.AutoSize = true;
            label_Standardbenutzer_Kennwort.Location = new Point(245, 151);
            label_Standardbenutzer_Kennwort.Text = "Kennwort:";
            // 
            // textBox_Standardbenutzer_Kennwort
            // 
            textBox_Standardbenutzer_Kennwort.Location = new Point(380, 148);
            textBox_Standardbenutzer_Kennwort.Size = new Size(200, 21);
            textBox_Standardbenutzer_Kennwort.TabIndex = 9;
            textBox_Standardbenutzer_Kennwort.UseSystemPasswordChar = true;
            textBox_Standardbenutzer_Kennwort.TextChanged += TextBox_Standardbenutzer_Kennwort_TextChanged;
            // 
            // checkBox_Domaine
            // 
            checkBox_Domaine.AutoSize = true;
            checkBox_Domaine.Location = new Point(230, 180);
            checkBox_Domaine.TabIndex = 10;
            checkBox_Domaine.Text = "Domäne beitreten";
            checkBox_Domaine.CheckedChanged += CheckBox_Domaine_CheckedChanged;
            checkBox_Domaine.CheckedChanged += Change_Value;
            // 
            // label_Domaine_Name
            // 
            label_Domaine_Name.AutoSize = true;
            label_Domaine_Name.Location = new Point(245, 208);
            label_Domaine_Name.Text = "Domäne:";
            // 
            // textBox_Domaine_Name
            // 
            textBox_Domaine_Name.Location = new Point(380, 205);
            textBox_Domaine_Name.Size = new Size(200, 21);
            textBox_Domaine_Name.TabIndex = 11;
            textBox_Domaine_Name.TextChanged += TextBox_Domaine_Name_TextChanged;
            // 
            // label_Domaine_Benutzername
            // 
            label_Domaine_Benutzername.AutoSize = true;
            label_Domaine_Benutzername.Location = new Point(245, 236);
            label_Domaine_Benutzername.Text = "Benutzername:";
            // 
            // textBox_Domaine_Benutzername
            // 
            textBox_Domaine_Benutzername.Location = new Point(380, 233);
            textBox_Domaine_Benutzername.Size = new Size(200, 21);
            textBox_Domaine_Benutzername.TabIndex = 12;
            textBox_Domaine_Benutzername.TextChanged += TextBox_Domaine_Benutzername_TextChanged;
            // 
            // label_Domaine_Kennwort
            // 
            label_Domaine_Kennwort.AutoSize = true;
            label_Domaine_Kennwort.Location = new Point(245, 264);
            label_Domaine_Kennwort.Text = "Kennwort:";
            // 
            // textBox_Domaine_Kennwort
            // 
            textBox_Domaine_Kennwort.Location = new Point(380, 261);
            textBox_Domaine_Kennwort.Size = new Size(200, 21);
            textBox_Domaine_Kennwort.TabIndex = 13;
            textBox_Domaine_Kennwort.UseSystemPasswordChar = true;
            textBox_Domaine_Kennwort.TextChanged += TextBox_Domaine_Kennwort_TextChanged;
            // 
            // checkBox_WindowsEinstellung_KennwortZeigen
            // 
            checkBox_WindowsEinstellung_KennwortZeigen.AutoSize = true;
            checkBox_WindowsEinstellung_KennwortZeigen.Location = new Point(230, 295);
            checkBox_WindowsEinstellung_KennwortZeigen.TabIndex = 14;
            checkBox_WindowsEinstellung_KennwortZeigen.Text = "Kennwörter anzeigen";
            checkBox_WindowsEinstellung_KennwortZeigen.CheckedChanged += CheckBox_WindowsEinstellung_KennwortZeigen_CheckedChanged;
            // 
            // advancedWizardPage4: Drive (setup, protection, DKI share and group)
            // 
            advancedWizardPage4.Controls.Add(checkBox_Drive_Install);
            advancedWizardPage4.Controls.Add(label_Drive_Kennwort);
            advancedWizardPage4.Controls.Add(textBox_Drive_Kennwort);
            advancedWizardPage4.Controls.Add(checkBox_Drive_KennwortZeigen);
            advancedWizardPage4.Controls.Add(label_Drive_InstallX86);
            advancedWizardPage4.Controls.Add(textBox_Drive_InstallX86);
            advancedWizardPage4.Controls.Add(button_Drive_InstallX86);
            advancedWizardPage4.Controls.Add(label_Drive_InstallX64);
            advancedWizardPage4.Controls.Add(textBox_Drive_InstallX64);
            advancedWizardPage4.Controls.Add(button_Drive_InstallX64);
            advancedWizardPage4.Controls.Add(checkBox_Drive_SchutzOn);
            advancedWizardPage4.Controls.Add(checkBox_Drive_DKDinstall);
            advancedWizardPage4.Controls.Add(checkBox_DKI_Einrichten);
            advancedWizardPage4.Controls.Add(label_DKI_FreigabeVerzeichnis);
            advancedWizardPage4.Controls.Add(textBox_DKI_FreigabeVerzeichnis);
            advancedWizardPage4.Controls.Add(label_DKI_FreigabeBenutzer);
            advancedWizardPage4.Controls.Add(textBox_DKI_FreigabeBenutzer);
            advancedWizardPage4.Controls.Add(label_DKI_FreigabeKennwort);
            advancedWizardPage4.Controls.Add(textBox_DKI_FreigabeKennwort);
            advancedWizardPage4.Controls.Add(label_DKI_Paketeverzeichnis);
            advancedWizardPage4.Controls.Add(textBox_DKI_Paketeverzeichnis);
            advancedWizardPage4.Controls.Add(label_DKI_Gruppe);
            advancedWizardPage4.Controls.Add(comboBox_DKI_Gruppe);
            advancedWizardPage4.Controls.Add(label_DKI_BenutzerName);
            advancedWizardPage4.Controls.Add(textBox_DKI_BenutzerName);
            advancedWizardPage4.Controls.Add(label_DKI_BenutzerKennwort);
            advancedWizardPage4.Controls.Add(textBox_DKI_BenutzerKennwort);
            advancedWizardPage4.Dock = DockStyle.Fill;
            advancedWizardPage4.Header = false;
            // 
            // checkBox_Drive_Install
            // 
            checkBox_Drive_Install.AutoSize = true;
            checkBox_Drive_Install.Location = new Point(10, 10);
            checkBox_Drive_Install.TabIndex = 0;
            checkBox_Drive_Install.Text = "DRIVE installieren";
            checkBox_Drive_Install.CheckedChanged += CheckBox_Drive_Install_CheckedChanged;
            checkBox_Drive_Install.CheckedChanged += Change_Value;
            // 
            // label_Drive_Kennwort
            // 
            label_Drive_Kennwort.AutoSize = true;
            label_Drive_Kennwort.Location = new Point(25, 38);
            label_Drive_Kennwort.Text = "Kennwort:";
            // 
            // textBox_Drive_Kennwort
            // 
            textBox_Drive_Kennwort.Location = new Point(120, 35);
            textBox_Drive_Kennwort.Size = new Size(200, 21);
            textBox_Drive_Kennwort.TabIndex = 1;
            textBox_Drive_Kennwort.UseSystemPasswordChar = true;
            textBox_Drive_Kennwort.TextChanged += Change_Value;
            // 
            // checkBox_Drive_KennwortZeigen
            // 
            checkBox_Drive_KennwortZeigen.AutoSize = true;
            checkBox_Drive_KennwortZeigen.Location = new Point(120, 60);
            checkBox_Drive_KennwortZeigen.TabIndex = 2;
            checkBox_Drive_KennwortZeigen.Text = "Kennwörter anzeigen";
            checkBox_Drive_KennwortZeigen.CheckedChanged += CheckBox_DKS_Kennwort_CheckedChanged;
            // 
            // label_Drive_InstallX86
            // 
            label_Drive_InstallX86.AutoSize = true;
            label_Drive_InstallX86.Location = new Point(25, 93);
            label_Drive_InstallX86.Text = "Setup 32 Bit:";
            // 
            // textBox_Drive_InstallX86
            // 
            textBox_Drive_InstallX86.Location = new Point(120, 90);
            textBox_Drive_InstallX86.Size = new Size(170, 21);
            textBox_Drive_InstallX86.TabIndex = 3;
            textBox_Drive_InstallX86.TextChanged += Change_Value;
            // 
            // button_Drive_InstallX86
            // 
            button_Drive_InstallX86.Location = new Point(293, 90);
            button_Drive_InstallX86.Size = new Size(28, 21);
            button_Drive_InstallX86.TabIndex = 4;
            button_Drive_InstallX86.Text = "...";
            button_Drive_InstallX86.Click += Button_Drive_InstallX86_Click;
            // 
            // label_Drive_InstallX64
            // 
            label_Drive_InstallX64.AutoSize = true;
            label_Drive_InstallX64.Location = new Point(25, 121);
            label_Drive_InstallX64.Text = "Setup 64 Bit:";
            // 
            // textBox_Drive_InstallX64
            // 
            textBox_Drive_InstallX64.Location = new Point(120, 118);
            textBox_Drive_InstallX64.Size = new Size(170, 21);
            textBox_Drive_InstallX64.TabIndex = 5;
            textBox_Drive_InstallX64.TextChanged += Change_Value;
            // 
            // button_Drive_InstallX64
            // 
            button_Drive_InstallX64.Location = new Point(293, 118);
            button_Drive_InstallX64.Size = new Size(28, 21);
            button_Drive_InstallX64.TabIndex = 6;
            button_Drive_InstallX64.Text = "...";
            button_Drive_InstallX64.Click += Button_Drive_InstallX64_Click;
            // 
            // checkBox_Drive_SchutzOn
            // 
            checkBox_Drive_SchutzOn.AutoSize = true;
            checkBox_Drive_SchutzOn.Location = new Point(25, 150);
            checkBox_Drive_SchutzOn.TabIndex = 7;
            checkBox_Drive_SchutzOn.Text = "Schutz einschalten";
            checkBox_Drive_SchutzOn.CheckedChanged += Change_Value;
            // 
            // checkBox_Drive_DKDinstall
            // 
            checkBox_Drive_DKDinstall.AutoSize = true;
            checkBox_Drive_DKDinstall.Location = new Point(25, 175);
            checkBox_Drive_DKDinstall.TabIndex = 8;
            checkBox_Drive_DKDinstall.Text = "DKD installieren";
            checkBox_Drive_DKDinstall.CheckedChanged += Change_Value;
            // 
            // checkBox_DKI_Einrichten
            // 
            checkBox_DKI_Einrichten.AutoSize = true;
            checkBox_DKI_Einrichten.Location = new Point(340, 10);
            checkBox_DKI_Einrichten.TabIndex = 9;
            checkBox_DKI_Einrichten.Text = "DKI einrichten";
            checkBox_DKI_Einrichten.CheckedChanged += CheckBox_DKI_Einrichten_CheckedChanged;
            checkBox_DKI_Einrichten.CheckedChanged += Change_Value;
            // 
            // label_DKI_FreigabeVerzeichnis
            // 
            label_DKI_FreigabeVerzeichnis.AutoSize = true;
            label_DKI_FreigabeVerzeichnis.Location = new Point(355, 38);
            label_DKI_FreigabeVerzeichnis.Text = "Freigabe:";
            // 
            // textBox_DKI_FreigabeVerzeichnis
            // 
            textBox_DKI_FreigabeVerzeichnis.Location = new Point(460, 35);
            textBox_DKI_FreigabeVerzeichnis.Size = new Size(205, 21);
            textBox_DKI_FreigabeVerzeichnis.TabIndex = 10;
            textBox_DKI_FreigabeVerzeichnis.TextChanged += Change_Value;
            // 
            // label_DKI_FreigabeBenutzer
            // 
            label_DKI_FreigabeBenutzer.AutoSize = true;
            label_DKI_FreigabeBenutzer.Location = new Point(355, 66);
            label_DKI_FreigabeBenutzer.Text = "Benutzer:";
            // 
            // textBox_DKI_FreigabeBenutzer
            // 
            textBox_DKI_FreigabeBenutzer.Location = new Point(460, 63);
            textBox_DKI_FreigabeBenutzer.Size = new Size(205, 21);
            textBox_DKI_FreigabeBenutzer.TabIndex = 11;
            textBox_DKI_FreigabeBenutzer.TextChanged += Change_Value;
            // 
            // label_DKI_FreigabeKennwort
            // 
            label_DKI_FreigabeKennwort.AutoSize = true;
            label_DKI_FreigabeKennwort.Location = new Point(355, 94);
            label_DKI_FreigabeKennwort.Text = "Kennwort:";
            // 
            // textBox_DKI_FreigabeKennwort
            // 
            textBox_DKI_FreigabeKennwort.Location = new Point(460, 91);
            textBox_DKI_FreigabeKennwort.Size = new Size(205, 21);
            textBox_DKI_FreigabeKennwort.TabIndex = 12;
            textBox_DKI_FreigabeKennwort.UseSystemPasswordChar = true;
            textBox_DKI_FreigabeKennwort.TextChanged += Change_Value;
            // 
            // label_DKI_Paketeverzeichnis
            // 
            label_DKI_Paketeverzeichnis.AutoSize = true;
            label_DKI_Paketeverzeichnis.Location = new Point(355, 122);
            label_DKI_Paketeverzeichnis.Text = "Pakete:";
            // 
            // textBox_DKI_Paketeverzeichnis
            // 
            textBox_DKI_Paketeverzeichnis.Location = new Point(460, 119);
            textBox_DKI_Paketeverzeichnis.Size = new Size(205, 21);
            textBox_DKI_Paketeverzeichnis.TabIndex = 13;
            textBox_DKI_Paketeverzeichnis.TextChanged += Change_Value;
            // 
            // label_DKI_Gruppe
            // 
            label_DKI_Gruppe.AutoSize = true;
            label_DKI_Gruppe.Location = new Point(355, 150);
            label_DKI_Gruppe.Text = "Gruppe:";
            // 
            // comboBox_DKI_Gruppe
            // 
            comboBox_DKI_Gruppe.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_DKI_Gruppe.Location = new Point(460, 147);
            comboBox_DKI_Gruppe.Size = new Size(205, 23);
            comboBox_DKI_Gruppe.TabIndex = 14;
            comboBox_DKI_Gruppe.SelectedIndexChanged += Change_Value;
            // 
            // label_DKI_BenutzerName
            // 
            label_DKI_BenutzerName.AutoSize = true;
            label_DKI_BenutzerName.Location = new Point(355, 178);
            label_DKI_BenutzerName.Text = "DKI-Benutzer:";
            // 
            // textBox_DKI_BenutzerName
            // 
            textBox_DKI_BenutzerName.Location = new Point(460, 175);
            textBox_DKI_BenutzerName.Size = new Size(205, 21);
            textBox_DKI_BenutzerName.TabIndex = 15;
            textBox_DKI_BenutzerName.TextChanged += Change_Value;
            // 
            // label_DKI_BenutzerKennwort
            // 
            label_DKI_BenutzerKennwort.AutoSize = true;
            label_DKI_BenutzerKennwort.Location = new Point(355, 206);
            label_DKI_BenutzerKennwort.Text = "DKI-Kennwort:";
            // 
            // textBox_DKI_BenutzerKennwort
            // 
            textBox_DKI_BenutzerKennwort.Location = new Point(460, 203);
            textBox_DKI_BenutzerKennwort.Size = new Size(205, 21);
            textBox_DKI_BenutzerKennwort.TabIndex = 16;
            textBox_DKI_BenutzerKennwort.UseSystemPasswordChar = true;
            textBox_DKI_BenutzerKennwort.TextChanged += Change_Value;
            // 
            // advancedWizardPage5: HDGUARD (password, licence, master, setup files)
            // 
            advancedWizardPage5.Controls.Add(checkBox_HDG_Install);
            advancedWizardPage5.Controls.Add(label_HDG_Kennwort);
            advancedWizardPage5.Controls.Add(textBox_HDG_Kennwort);
            advancedWizardPage5.Controls.Add(checkBox_HDG_Kennwort);
            advancedWizardPage5.Controls.Add(label_HDG_Lizenz);
            advancedWizardPage5.Controls.Add(comboBox_HDG_Lizenz);
            advancedWizardPage5.Controls.Add(label_HDG_MasterName);
            advancedWizardPage5.Controls.Add(comboBox_HDG_MasterName);
            advancedWizardPage5.Controls.Add(label_HDG_MasterPort);
            advancedWizardPage5.Controls.Add(textBox_HDG_MasterPort);
            advancedWizardPage5.Controls.Add(isT_Label10_BlackWhite4);
            advancedWizardPage5.Controls.Add(label_HDG_InstallX86);
            advancedWizardPage5.Controls.Add(textBox_HDG_InstallX86);
            advancedWizardPage5.Controls.Add(button_HDG_InstallX86);
            advancedWizardPage5.Controls.Add(label_HDG_InstallX64);
            advancedWizardPage5.Controls.Add(textBox_HDG_InstallX64);
            advancedWizardPage5.Controls.Add(button_HDG_InstallX64);
            advancedWizardPage5.Dock = DockStyle.Fill;
            advancedWizardPage5.Header = false;
            // 
            // checkBox_HDG_Install
            // 
            checkBox_HDG_Install.AutoSize = true;
            checkBox_HDG_Install.Location = new Point(10, 10);
            checkBox_HDG_Install.TabIndex = 0;
            checkBox_HDG_Install.Text = "HDGUARD installieren";
            checkBox_HDG_Install.CheckedChanged += CheckBox_HDG_Install_CheckedChanged;
            checkBox_HDG_Install.CheckedChanged += Change_Value;
            // 
            // label_HDG_Kennwort
            // 
            label_HDG_Kennwort.AutoSize = true;
            label_HDG_Kennwort.Location = new Point(25, 38);
            label_HDG_Kennwort.Text = "Kennwort:";
            // 
            // textBox_HDG_Kennwort
            // 
            textBox_HDG_Kennwort.Location = new Point(140, 35);
            textBox_HDG_Kennwort.Size = new Size(200, 21);
            textBox_HDG_Kennwort.TabIndex = 1;
            textBox_HDG_Kennwort.UseSystemPasswordChar = true;
            textBox_HDG_Kennwort.TextChanged += Change_Value;
            // 
            // checkBox_HDG_Kennwort
            // 
            checkBox_HDG_Kennwort.AutoSize = true;
            checkBox_HDG_Kennwort.Location = new Point(350, 37);
            checkBox_HDG_Kennwort.TabIndex = 2;
            checkBox_HDG_Kennwort.Text = "Kennwort anzeigen";
            checkBox_HDG_Kennwort.CheckedChanged += CheckBox_HDG_Kennwort_CheckedChanged;
            // 
            // label_HDG_Lizenz
            // 
            label_HDG_Lizenz.AutoSize = true;
            label_HDG_Lizenz.Location = new Point(25, 66);
            label_HDG_Lizenz.Text = "Lizenz:";
            // 
            // comboBox_HDG_Lizenz
            // 
            comboBox_HDG_Lizenz.Location = new Point(140, 63);
            comboBox_HDG_Lizenz.Size = new Size(200, 23);
            comboBox_HDG_Lizenz.TabIndex = 3;
            comboBox_HDG_Lizenz.KeyPress += ComboBox_HDG_Lizenz_KeyPress;
            comboBox_HDG_Lizenz.TextChanged += Change_Value;
            // 
            // label_HDG_MasterName
            // 
            label_HDG_MasterName.AutoSize = true;
            label_HDG_MasterName.Location = new Point(25, 94);
            label_HDG_MasterName.Text = "Master:";
            // 
            // comboBox_HDG_MasterName
            // 
            comboBox_HDG_MasterName.Location = new Point(140, 91);
            comboBox_HDG_MasterName.Size = new Size(200, 23);
            comboBox_HDG_MasterName.TabIndex = 4;
            comboBox_HDG_MasterName.SelectedIndexChanged += ComboBox_HDG_MasterName_SelectedIndexChanged;
            comboBox_HDG_MasterName.TextChanged += Change_Value;
            // 
            // label_HDG_MasterPort
            // 
            label_HDG_MasterPort.AutoSize = true;
            label_HDG_MasterPort.Location = new Point(25, 122);
            label_HDG_MasterPort.Text = "Port:";
            // 
            // textBox_HDG_MasterPort
            // 
            textBox_HDG_MasterPort.Location = new Point(140, 119);
            textBox_HDG_MasterPort.Size = new Size(80, 21);
            textBox_HDG_MasterPort.TabIndex = 5;
            textBox_HDG_MasterPort.TextChanged += Change_Value;
            // 
            // isT_Label10_BlackWhite4
            // 
            isT_Label10_BlackWhite4.AutoSize = true;
            isT_Label10_BlackWhite4.Font = new Font("Microsoft Sans Serif", 10F);
            isT_Label10_BlackWhite4.Location = new Point(8, 155);
            isT_Label10_BlackWhite4.Text = "Setupdateien";
            // 
            // label_HDG_InstallX86
            // 
            label_HDG_InstallX86.AutoSize = true;
            label_HDG_InstallX86.Location = new Point(25, 183);
            label_HDG_InstallX86.Text = "Setup 32 Bit:";
            // 
            // textBox_HDG_InstallX86
            // 
            textBox_HDG_InstallX86.Location = new Point(140, 180);
            textBox_HDG_InstallX86.Size = new Size(400, 21);
            textBox_HDG_InstallX86.TabIndex = 6;
            textBox_HDG_InstallX86.TextChanged += Change_Value;
            // 
            // button_HDG_InstallX86
            // 
            button_HDG_InstallX86.Location = new Point(545, 180);
            button_HDG_InstallX86.Size = new Size(28, 21);
            button_HDG_InstallX86.TabIndex = 7;
            button_HDG_InstallX86.Text = "...";
            button_HDG_InstallX86.Click += Button_HDG_SetupX86_Click;
            // 
            // label_HDG_InstallX64
            // 
            label_HDG_InstallX64.AutoSize = true;
            label_HDG_InstallX64.Location = new Point(25, 211);
            label_HDG_InstallX64.Text = "Setup 64 Bit:";
            // 
            // textBox_HDG_InstallX64
            // 
            textBox_HDG_InstallX64.Location = new Point(140, 208);
            textBox_HDG_InstallX64.Size = new Size(400, 21);
            textBox_HDG_InstallX64.TabIndex = 8;
            textBox_HDG_InstallX64.TextChanged += Change_Value;
            // 
            // button_HDG_InstallX64
            // 
            button_HDG_InstallX64.Location = new Point(545, 208);
            button_HDG_InstallX64.Size = new Size(28, 21);
            button_HDG_InstallX64.TabIndex = 9;
            button_HDG_InstallX64.Text = "...";
            button_HDG_InstallX64.Click += Button_HDG_SetupX64_Click;
            // 
            // panel1: heading of the info box
            // 
            panel1.Controls.Add(isT_Label10_BlackWhite5);
            panel1.Controls.Add(panel2);
            panel1.Dock = DockStyle.Fill;
            panel1.Padding = new Padding(10, 3, 10, 3);
            // 
            // isT_Label10_BlackWhite5
            // 
            isT_Label10_BlackWhite5.AutoSize = true;
            isT_Label10_BlackWhite5.Font = new Font("Microsoft Sans Serif", 10F);
            isT_Label10_BlackWhite5.Location = new Point(7, 12);
            isT_Label10_BlackWhite5.Text = "Infos";
            // 
            // panel2
            // 
            panel2.BackColor = SystemColors.ControlText;
            panel2.Dock = DockStyle.Bottom;
            panel2.Size = new Size(654, 1);
            // 
            // richtTextBox_Fuß
            // 
            richtTextBox_Fuß.BackColor = SystemColors.Window;
            richtTextBox_Fuß.BorderStyle = BorderStyle.None;
            richtTextBox_Fuß.DetectUrls = false;
            richtTextBox_Fuß.Dock = DockStyle.Fill;
            richtTextBox_Fuß.ForeColor = Color.FromArgb(73, 123, 153);
            richtTextBox_Fuß.Margin = new Padding(10, 3, 10, 3);
            richtTextBox_Fuß.ReadOnly = true;
            richtTextBox_Fuß.TabStop = false;
            // 
            // panel_Bottom
            // 
            panel_Bottom.Controls.Add(button_Zurück);
            panel_Bottom.Controls.Add(button_Weiter);
            panel_Bottom.Controls.Add(button_Abbrechen);
            panel_Bottom.Dock = DockStyle.Fill;
            panel_Bottom.Size = new Size(674, 39);
            panel_Bottom.TabIndex = 2;
            // 
            // button_Zurück
            // 
            button_Zurück.BackColor = Color.LightGray;
            button_Zurück.FlatAppearance.BorderSize = 0;
            button_Zurück.FlatStyle = FlatStyle.Flat;
            button_Zurück.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Zurück.Location = new Point(6, 10);
            button_Zurück.Size = new Size(110, 25);
            button_Zurück.TabIndex = 0;
            button_Zurück.Text = "<Zurück";
            button_Zurück.UseVisualStyleBackColor = false;
            button_Zurück.Click += Button_Zurück_Click;
            // 
            // button_Weiter
            // 
            button_Weiter.BackColor = Color.FromArgb(73, 123, 153);
            button_Weiter.FlatAppearance.BorderSize = 0;
            button_Weiter.FlatStyle = FlatStyle.Flat;
            button_Weiter.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Weiter.ForeColor = SystemColors.ButtonHighlight;
            button_Weiter.Location = new Point(122, 10);
            button_Weiter.Size = new Size(110, 25);
            button_Weiter.TabIndex = 1;
            button_Weiter.Text = "Weiter>";
            button_Weiter.UseVisualStyleBackColor = false;
            button_Weiter.Click += Button_Weiter_Click;
            // 
            // button_Abbrechen
            // 
            button_Abbrechen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button_Abbrechen.BackColor = Color.LightGray;
            button_Abbrechen.FlatAppearance.BorderSize = 0;
            button_Abbrechen.FlatStyle = FlatStyle.Flat;
            button_Abbrechen.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Abbrechen.Location = new Point(574, 10);
            button_Abbrechen.Size = new Size(95, 25);
            button_Abbrechen.TabIndex = 2;
            button_Abbrechen.Text = "Abbrechen";
            button_Abbrechen.UseVisualStyleBackColor = false;
            button_Abbrechen.Click += Button_Abbrechen_Click;
            // 
            // Form_TORVETO_WizardBetriebssystem
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(700, 740);
            Controls.Add(tableLayoutPanel_Main);
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Betriebssystem";
            FormClosed += Form_TORVETO_WizardBetriebssystem_FormClosed;
            Controls.SetChildIndex(tableLayoutPanel_Main, 0);
            Controls.SetChildIndex(panel_Title, 0);
            panel_Title.ResumeLayout(false);
            panel_Title.PerformLayout();
            tableLayoutPanel_Main.ResumeLayout(false);
            panel_Einrichter1_Top.ResumeLayout(false);
            panel_Einrichter1_Top.PerformLayout();
            advancedWizard.ResumeLayout(false);
            advancedWizardPage1.ResumeLayout(false);
            advancedWizardPage1.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel_Installation4.ResumeLayout(false);
            panel_Installation4.PerformLayout();
            advancedWizardPage2.ResumeLayout(false);
            advancedWizardPage2.PerformLayout();
            advancedWizardPage3.ResumeLayout(false);
            advancedWizardPage3.PerformLayout();
            advancedWizardPage4.ResumeLayout(false);
            advancedWizardPage4.PerformLayout();
            advancedWizardPage5.ResumeLayout(false);
            advancedWizardPage5.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel_Bottom.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
