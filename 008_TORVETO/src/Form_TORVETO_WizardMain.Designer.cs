using System;
using System.Windows.Forms;

namespace TORVETO
{
    public class Form_TORVETO_WizardMain : IST_Library.IST_Form_LowSizable_WithBorder
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            IST_Library.IST_Label9_BlackWhite label_Benutzername;
            IST_Library.IST_Label9_BlackWhite label_Verzeichnis;
            IST_Library.IST_Label9_BlackWhite label_WinPEImage;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_TORVETO_WizardMain));
            this.label_Betriebssystem_Quelle = new IST_Library.IST_Label9_BlackWhite();
            this.isT_Label9_BlackWhite2 = new IST_Library.IST_Label9_BlackWhite();
            this.isT_Label9_BlackWhite3 = new IST_Library.IST_Label9_BlackWhite();
            this.tableLayoutPanel_Einrichter01 = new System.Windows.Forms.TableLayoutPanel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.button_Einrichter_Zurück = new IST_Library.IST_Button2_Small();
            this.button_Einrichter_Abbrechen = new IST_Library.IST_Button2_Small();
            this.button_Einrichter_Weiter = new IST_Library.IST_Button1_Small();
            this.tableLayoutPanel_Einrichter02 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Einrichter04 = new System.Windows.Forms.TableLayoutPanel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.isT_Label10_BlackWhite2 = new IST_Library.IST_Label10_BlackWhite();
            this.panel19 = new System.Windows.Forms.Panel();
            this.dataGridView_Einrichter = new IST_Library.IST_DataGridView();
            this.tableLayoutPanel_Einrichter03 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Einrichter1_Top = new System.Windows.Forms.Panel();
            this.label_Kopf = new IST_Library.IST_Label12();
            this.richtText_Kopf = new IST_Library.IST_RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.advancedWizard_Einrichter = new AdvancedWizardControl.Wizard.AdvancedWizard();
            this.advancedWizardPage_Einrichter6 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            this.checkBox_DateienKopieren = new IST_Library.IST_CheckBox();
            this.comboBox_Betriebssystem_ImageOrdner = new IST_Library.IST_ComboBox();
            this.progressBarStatus_Betriebssystem = new System.Windows.Forms.ProgressBar();
            this.radioButton_BetriebssystemNeu = new IST_Library.IST_RadioButton();
            this.radioButton_BetriebssystemAuswahl = new IST_Library.IST_RadioButton();
            this.label_Betriebssystem_Auswahl = new IST_Library.IST_Label9_BlackWhite();
            this.comboBox_Betriebssystem_Auswahl = new IST_Library.IST_ComboBox();
            this.isT_Label9_BlueWhite2 = new IST_Library.IST_Label9_BlueWhite();
            this.label_Imageordner_Hilfe = new IST_Library.IST_Label9_BlueWhite();
            this.richTextBox_Betriebssystem = new IST_Library.IST_RichTextBox();
            this.textBox_Betriebssystem_SetupQuelle = new IST_Library.IST_TextBox1();
            this.button_Betriebssystem_SetupQuelle = new System.Windows.Forms.Button();
            this.label_Betriebssystem_Imageordner = new IST_Library.IST_Label9_BlackWhite();
            this.advancedWizardPage_Einrichter5 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            this.isT_Label10_BlackWhite1 = new IST_Library.IST_Label10_BlackWhite();
            this.isT_Label9_BlackWhite1 = new IST_Library.IST_Label9_BlackWhite();
            this.checkBox_User_WinPE_x64 = new IST_Library.IST_CheckBox();
            this.checkBox_Kennwort_WinPE_x86 = new IST_Library.IST_CheckBox();
            this.label_FixImage_Kennwort = new IST_Library.IST_Label9_BlackWhite();
            this.checkBox_User_WinPE_x86 = new IST_Library.IST_CheckBox();
            this.label_FixImage_Benutzer = new IST_Library.IST_Label9_BlackWhite();
            this.checkBox_Kennwort_WinPE_x64 = new IST_Library.IST_CheckBox();
            this.label_FixImage_Verzeichnis = new IST_Library.IST_Label9_BlackWhite();
            this.checkBox_Verz_WinPE_x64 = new IST_Library.IST_CheckBox();
            this.label_x64 = new IST_Library.IST_Label9_BlackWhite();
            this.checkBox_Verz_WinPE_x86 = new IST_Library.IST_CheckBox();
            this.label_x86 = new IST_Library.IST_Label9_BlackWhite();
            this.advancedWizardPage_Einrichter4 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            this.richTextBox_TORVETO_Kopieren = new IST_Library.IST_RichTextBox();
            this.label_Einrichter3_Step = new IST_Library.IST_Label10_BlackWhite();
            this.progressBarStatus_TORVETO_Kopieren = new System.Windows.Forms.ProgressBar();
            this.advancedWizardPage_Einrichter3 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            this.label_Einrichter2_Step = new IST_Library.IST_Label10_BlackWhite();
            this.richTextBox_TORVETO_Download = new IST_Library.IST_RichTextBox();
            this.progressBarStatus_TORVETO_Download = new System.Windows.Forms.ProgressBar();
            this.advancedWizardPage_Einrichter2 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            this.isT_Label9_BlueWhite1 = new IST_Library.IST_Label9_BlueWhite();
            this.label_winServer_UncPfad = new IST_Library.IST_Label9_BlackWhite();
            this.textbox_winServer_UncPfad = new IST_Library.IST_TextBox();
            this.checkBox_winServer_Freigabe = new IST_Library.IST_CheckBox();
            this.checkBox_winServer_Kennwort = new IST_Library.IST_CheckBox();
            this.label_winServer_Kennwort = new IST_Library.IST_Label9_BlackWhite();
            this.label_winServer_Benutzer = new IST_Library.IST_Label9_BlackWhite();
            this.textbox_winServer_Benutzer = new IST_Library.IST_TextBox();
            this.textbox_winServer_Kennwort = new IST_Library.IST_TextBox();
            this.checkBox_winServer_Benutzer = new IST_Library.IST_CheckBox();
            this.checkBox_winServer_TFTP = new IST_Library.IST_CheckBox();
            this.checkBox_winServer_DHCP = new IST_Library.IST_CheckBox();
            this.label_winServer_DhcpBereich = new IST_Library.IST_Label9_BlackWhite();
            this.label_winServer_IPs = new IST_Library.IST_Label9_BlackWhite();
            this.label_winServer_Servername = new IST_Library.IST_Label9_BlackWhite();
            this.comboBox_winServer_IPs = new IST_Library.IST_ComboBox();
            this.textbox_winServer_Servername = new IST_Library.IST_TextBox();
            this.textBox_winServer_DhcpBereich = new IST_Library.IST_TextBox();
            this.textbox_winServer_LokalerOrdner = new IST_Library.IST_TextBox();
            this.label_winServer_LokalerOrdner = new IST_Library.IST_Label9_BlackWhite();
            this.advancedWizardPage_Einrichter1 = new AdvancedWizardControl.WizardPages.AdvancedWizardPage();
            this.textBox_TORVETO_Domaene = new IST_Library.IST_TextBox();
            this.label_Domäne = new IST_Library.IST_Label9_BlackWhite();
            this.label_WindowsServerEinrichten_Help = new IST_Library.IST_Label9_BlueWhite();
            this.label_VerzeichnisHelp = new IST_Library.IST_Label9_BlueWhite();
            this.checkBox_winServer = new IST_Library.IST_CheckBox();
            this.textBox_TORVETO_Verzeichnis = new IST_Library.IST_TextBox();
            this.label_Kennwort = new IST_Library.IST_Label9_BlackWhite();
            this.checkBox_TORVETO_Kennwort = new IST_Library.IST_CheckBox();
            this.textBox_TORVETO_Kennwort = new IST_Library.IST_TextBox();
            this.button_TorvetoVerzeichnis = new System.Windows.Forms.Button();
            this.textBox_TORVETO_Benutzername = new IST_Library.IST_TextBox();
            this.panel_Einrichter_StatusData = new System.Windows.Forms.Panel();
            this.richTextBox_Info = new IST_Library.IST_RichTextBox();
            this.panel_Einrichter_Info = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_Einrichter_Status = new IST_Library.IST_Label10_BlackWhite();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            label_Benutzername = new IST_Library.IST_Label9_BlackWhite();
            label_Verzeichnis = new IST_Library.IST_Label9_BlackWhite();
            label_WinPEImage = new IST_Library.IST_Label9_BlackWhite();
            this.panel_Title.SuspendLayout();
            this.tableLayoutPanel_Einrichter01.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tableLayoutPanel_Einrichter02.SuspendLayout();
            this.tableLayoutPanel_Einrichter04.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Einrichter)).BeginInit();
            this.tableLayoutPanel_Einrichter03.SuspendLayout();
            this.panel_Einrichter1_Top.SuspendLayout();
            this.advancedWizard_Einrichter.SuspendLayout();
            this.advancedWizardPage_Einrichter6.SuspendLayout();
            this.advancedWizardPage_Einrichter5.SuspendLayout();
            this.advancedWizardPage_Einrichter4.SuspendLayout();
            this.advancedWizardPage_Einrichter3.SuspendLayout();
            this.advancedWizardPage_Einrichter2.SuspendLayout();
            this.advancedWizardPage_Einrichter1.SuspendLayout();
            this.panel_Einrichter_StatusData.SuspendLayout();
            this.panel_Einrichter_Info.SuspendLayout();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Title
            // 
            this.panel_Title.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel_Title.Size = new System.Drawing.Size(900, 35);
            // 
            // button_Max
            // 
            this.button_Max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.button_Max.FlatAppearance.BorderSize = 0;
            this.button_Max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.button_Max.Location = new System.Drawing.Point(820, 0);
            this.button_Max.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            // 
            // button_Min
            // 
            this.button_Min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.button_Min.FlatAppearance.BorderSize = 0;
            this.button_Min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.button_Min.Location = new System.Drawing.Point(780, 0);
            this.button_Min.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            // 
            // label_Benutzername
            // 
            label_Benutzername.AutoSize = true;
            label_Benutzername.BackColor = System.Drawing.SystemColors.Window;
            label_Benutzername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            label_Benutzername.ForeColor = System.Drawing.SystemColors.ControlText;
            label_Benutzername.Location = new System.Drawing.Point(6, 115);
            label_Benutzername.Name = "label_Benutzername";
            label_Benutzername.Size = new System.Drawing.Size(91, 15);
            label_Benutzername.TabIndex = 71;
            label_Benutzername.Text = "Benutzername:";
            // 
            // label_Verzeichnis
            // 
            label_Verzeichnis.AutoSize = true;
            label_Verzeichnis.BackColor = System.Drawing.SystemColors.Window;
            label_Verzeichnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            label_Verzeichnis.ForeColor = System.Drawing.SystemColors.ControlText;
            label_Verzeichnis.Location = new System.Drawing.Point(6, 32);
            label_Verzeichnis.Name = "label_Verzeichnis";
            label_Verzeichnis.Size = new System.Drawing.Size(73, 15);
            label_Verzeichnis.TabIndex = 68;
            label_Verzeichnis.Text = "Verzeichnis:";
            // 
            // label_WinPEImage
            // 
            label_WinPEImage.AutoSize = true;
            label_WinPEImage.BackColor = System.Drawing.SystemColors.Window;
            label_WinPEImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            label_WinPEImage.ForeColor = System.Drawing.SystemColors.ControlText;
            label_WinPEImage.Location = new System.Drawing.Point(8, 74);
            label_WinPEImage.Name = "label_WinPEImage";
            label_WinPEImage.Size = new System.Drawing.Size(47, 15);
            label_WinPEImage.TabIndex = 110;
            label_WinPEImage.Text = "Status";
            // 
            // label_Betriebssystem_Quelle
            // 
            this.label_Betriebssystem_Quelle.AutoSize = true;
            this.label_Betriebssystem_Quelle.BackColor = System.Drawing.SystemColors.Window;
            this.label_Betriebssystem_Quelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Betriebssystem_Quelle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Betriebssystem_Quelle.Location = new System.Drawing.Point(47, 238);
            this.label_Betriebssystem_Quelle.Name = "label_Betriebssystem_Quelle";
            this.label_Betriebssystem_Quelle.Size = new System.Drawing.Size(46, 15);
            this.label_Betriebssystem_Quelle.TabIndex = 132;
            this.label_Betriebssystem_Quelle.Text = "Quelle:";
            // 
            // isT_Label9_BlackWhite2
            // 
            this.isT_Label9_BlackWhite2.AutoSize = true;
            this.isT_Label9_BlackWhite2.BackColor = System.Drawing.SystemColors.Window;
            this.isT_Label9_BlackWhite2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.isT_Label9_BlackWhite2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.isT_Label9_BlackWhite2.Location = new System.Drawing.Point(9, 128);
            this.isT_Label9_BlackWhite2.Name = "isT_Label9_BlackWhite2";
            this.isT_Label9_BlackWhite2.Size = new System.Drawing.Size(91, 15);
            this.isT_Label9_BlackWhite2.TabIndex = 117;
            this.isT_Label9_BlackWhite2.Text = "Benutzername:";
            // 
            // isT_Label9_BlackWhite3
            // 
            this.isT_Label9_BlackWhite3.AutoSize = true;
            this.isT_Label9_BlackWhite3.BackColor = System.Drawing.SystemColors.Window;
            this.isT_Label9_BlackWhite3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.isT_Label9_BlackWhite3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.isT_Label9_BlackWhite3.Location = new System.Drawing.Point(9, 101);
            this.isT_Label9_BlackWhite3.Name = "isT_Label9_BlackWhite3";
            this.isT_Label9_BlackWhite3.Size = new System.Drawing.Size(73, 15);
            this.isT_Label9_BlackWhite3.TabIndex = 116;
            this.isT_Label9_BlackWhite3.Text = "Verzeichnis:";
            // 
            // tableLayoutPanel_Einrichter01
            // 
            this.tableLayoutPanel_Einrichter01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_Einrichter01.ColumnCount = 1;
            this.tableLayoutPanel_Einrichter01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Einrichter01.Controls.Add(this.panel13, 0, 1);
            this.tableLayoutPanel_Einrichter01.Controls.Add(this.tableLayoutPanel_Einrichter02, 0, 0);
            this.tableLayoutPanel_Einrichter01.Location = new System.Drawing.Point(11, 56);
            this.tableLayoutPanel_Einrichter01.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel_Einrichter01.Name = "tableLayoutPanel_Einrichter01";
            this.tableLayoutPanel_Einrichter01.RowCount = 2;
            this.tableLayoutPanel_Einrichter01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Einrichter01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel_Einrichter01.Size = new System.Drawing.Size(878, 783);
            this.tableLayoutPanel_Einrichter01.TabIndex = 3;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.button_Einrichter_Zurück);
            this.panel13.Controls.Add(this.button_Einrichter_Abbrechen);
            this.panel13.Controls.Add(this.button_Einrichter_Weiter);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(2, 740);
            this.panel13.Margin = new System.Windows.Forms.Padding(2);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(874, 41);
            this.panel13.TabIndex = 0;
            // 
            // button_Einrichter_Zurück
            // 
            this.button_Einrichter_Zurück.BackColor = System.Drawing.Color.LightGray;
            this.button_Einrichter_Zurück.FlatAppearance.BorderSize = 0;
            this.button_Einrichter_Zurück.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Einrichter_Zurück.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Einrichter_Zurück.ForeColor = System.Drawing.Color.Black;
            this.button_Einrichter_Zurück.Location = new System.Drawing.Point(6, 10);
            this.button_Einrichter_Zurück.Name = "button_Einrichter_Zurück";
            this.button_Einrichter_Zurück.Size = new System.Drawing.Size(110, 25);
            this.button_Einrichter_Zurück.TabIndex = 81;
            this.button_Einrichter_Zurück.Text = "<Zurück";
            this.button_Einrichter_Zurück.UseVisualStyleBackColor = false;
            this.button_Einrichter_Zurück.Click += new System.EventHandler(this.Button_Einrichter_Zurück_Click);
            // 
            // button_Einrichter_Abbrechen
            // 
            this.button_Einrichter_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Einrichter_Abbrechen.BackColor = System.Drawing.Color.LightGray;
            this.button_Einrichter_Abbrechen.FlatAppearance.BorderSize = 0;
            this.button_Einrichter_Abbrechen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Einrichter_Abbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Einrichter_Abbrechen.ForeColor = System.Drawing.Color.Black;
            this.button_Einrichter_Abbrechen.Location = new System.Drawing.Point(765, 10);
            this.button_Einrichter_Abbrechen.Name = "button_Einrichter_Abbrechen";
            this.button_Einrichter_Abbrechen.Size = new System.Drawing.Size(95, 25);
            this.button_Einrichter_Abbrechen.TabIndex = 63;
            this.button_Einrichter_Abbrechen.Text = "Abbrechen";
            this.button_Einrichter_Abbrechen.UseVisualStyleBackColor = false;
            this.button_Einrichter_Abbrechen.Click += new System.EventHandler(this.Button_Einrichter_Abbrechen_Click);
            // 
            // button_Einrichter_Weiter
            // 
            this.button_Einrichter_Weiter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.button_Einrichter_Weiter.FlatAppearance.BorderSize = 0;
            this.button_Einrichter_Weiter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Einrichter_Weiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Einrichter_Weiter.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_Einrichter_Weiter.Location = new System.Drawing.Point(122, 10);
            this.button_Einrichter_Weiter.Name = "button_Einrichter_Weiter";
            this.button_Einrichter_Weiter.Size = new System.Drawing.Size(110, 25);
            this.button_Einrichter_Weiter.TabIndex = 82;
            this.button_Einrichter_Weiter.Text = "Weiter>";
            this.button_Einrichter_Weiter.UseVisualStyleBackColor = false;
            this.button_Einrichter_Weiter.Click += new System.EventHandler(this.Button_Einrichter_Weiter_Click);
            // 
            // tableLayoutPanel_Einrichter02
            // 
            this.tableLayoutPanel_Einrichter02.ColumnCount = 3;
            this.tableLayoutPanel_Einrichter02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Einrichter02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel_Einrichter02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tableLayoutPanel_Einrichter02.Controls.Add(this.tableLayoutPanel_Einrichter04, 2, 0);
            this.tableLayoutPanel_Einrichter02.Controls.Add(this.tableLayoutPanel_Einrichter03, 0, 0);
            this.tableLayoutPanel_Einrichter02.Controls.Add(this.panel12, 1, 0);
            this.tableLayoutPanel_Einrichter02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Einrichter02.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel_Einrichter02.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel_Einrichter02.Name = "tableLayoutPanel_Einrichter02";
            this.tableLayoutPanel_Einrichter02.RowCount = 1;
            this.tableLayoutPanel_Einrichter02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Einrichter02.Size = new System.Drawing.Size(874, 734);
            this.tableLayoutPanel_Einrichter02.TabIndex = 1;
            // 
            // tableLayoutPanel_Einrichter04
            // 
            this.tableLayoutPanel_Einrichter04.ColumnCount = 1;
            this.tableLayoutPanel_Einrichter04.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Einrichter04.Controls.Add(this.panel16, 0, 0);
            this.tableLayoutPanel_Einrichter04.Controls.Add(this.panel19, 0, 1);
            this.tableLayoutPanel_Einrichter04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Einrichter04.Location = new System.Drawing.Point(526, 2);
            this.tableLayoutPanel_Einrichter04.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel_Einrichter04.Name = "tableLayoutPanel_Einrichter04";
            this.tableLayoutPanel_Einrichter04.RowCount = 2;
            this.tableLayoutPanel_Einrichter04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_Einrichter04.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Einrichter04.Size = new System.Drawing.Size(346, 730);
            this.tableLayoutPanel_Einrichter04.TabIndex = 0;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Controls.Add(this.isT_Label10_BlackWhite2);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(2, 2);
            this.panel16.Margin = new System.Windows.Forms.Padding(2);
            this.panel16.Name = "panel16";
            this.panel16.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.panel16.Size = new System.Drawing.Size(342, 31);
            this.panel16.TabIndex = 63;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(10, 27);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(322, 1);
            this.panel18.TabIndex = 1;
            // 
            // isT_Label10_BlackWhite2
            // 
            this.isT_Label10_BlackWhite2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.isT_Label10_BlackWhite2.AutoSize = true;
            this.isT_Label10_BlackWhite2.BackColor = System.Drawing.Color.White;
            this.isT_Label10_BlackWhite2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.isT_Label10_BlackWhite2.ForeColor = System.Drawing.Color.Black;
            this.isT_Label10_BlackWhite2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.isT_Label10_BlackWhite2.Location = new System.Drawing.Point(15, 9);
            this.isT_Label10_BlackWhite2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.isT_Label10_BlackWhite2.Name = "isT_Label10_BlackWhite2";
            this.isT_Label10_BlackWhite2.Size = new System.Drawing.Size(88, 17);
            this.isT_Label10_BlackWhite2.TabIndex = 4;
            this.isT_Label10_BlackWhite2.Text = "Überprüfung";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.dataGridView_Einrichter);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(2, 37);
            this.panel19.Margin = new System.Windows.Forms.Padding(2);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(342, 691);
            this.panel19.TabIndex = 64;
            // 
            // dataGridView_Einrichter
            // 
            this.dataGridView_Einrichter.AllowUserToAddRows = false;
            this.dataGridView_Einrichter.AllowUserToDeleteRows = false;
            this.dataGridView_Einrichter.AllowUserToResizeColumns = false;
            this.dataGridView_Einrichter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Einrichter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Einrichter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Einrichter.CellColor_Disable = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(239)))));
            this.dataGridView_Einrichter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Einrichter.Enabled = false;
            this.dataGridView_Einrichter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dataGridView_Einrichter.Location = new System.Drawing.Point(10, 18);
            this.dataGridView_Einrichter.Name = "dataGridView_Einrichter";
            this.dataGridView_Einrichter.RowHeadersVisible = false;
            this.dataGridView_Einrichter.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.dataGridView_Einrichter.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Einrichter.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dataGridView_Einrichter.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Einrichter.RowTemplate.Height = 50;
            this.dataGridView_Einrichter.RowTemplate.ReadOnly = true;
            this.dataGridView_Einrichter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Einrichter.Size = new System.Drawing.Size(322, 552);
            this.dataGridView_Einrichter.TabIndex = 1;
            // 
            // tableLayoutPanel_Einrichter03
            // 
            this.tableLayoutPanel_Einrichter03.ColumnCount = 1;
            this.tableLayoutPanel_Einrichter03.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Einrichter03.Controls.Add(this.panel_Einrichter1_Top, 0, 0);
            this.tableLayoutPanel_Einrichter03.Controls.Add(this.advancedWizard_Einrichter, 0, 1);
            this.tableLayoutPanel_Einrichter03.Controls.Add(this.panel_Einrichter_StatusData, 0, 3);
            this.tableLayoutPanel_Einrichter03.Controls.Add(this.panel_Einrichter_Info, 0, 2);
            this.tableLayoutPanel_Einrichter03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Einrichter03.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Einrichter03.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Einrichter03.Name = "tableLayoutPanel_Einrichter03";
            this.tableLayoutPanel_Einrichter03.RowCount = 4;
            this.tableLayoutPanel_Einrichter03.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel_Einrichter03.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Einrichter03.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_Einrichter03.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tableLayoutPanel_Einrichter03.Size = new System.Drawing.Size(511, 734);
            this.tableLayoutPanel_Einrichter03.TabIndex = 2;
            // 
            // panel_Einrichter1_Top
            // 
            this.panel_Einrichter1_Top.Controls.Add(this.label_Kopf);
            this.panel_Einrichter1_Top.Controls.Add(this.richtText_Kopf);
            this.panel_Einrichter1_Top.Controls.Add(this.panel2);
            this.panel_Einrichter1_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Einrichter1_Top.Location = new System.Drawing.Point(2, 2);
            this.panel_Einrichter1_Top.Margin = new System.Windows.Forms.Padding(2);
            this.panel_Einrichter1_Top.Name = "panel_Einrichter1_Top";
            this.panel_Einrichter1_Top.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.panel_Einrichter1_Top.Size = new System.Drawing.Size(507, 106);
            this.panel_Einrichter1_Top.TabIndex = 62;
            // 
            // label_Kopf
            // 
            this.label_Kopf.AutoSize = true;
            this.label_Kopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Kopf.Location = new System.Drawing.Point(6, 13);
            this.label_Kopf.Name = "label_Kopf";
            this.label_Kopf.Size = new System.Drawing.Size(42, 20);
            this.label_Kopf.TabIndex = 77;
            this.label_Kopf.Text = "Kopf";
            // 
            // richtText_Kopf
            // 
            this.richtText_Kopf.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtText_Kopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richtText_Kopf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.richtText_Kopf.Location = new System.Drawing.Point(10, 37);
            this.richtText_Kopf.Name = "richtText_Kopf";
            this.richtText_Kopf.Size = new System.Drawing.Size(496, 63);
            this.richtText_Kopf.TabIndex = 76;
            this.richtText_Kopf.Text = "Text Hinweis1\nText Hinweis2\nText Hinweis3\nText Hinweis4";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(10, 102);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(487, 1);
            this.panel2.TabIndex = 1;
            // 
            // advancedWizard_Einrichter
            // 
            this.advancedWizard_Einrichter.BackButtonEnabled = false;
            this.advancedWizard_Einrichter.BackButtonText = "< Back";
            this.advancedWizard_Einrichter.ButtonLayout = AdvancedWizardControl.Enums.ButtonLayoutKind.Default;
            this.advancedWizard_Einrichter.ButtonsVisible = false;
            this.advancedWizard_Einrichter.CancelButtonText = "&Cancel";
            this.advancedWizard_Einrichter.Controls.Add(this.advancedWizardPage_Einrichter1);
            this.advancedWizard_Einrichter.Controls.Add(this.advancedWizardPage_Einrichter6);
            this.advancedWizard_Einrichter.Controls.Add(this.advancedWizardPage_Einrichter5);
            this.advancedWizard_Einrichter.Controls.Add(this.advancedWizardPage_Einrichter4);
            this.advancedWizard_Einrichter.Controls.Add(this.advancedWizardPage_Einrichter3);
            this.advancedWizard_Einrichter.Controls.Add(this.advancedWizardPage_Einrichter2);
            this.advancedWizard_Einrichter.CurrentPageIsFinishPage = false;
            this.advancedWizard_Einrichter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedWizard_Einrichter.FinishButton = true;
            this.advancedWizard_Einrichter.FinishButtonEnabled = true;
            this.advancedWizard_Einrichter.FinishButtonText = "&Finish";
            this.advancedWizard_Einrichter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.advancedWizard_Einrichter.HelpButton = true;
            this.advancedWizard_Einrichter.HelpButtonText = "&Help";
            this.advancedWizard_Einrichter.Location = new System.Drawing.Point(3, 113);
            this.advancedWizard_Einrichter.Name = "advancedWizard_Einrichter";
            this.advancedWizard_Einrichter.NextButtonEnabled = true;
            this.advancedWizard_Einrichter.NextButtonText = "Next >";
            this.advancedWizard_Einrichter.ProcessKeys = false;
            this.advancedWizard_Einrichter.Size = new System.Drawing.Size(505, 383);
            this.advancedWizard_Einrichter.TabIndex = 2;
            this.advancedWizard_Einrichter.TouchScreen = false;
            this.advancedWizard_Einrichter.WizardPages.Add(this.advancedWizardPage_Einrichter1);
            this.advancedWizard_Einrichter.WizardPages.Add(this.advancedWizardPage_Einrichter2);
            this.advancedWizard_Einrichter.WizardPages.Add(this.advancedWizardPage_Einrichter3);
            this.advancedWizard_Einrichter.WizardPages.Add(this.advancedWizardPage_Einrichter4);
            this.advancedWizard_Einrichter.WizardPages.Add(this.advancedWizardPage_Einrichter5);
            this.advancedWizard_Einrichter.WizardPages.Add(this.advancedWizardPage_Einrichter6);
            // 
            // advancedWizardPage_Einrichter6
            // 
            this.advancedWizardPage_Einrichter6.Controls.Add(this.checkBox_DateienKopieren);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.comboBox_Betriebssystem_ImageOrdner);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.progressBarStatus_Betriebssystem);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.radioButton_BetriebssystemNeu);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.radioButton_BetriebssystemAuswahl);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.label_Betriebssystem_Auswahl);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.comboBox_Betriebssystem_Auswahl);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.isT_Label9_BlueWhite2);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.label_Imageordner_Hilfe);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.richTextBox_Betriebssystem);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.textBox_Betriebssystem_SetupQuelle);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.button_Betriebssystem_SetupQuelle);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.label_Betriebssystem_Quelle);
            this.advancedWizardPage_Einrichter6.Controls.Add(this.label_Betriebssystem_Imageordner);
            this.advancedWizardPage_Einrichter6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedWizardPage_Einrichter6.Header = false;
            this.advancedWizardPage_Einrichter6.HeaderBackgroundColor = System.Drawing.Color.White;
            this.advancedWizardPage_Einrichter6.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.advancedWizardPage_Einrichter6.HeaderImage = ((System.Drawing.Image)(resources.GetObject("advancedWizardPage_Einrichter6.HeaderImage")));
            this.advancedWizardPage_Einrichter6.HeaderImageVisible = true;
            this.advancedWizardPage_Einrichter6.HeaderTitle = "Welcome to Advanced Wizard";
            this.advancedWizardPage_Einrichter6.Location = new System.Drawing.Point(0, 0);
            this.advancedWizardPage_Einrichter6.Name = "advancedWizardPage_Einrichter6";
            this.advancedWizardPage_Einrichter6.PreviousPage = 4;
            this.advancedWizardPage_Einrichter6.Size = new System.Drawing.Size(505, 383);
            this.advancedWizardPage_Einrichter6.SubTitle = "Your page description goes here";
            this.advancedWizardPage_Einrichter6.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.advancedWizardPage_Einrichter6.TabIndex = 8;
            // 
            // checkBox_DateienKopieren
            // 
            this.checkBox_DateienKopieren.AutoSize = true;
            this.checkBox_DateienKopieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBox_DateienKopieren.Location = new System.Drawing.Point(12, 200);
            this.checkBox_DateienKopieren.Name = "checkBox_DateienKopieren";
            this.checkBox_DateienKopieren.Size = new System.Drawing.Size(231, 20);
            this.checkBox_DateienKopieren.TabIndex = 140;
            this.checkBox_DateienKopieren.Text = "Dateien auf die Freigabe kopieren";
            this.checkBox_DateienKopieren.UseVisualStyleBackColor = true;
            this.checkBox_DateienKopieren.CheckedChanged += new System.EventHandler(this.CheckBox_DateienKopieren_CheckedChanged);
            // 
            // comboBox_Betriebssystem_ImageOrdner
            // 
            this.comboBox_Betriebssystem_ImageOrdner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboBox_Betriebssystem_ImageOrdner.FormattingEnabled = true;
            this.comboBox_Betriebssystem_ImageOrdner.Location = new System.Drawing.Point(137, 115);
            this.comboBox_Betriebssystem_ImageOrdner.Name = "comboBox_Betriebssystem_ImageOrdner";
            this.comboBox_Betriebssystem_ImageOrdner.Size = new System.Drawing.Size(266, 23);
            this.comboBox_Betriebssystem_ImageOrdner.TabIndex = 139;
            this.comboBox_Betriebssystem_ImageOrdner.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Betriebssystem_ImageOrdner_SelectedIndexChanged);
            this.comboBox_Betriebssystem_ImageOrdner.TextChanged += new System.EventHandler(this.ComboBox_Betriebssystem_ImageOrdner_TextChanged);
            // 
            // progressBarStatus_Betriebssystem
            // 
            this.progressBarStatus_Betriebssystem.BackColor = System.Drawing.Color.Yellow;
            this.progressBarStatus_Betriebssystem.ForeColor = System.Drawing.Color.DarkRed;
            this.progressBarStatus_Betriebssystem.Location = new System.Drawing.Point(137, 351);
            this.progressBarStatus_Betriebssystem.Name = "progressBarStatus_Betriebssystem";
            this.progressBarStatus_Betriebssystem.Size = new System.Drawing.Size(304, 23);
            this.progressBarStatus_Betriebssystem.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarStatus_Betriebssystem.TabIndex = 138;
            // 
            // radioButton_BetriebssystemNeu
            // 
            this.radioButton_BetriebssystemNeu.AutoSize = true;
            this.radioButton_BetriebssystemNeu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButton_BetriebssystemNeu.Location = new System.Drawing.Point(9, 79);
            this.radioButton_BetriebssystemNeu.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_BetriebssystemNeu.Name = "radioButton_BetriebssystemNeu";
            this.radioButton_BetriebssystemNeu.Size = new System.Drawing.Size(222, 20);
            this.radioButton_BetriebssystemNeu.TabIndex = 136;
            this.radioButton_BetriebssystemNeu.TabStop = true;
            this.radioButton_BetriebssystemNeu.Text = "Neues Betriebssystem einrichten";
            this.radioButton_BetriebssystemNeu.UseVisualStyleBackColor = true;
            this.radioButton_BetriebssystemNeu.CheckedChanged += new System.EventHandler(this.RadioButton_Betriebssystem_CheckedChanged);
            // 
            // radioButton_BetriebssystemAuswahl
            // 
            this.radioButton_BetriebssystemAuswahl.AutoSize = true;
            this.radioButton_BetriebssystemAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButton_BetriebssystemAuswahl.Location = new System.Drawing.Point(9, 11);
            this.radioButton_BetriebssystemAuswahl.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_BetriebssystemAuswahl.Name = "radioButton_BetriebssystemAuswahl";
            this.radioButton_BetriebssystemAuswahl.Size = new System.Drawing.Size(186, 20);
            this.radioButton_BetriebssystemAuswahl.TabIndex = 137;
            this.radioButton_BetriebssystemAuswahl.TabStop = true;
            this.radioButton_BetriebssystemAuswahl.Text = "Betriebssystem auswählen";
            this.radioButton_BetriebssystemAuswahl.UseVisualStyleBackColor = true;
            // 
            // label_Betriebssystem_Auswahl
            // 
            this.label_Betriebssystem_Auswahl.AutoSize = true;
            this.label_Betriebssystem_Auswahl.BackColor = System.Drawing.SystemColors.Window;
            this.label_Betriebssystem_Auswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Betriebssystem_Auswahl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Betriebssystem_Auswahl.Location = new System.Drawing.Point(47, 45);
            this.label_Betriebssystem_Auswahl.Name = "label_Betriebssystem_Auswahl";
            this.label_Betriebssystem_Auswahl.Size = new System.Drawing.Size(44, 15);
            this.label_Betriebssystem_Auswahl.TabIndex = 127;
            this.label_Betriebssystem_Auswahl.Text = "Name:";
            // 
            // comboBox_Betriebssystem_Auswahl
            // 
            this.comboBox_Betriebssystem_Auswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Betriebssystem_Auswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboBox_Betriebssystem_Auswahl.FormattingEnabled = true;
            this.comboBox_Betriebssystem_Auswahl.Location = new System.Drawing.Point(137, 41);
            this.comboBox_Betriebssystem_Auswahl.Name = "comboBox_Betriebssystem_Auswahl";
            this.comboBox_Betriebssystem_Auswahl.Size = new System.Drawing.Size(266, 23);
            this.comboBox_Betriebssystem_Auswahl.TabIndex = 124;
            this.comboBox_Betriebssystem_Auswahl.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Betriebssystem_Auswahl_SelectedIndexChanged);
            // 
            // isT_Label9_BlueWhite2
            // 
            this.isT_Label9_BlueWhite2.BackColor = System.Drawing.Color.White;
            this.isT_Label9_BlueWhite2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.isT_Label9_BlueWhite2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.isT_Label9_BlueWhite2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.isT_Label9_BlueWhite2.Location = new System.Drawing.Point(134, 143);
            this.isT_Label9_BlueWhite2.Margin = new System.Windows.Forms.Padding(0);
            this.isT_Label9_BlueWhite2.Name = "isT_Label9_BlueWhite2";
            this.isT_Label9_BlueWhite2.Size = new System.Drawing.Size(391, 40);
            this.isT_Label9_BlueWhite2.TabIndex = 136;
            this.isT_Label9_BlueWhite2.Text = "Das ist der Name des Ordner in den die Setupdateien auf die Freigabe kopiert werd" +
    "en. Er befindet sich auf [FREIGABE]\\images\\isos";
            // 
            // label_Imageordner_Hilfe
            // 
            this.label_Imageordner_Hilfe.BackColor = System.Drawing.Color.White;
            this.label_Imageordner_Hilfe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Imageordner_Hilfe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Imageordner_Hilfe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.label_Imageordner_Hilfe.Location = new System.Drawing.Point(142, 262);
            this.label_Imageordner_Hilfe.Margin = new System.Windows.Forms.Padding(0);
            this.label_Imageordner_Hilfe.Name = "label_Imageordner_Hilfe";
            this.label_Imageordner_Hilfe.Size = new System.Drawing.Size(361, 38);
            this.label_Imageordner_Hilfe.TabIndex = 135;
            this.label_Imageordner_Hilfe.Text = "Das ist der Ordner vom dem die Setupdateien auf die Freigabe kopiert werden. z.B" +
    " [CD-Laufwerk]:\\";
            // 
            // richTextBox_Betriebssystem
            // 
            this.richTextBox_Betriebssystem.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBox_Betriebssystem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_Betriebssystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richTextBox_Betriebssystem.Location = new System.Drawing.Point(138, 305);
            this.richTextBox_Betriebssystem.Margin = new System.Windows.Forms.Padding(5);
            this.richTextBox_Betriebssystem.Name = "richTextBox_Betriebssystem";
            this.richTextBox_Betriebssystem.ReadOnly = true;
            this.richTextBox_Betriebssystem.Size = new System.Drawing.Size(302, 39);
            this.richTextBox_Betriebssystem.TabIndex = 128;
            this.richTextBox_Betriebssystem.Text = "";
            // 
            // textBox_Betriebssystem_SetupQuelle
            // 
            this.textBox_Betriebssystem_SetupQuelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textBox_Betriebssystem_SetupQuelle.Location = new System.Drawing.Point(137, 236);
            this.textBox_Betriebssystem_SetupQuelle.Name = "textBox_Betriebssystem_SetupQuelle";
            this.textBox_Betriebssystem_SetupQuelle.Size = new System.Drawing.Size(266, 21);
            this.textBox_Betriebssystem_SetupQuelle.TabIndex = 130;
            this.textBox_Betriebssystem_SetupQuelle.TextDisable = null;
            this.textBox_Betriebssystem_SetupQuelle.TextEnable = null;
            this.textBox_Betriebssystem_SetupQuelle.TextChanged += new System.EventHandler(this.TextBox_Betriebssystem_SetupQuelle_TextChanged);
            // 
            // button_Betriebssystem_SetupQuelle
            // 
            this.button_Betriebssystem_SetupQuelle.Image = ((System.Drawing.Image)(resources.GetObject("button_Betriebssystem_SetupQuelle.Image")));
            this.button_Betriebssystem_SetupQuelle.Location = new System.Drawing.Point(411, 236);
            this.button_Betriebssystem_SetupQuelle.Name = "button_Betriebssystem_SetupQuelle";
            this.button_Betriebssystem_SetupQuelle.Size = new System.Drawing.Size(28, 19);
            this.button_Betriebssystem_SetupQuelle.TabIndex = 134;
            this.button_Betriebssystem_SetupQuelle.UseVisualStyleBackColor = true;
            this.button_Betriebssystem_SetupQuelle.Click += new System.EventHandler(this.Button_Betriebssystem_QuellVerzeichnis_Click);
            // 
            // label_Betriebssystem_Imageordner
            // 
            this.label_Betriebssystem_Imageordner.AutoSize = true;
            this.label_Betriebssystem_Imageordner.BackColor = System.Drawing.SystemColors.Window;
            this.label_Betriebssystem_Imageordner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Betriebssystem_Imageordner.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Betriebssystem_Imageordner.Location = new System.Drawing.Point(47, 117);
            this.label_Betriebssystem_Imageordner.Name = "label_Betriebssystem_Imageordner";
            this.label_Betriebssystem_Imageordner.Size = new System.Drawing.Size(81, 15);
            this.label_Betriebssystem_Imageordner.TabIndex = 133;
            this.label_Betriebssystem_Imageordner.Text = "Imageordner:";
            // 
            // advancedWizardPage_Einrichter5
            // 
            this.advancedWizardPage_Einrichter5.Controls.Add(this.isT_Label10_BlackWhite1);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.isT_Label9_BlackWhite1);
            this.advancedWizardPage_Einrichter5.Controls.Add(label_WinPEImage);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.isT_Label9_BlackWhite2);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.checkBox_User_WinPE_x64);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.isT_Label9_BlackWhite3);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.checkBox_Kennwort_WinPE_x86);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.label_FixImage_Kennwort);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.checkBox_User_WinPE_x86);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.label_FixImage_Benutzer);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.checkBox_Kennwort_WinPE_x64);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.label_FixImage_Verzeichnis);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.checkBox_Verz_WinPE_x64);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.label_x64);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.checkBox_Verz_WinPE_x86);
            this.advancedWizardPage_Einrichter5.Controls.Add(this.label_x86);
            this.advancedWizardPage_Einrichter5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedWizardPage_Einrichter5.Header = false;
            this.advancedWizardPage_Einrichter5.HeaderBackgroundColor = System.Drawing.Color.White;
            this.advancedWizardPage_Einrichter5.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.advancedWizardPage_Einrichter5.HeaderImage = ((System.Drawing.Image)(resources.GetObject("advancedWizardPage_Einrichter5.HeaderImage")));
            this.advancedWizardPage_Einrichter5.HeaderImageVisible = true;
            this.advancedWizardPage_Einrichter5.HeaderTitle = "Welcome to Advanced Wizard";
            this.advancedWizardPage_Einrichter5.Location = new System.Drawing.Point(0, 0);
            this.advancedWizardPage_Einrichter5.Name = "advancedWizardPage_Einrichter5";
            this.advancedWizardPage_Einrichter5.PreviousPage = 3;
            this.advancedWizardPage_Einrichter5.Size = new System.Drawing.Size(505, 383);
            this.advancedWizardPage_Einrichter5.SubTitle = "Your page description goes here";
            this.advancedWizardPage_Einrichter5.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.advancedWizardPage_Einrichter5.TabIndex = 6;
            // 
            // isT_Label10_BlackWhite1
            // 
            this.isT_Label10_BlackWhite1.AutoSize = true;
            this.isT_Label10_BlackWhite1.BackColor = System.Drawing.Color.White;
            this.isT_Label10_BlackWhite1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.isT_Label10_BlackWhite1.ForeColor = System.Drawing.Color.Black;
            this.isT_Label10_BlackWhite1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.isT_Label10_BlackWhite1.Location = new System.Drawing.Point(8, 32);
            this.isT_Label10_BlackWhite1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.isT_Label10_BlackWhite1.Name = "isT_Label10_BlackWhite1";
            this.isT_Label10_BlackWhite1.Size = new System.Drawing.Size(234, 17);
            this.isT_Label10_BlackWhite1.TabIndex = 4;
            this.isT_Label10_BlackWhite1.Text = "Freigabe in WinPE-Image schreiben";
            // 
            // isT_Label9_BlackWhite1
            // 
            this.isT_Label9_BlackWhite1.AutoSize = true;
            this.isT_Label9_BlackWhite1.BackColor = System.Drawing.SystemColors.Window;
            this.isT_Label9_BlackWhite1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.isT_Label9_BlackWhite1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.isT_Label9_BlackWhite1.Location = new System.Drawing.Point(9, 155);
            this.isT_Label9_BlackWhite1.Name = "isT_Label9_BlackWhite1";
            this.isT_Label9_BlackWhite1.Size = new System.Drawing.Size(62, 15);
            this.isT_Label9_BlackWhite1.TabIndex = 118;
            this.isT_Label9_BlackWhite1.Text = "Kennwort:";
            // 
            // checkBox_User_WinPE_x64
            // 
            this.checkBox_User_WinPE_x64.AutoSize = true;
            this.checkBox_User_WinPE_x64.Enabled = false;
            this.checkBox_User_WinPE_x64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_User_WinPE_x64.Location = new System.Drawing.Point(185, 129);
            this.checkBox_User_WinPE_x64.Name = "checkBox_User_WinPE_x64";
            this.checkBox_User_WinPE_x64.Size = new System.Drawing.Size(15, 14);
            this.checkBox_User_WinPE_x64.TabIndex = 107;
            this.checkBox_User_WinPE_x64.UseVisualStyleBackColor = true;
            // 
            // checkBox_Kennwort_WinPE_x86
            // 
            this.checkBox_Kennwort_WinPE_x86.AutoSize = true;
            this.checkBox_Kennwort_WinPE_x86.Enabled = false;
            this.checkBox_Kennwort_WinPE_x86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_Kennwort_WinPE_x86.Location = new System.Drawing.Point(127, 156);
            this.checkBox_Kennwort_WinPE_x86.Name = "checkBox_Kennwort_WinPE_x86";
            this.checkBox_Kennwort_WinPE_x86.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Kennwort_WinPE_x86.TabIndex = 108;
            this.checkBox_Kennwort_WinPE_x86.UseVisualStyleBackColor = true;
            // 
            // label_FixImage_Kennwort
            // 
            this.label_FixImage_Kennwort.AutoSize = true;
            this.label_FixImage_Kennwort.BackColor = System.Drawing.SystemColors.Window;
            this.label_FixImage_Kennwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_FixImage_Kennwort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_FixImage_Kennwort.Location = new System.Drawing.Point(242, 155);
            this.label_FixImage_Kennwort.Name = "label_FixImage_Kennwort";
            this.label_FixImage_Kennwort.Size = new System.Drawing.Size(59, 15);
            this.label_FixImage_Kennwort.TabIndex = 115;
            this.label_FixImage_Kennwort.Text = "Kennwort";
            // 
            // checkBox_User_WinPE_x86
            // 
            this.checkBox_User_WinPE_x86.AutoSize = true;
            this.checkBox_User_WinPE_x86.Enabled = false;
            this.checkBox_User_WinPE_x86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_User_WinPE_x86.Location = new System.Drawing.Point(127, 129);
            this.checkBox_User_WinPE_x86.Name = "checkBox_User_WinPE_x86";
            this.checkBox_User_WinPE_x86.Size = new System.Drawing.Size(15, 14);
            this.checkBox_User_WinPE_x86.TabIndex = 106;
            this.checkBox_User_WinPE_x86.UseVisualStyleBackColor = true;
            // 
            // label_FixImage_Benutzer
            // 
            this.label_FixImage_Benutzer.AutoSize = true;
            this.label_FixImage_Benutzer.BackColor = System.Drawing.SystemColors.Window;
            this.label_FixImage_Benutzer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_FixImage_Benutzer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_FixImage_Benutzer.Location = new System.Drawing.Point(242, 128);
            this.label_FixImage_Benutzer.Name = "label_FixImage_Benutzer";
            this.label_FixImage_Benutzer.Size = new System.Drawing.Size(88, 15);
            this.label_FixImage_Benutzer.TabIndex = 114;
            this.label_FixImage_Benutzer.Text = "Benutzername";
            // 
            // checkBox_Kennwort_WinPE_x64
            // 
            this.checkBox_Kennwort_WinPE_x64.AutoSize = true;
            this.checkBox_Kennwort_WinPE_x64.Enabled = false;
            this.checkBox_Kennwort_WinPE_x64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_Kennwort_WinPE_x64.Location = new System.Drawing.Point(185, 156);
            this.checkBox_Kennwort_WinPE_x64.Name = "checkBox_Kennwort_WinPE_x64";
            this.checkBox_Kennwort_WinPE_x64.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Kennwort_WinPE_x64.TabIndex = 109;
            this.checkBox_Kennwort_WinPE_x64.UseVisualStyleBackColor = true;
            // 
            // label_FixImage_Verzeichnis
            // 
            this.label_FixImage_Verzeichnis.AutoSize = true;
            this.label_FixImage_Verzeichnis.BackColor = System.Drawing.SystemColors.Window;
            this.label_FixImage_Verzeichnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_FixImage_Verzeichnis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_FixImage_Verzeichnis.Location = new System.Drawing.Point(239, 101);
            this.label_FixImage_Verzeichnis.Name = "label_FixImage_Verzeichnis";
            this.label_FixImage_Verzeichnis.Size = new System.Drawing.Size(70, 15);
            this.label_FixImage_Verzeichnis.TabIndex = 113;
            this.label_FixImage_Verzeichnis.Text = "Verzeichnis";
            // 
            // checkBox_Verz_WinPE_x64
            // 
            this.checkBox_Verz_WinPE_x64.AutoSize = true;
            this.checkBox_Verz_WinPE_x64.Enabled = false;
            this.checkBox_Verz_WinPE_x64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_Verz_WinPE_x64.Location = new System.Drawing.Point(185, 102);
            this.checkBox_Verz_WinPE_x64.Name = "checkBox_Verz_WinPE_x64";
            this.checkBox_Verz_WinPE_x64.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Verz_WinPE_x64.TabIndex = 105;
            this.checkBox_Verz_WinPE_x64.UseVisualStyleBackColor = true;
            // 
            // label_x64
            // 
            this.label_x64.BackColor = System.Drawing.SystemColors.Window;
            this.label_x64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label_x64.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_x64.Location = new System.Drawing.Point(167, 74);
            this.label_x64.Name = "label_x64";
            this.label_x64.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_x64.Size = new System.Drawing.Size(55, 15);
            this.label_x64.TabIndex = 112;
            this.label_x64.Text = "x64";
            this.label_x64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_Verz_WinPE_x86
            // 
            this.checkBox_Verz_WinPE_x86.AutoSize = true;
            this.checkBox_Verz_WinPE_x86.Enabled = false;
            this.checkBox_Verz_WinPE_x86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_Verz_WinPE_x86.Location = new System.Drawing.Point(127, 102);
            this.checkBox_Verz_WinPE_x86.Name = "checkBox_Verz_WinPE_x86";
            this.checkBox_Verz_WinPE_x86.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Verz_WinPE_x86.TabIndex = 104;
            this.checkBox_Verz_WinPE_x86.UseVisualStyleBackColor = true;
            // 
            // label_x86
            // 
            this.label_x86.BackColor = System.Drawing.SystemColors.Window;
            this.label_x86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label_x86.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_x86.Location = new System.Drawing.Point(109, 74);
            this.label_x86.Name = "label_x86";
            this.label_x86.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_x86.Size = new System.Drawing.Size(55, 15);
            this.label_x86.TabIndex = 111;
            this.label_x86.Text = "x86";
            this.label_x86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // advancedWizardPage_Einrichter4
            // 
            this.advancedWizardPage_Einrichter4.Controls.Add(this.richTextBox_TORVETO_Kopieren);
            this.advancedWizardPage_Einrichter4.Controls.Add(this.label_Einrichter3_Step);
            this.advancedWizardPage_Einrichter4.Controls.Add(this.progressBarStatus_TORVETO_Kopieren);
            this.advancedWizardPage_Einrichter4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedWizardPage_Einrichter4.Header = false;
            this.advancedWizardPage_Einrichter4.HeaderBackgroundColor = System.Drawing.Color.White;
            this.advancedWizardPage_Einrichter4.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.advancedWizardPage_Einrichter4.HeaderImage = ((System.Drawing.Image)(resources.GetObject("advancedWizardPage_Einrichter4.HeaderImage")));
            this.advancedWizardPage_Einrichter4.HeaderImageVisible = true;
            this.advancedWizardPage_Einrichter4.HeaderTitle = "Welcome to Advanced Wizard";
            this.advancedWizardPage_Einrichter4.Location = new System.Drawing.Point(0, 0);
            this.advancedWizardPage_Einrichter4.Name = "advancedWizardPage_Einrichter4";
            this.advancedWizardPage_Einrichter4.PreviousPage = 2;
            this.advancedWizardPage_Einrichter4.Size = new System.Drawing.Size(505, 383);
            this.advancedWizardPage_Einrichter4.SubTitle = "Your page description goes here";
            this.advancedWizardPage_Einrichter4.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.advancedWizardPage_Einrichter4.TabIndex = 5;
            // 
            // richTextBox_TORVETO_Kopieren
            // 
            this.richTextBox_TORVETO_Kopieren.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBox_TORVETO_Kopieren.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_TORVETO_Kopieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richTextBox_TORVETO_Kopieren.Location = new System.Drawing.Point(9, 64);
            this.richTextBox_TORVETO_Kopieren.Name = "richTextBox_TORVETO_Kopieren";
            this.richTextBox_TORVETO_Kopieren.ReadOnly = true;
            this.richTextBox_TORVETO_Kopieren.Size = new System.Drawing.Size(363, 54);
            this.richTextBox_TORVETO_Kopieren.TabIndex = 72;
            this.richTextBox_TORVETO_Kopieren.Text = "";
            // 
            // label_Einrichter3_Step
            // 
            this.label_Einrichter3_Step.AutoSize = true;
            this.label_Einrichter3_Step.BackColor = System.Drawing.Color.White;
            this.label_Einrichter3_Step.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label_Einrichter3_Step.ForeColor = System.Drawing.Color.Black;
            this.label_Einrichter3_Step.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Einrichter3_Step.Location = new System.Drawing.Point(8, 32);
            this.label_Einrichter3_Step.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Einrichter3_Step.Name = "label_Einrichter3_Step";
            this.label_Einrichter3_Step.Size = new System.Drawing.Size(223, 17);
            this.label_Einrichter3_Step.TabIndex = 4;
            this.label_Einrichter3_Step.Text = "Dateien auf die Freigabe kopieren";
            // 
            // progressBarStatus_TORVETO_Kopieren
            // 
            this.progressBarStatus_TORVETO_Kopieren.BackColor = System.Drawing.Color.Yellow;
            this.progressBarStatus_TORVETO_Kopieren.ForeColor = System.Drawing.Color.DarkRed;
            this.progressBarStatus_TORVETO_Kopieren.Location = new System.Drawing.Point(9, 139);
            this.progressBarStatus_TORVETO_Kopieren.Name = "progressBarStatus_TORVETO_Kopieren";
            this.progressBarStatus_TORVETO_Kopieren.Size = new System.Drawing.Size(358, 23);
            this.progressBarStatus_TORVETO_Kopieren.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarStatus_TORVETO_Kopieren.TabIndex = 73;
            // 
            // advancedWizardPage_Einrichter3
            // 
            this.advancedWizardPage_Einrichter3.Controls.Add(this.label_Einrichter2_Step);
            this.advancedWizardPage_Einrichter3.Controls.Add(this.richTextBox_TORVETO_Download);
            this.advancedWizardPage_Einrichter3.Controls.Add(this.progressBarStatus_TORVETO_Download);
            this.advancedWizardPage_Einrichter3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedWizardPage_Einrichter3.Header = false;
            this.advancedWizardPage_Einrichter3.HeaderBackgroundColor = System.Drawing.Color.White;
            this.advancedWizardPage_Einrichter3.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.advancedWizardPage_Einrichter3.HeaderImage = ((System.Drawing.Image)(resources.GetObject("advancedWizardPage_Einrichter3.HeaderImage")));
            this.advancedWizardPage_Einrichter3.HeaderImageVisible = true;
            this.advancedWizardPage_Einrichter3.HeaderTitle = "Welcome to Advanced Wizard";
            this.advancedWizardPage_Einrichter3.Location = new System.Drawing.Point(0, 0);
            this.advancedWizardPage_Einrichter3.Name = "advancedWizardPage_Einrichter3";
            this.advancedWizardPage_Einrichter3.PreviousPage = 1;
            this.advancedWizardPage_Einrichter3.Size = new System.Drawing.Size(505, 383);
            this.advancedWizardPage_Einrichter3.SubTitle = "Your page description goes here";
            this.advancedWizardPage_Einrichter3.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.advancedWizardPage_Einrichter3.TabIndex = 4;
            // 
            // label_Einrichter2_Step
            // 
            this.label_Einrichter2_Step.AutoSize = true;
            this.label_Einrichter2_Step.BackColor = System.Drawing.Color.White;
            this.label_Einrichter2_Step.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label_Einrichter2_Step.ForeColor = System.Drawing.Color.Black;
            this.label_Einrichter2_Step.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Einrichter2_Step.Location = new System.Drawing.Point(8, 32);
            this.label_Einrichter2_Step.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Einrichter2_Step.Name = "label_Einrichter2_Step";
            this.label_Einrichter2_Step.Size = new System.Drawing.Size(195, 17);
            this.label_Einrichter2_Step.TabIndex = 4;
            this.label_Einrichter2_Step.Text = "Dateien von IST-Server laden";
            // 
            // richTextBox_TORVETO_Download
            // 
            this.richTextBox_TORVETO_Download.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBox_TORVETO_Download.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_TORVETO_Download.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richTextBox_TORVETO_Download.Location = new System.Drawing.Point(9, 64);
            this.richTextBox_TORVETO_Download.Name = "richTextBox_TORVETO_Download";
            this.richTextBox_TORVETO_Download.ReadOnly = true;
            this.richTextBox_TORVETO_Download.Size = new System.Drawing.Size(363, 54);
            this.richTextBox_TORVETO_Download.TabIndex = 70;
            this.richTextBox_TORVETO_Download.Text = "";
            // 
            // progressBarStatus_TORVETO_Download
            // 
            this.progressBarStatus_TORVETO_Download.BackColor = System.Drawing.Color.Yellow;
            this.progressBarStatus_TORVETO_Download.ForeColor = System.Drawing.Color.DarkRed;
            this.progressBarStatus_TORVETO_Download.Location = new System.Drawing.Point(9, 139);
            this.progressBarStatus_TORVETO_Download.Name = "progressBarStatus_TORVETO_Download";
            this.progressBarStatus_TORVETO_Download.Size = new System.Drawing.Size(358, 23);
            this.progressBarStatus_TORVETO_Download.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarStatus_TORVETO_Download.TabIndex = 71;
            // 
            // advancedWizardPage_Einrichter2
            // 
            this.advancedWizardPage_Einrichter2.Controls.Add(this.isT_Label9_BlueWhite1);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.label_winServer_UncPfad);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.textbox_winServer_UncPfad);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.checkBox_winServer_Freigabe);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.checkBox_winServer_Kennwort);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.label_winServer_Kennwort);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.label_winServer_Benutzer);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.textbox_winServer_Benutzer);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.textbox_winServer_Kennwort);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.checkBox_winServer_Benutzer);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.checkBox_winServer_TFTP);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.checkBox_winServer_DHCP);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.label_winServer_DhcpBereich);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.label_winServer_IPs);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.label_winServer_Servername);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.comboBox_winServer_IPs);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.textbox_winServer_Servername);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.textBox_winServer_DhcpBereich);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.textbox_winServer_LokalerOrdner);
            this.advancedWizardPage_Einrichter2.Controls.Add(this.label_winServer_LokalerOrdner);
            this.advancedWizardPage_Einrichter2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedWizardPage_Einrichter2.Header = false;
            this.advancedWizardPage_Einrichter2.HeaderBackgroundColor = System.Drawing.Color.White;
            this.advancedWizardPage_Einrichter2.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.advancedWizardPage_Einrichter2.HeaderImage = ((System.Drawing.Image)(resources.GetObject("advancedWizardPage_Einrichter2.HeaderImage")));
            this.advancedWizardPage_Einrichter2.HeaderImageVisible = true;
            this.advancedWizardPage_Einrichter2.HeaderTitle = "Welcome to Advanced Wizard";
            this.advancedWizardPage_Einrichter2.Location = new System.Drawing.Point(0, 0);
            this.advancedWizardPage_Einrichter2.Name = "advancedWizardPage_Einrichter2";
            this.advancedWizardPage_Einrichter2.PreviousPage = 0;
            this.advancedWizardPage_Einrichter2.Size = new System.Drawing.Size(505, 383);
            this.advancedWizardPage_Einrichter2.SubTitle = "Your page description goes here";
            this.advancedWizardPage_Einrichter2.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.advancedWizardPage_Einrichter2.TabIndex = 7;
            // 
            // isT_Label9_BlueWhite1
            // 
            this.isT_Label9_BlueWhite1.AutoSize = true;
            this.isT_Label9_BlueWhite1.BackColor = System.Drawing.Color.White;
            this.isT_Label9_BlueWhite1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.isT_Label9_BlueWhite1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.isT_Label9_BlueWhite1.Location = new System.Drawing.Point(167, 173);
            this.isT_Label9_BlueWhite1.Name = "isT_Label9_BlueWhite1";
            this.isT_Label9_BlueWhite1.Size = new System.Drawing.Size(130, 15);
            this.isT_Label9_BlueWhite1.TabIndex = 139;
            this.isT_Label9_BlueWhite1.Text = "z.B.: C:\\OS_FREIGABE";
            // 
            // label_winServer_UncPfad
            // 
            this.label_winServer_UncPfad.AutoSize = true;
            this.label_winServer_UncPfad.BackColor = System.Drawing.SystemColors.Window;
            this.label_winServer_UncPfad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_winServer_UncPfad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_winServer_UncPfad.Location = new System.Drawing.Point(47, 123);
            this.label_winServer_UncPfad.Name = "label_winServer_UncPfad";
            this.label_winServer_UncPfad.Size = new System.Drawing.Size(65, 15);
            this.label_winServer_UncPfad.TabIndex = 138;
            this.label_winServer_UncPfad.Text = "UNC-Pfad:";
            // 
            // textbox_winServer_UncPfad
            // 
            this.textbox_winServer_UncPfad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textbox_winServer_UncPfad.Location = new System.Drawing.Point(170, 119);
            this.textbox_winServer_UncPfad.Name = "textbox_winServer_UncPfad";
            this.textbox_winServer_UncPfad.Size = new System.Drawing.Size(267, 21);
            this.textbox_winServer_UncPfad.TabIndex = 137;
            // 
            // checkBox_winServer_Freigabe
            // 
            this.checkBox_winServer_Freigabe.AutoSize = true;
            this.checkBox_winServer_Freigabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBox_winServer_Freigabe.Location = new System.Drawing.Point(12, 100);
            this.checkBox_winServer_Freigabe.Name = "checkBox_winServer_Freigabe";
            this.checkBox_winServer_Freigabe.Size = new System.Drawing.Size(142, 20);
            this.checkBox_winServer_Freigabe.TabIndex = 136;
            this.checkBox_winServer_Freigabe.Text = "Freigabe einrichten";
            this.checkBox_winServer_Freigabe.UseVisualStyleBackColor = true;
            this.checkBox_winServer_Freigabe.CheckedChanged += new System.EventHandler(this.CheckBox_winServer_Freigabe_CheckedChanged);
            // 
            // checkBox_winServer_Kennwort
            // 
            this.checkBox_winServer_Kennwort.AutoSize = true;
            this.checkBox_winServer_Kennwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_winServer_Kennwort.Location = new System.Drawing.Point(372, 62);
            this.checkBox_winServer_Kennwort.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_winServer_Kennwort.Name = "checkBox_winServer_Kennwort";
            this.checkBox_winServer_Kennwort.Size = new System.Drawing.Size(71, 19);
            this.checkBox_winServer_Kennwort.TabIndex = 133;
            this.checkBox_winServer_Kennwort.Text = "Sichtbar";
            this.checkBox_winServer_Kennwort.UseVisualStyleBackColor = true;
            this.checkBox_winServer_Kennwort.CheckedChanged += new System.EventHandler(this.CheckBox_winServer_Kennwort_CheckedChanged);
            // 
            // label_winServer_Kennwort
            // 
            this.label_winServer_Kennwort.AutoSize = true;
            this.label_winServer_Kennwort.BackColor = System.Drawing.SystemColors.Window;
            this.label_winServer_Kennwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_winServer_Kennwort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_winServer_Kennwort.Location = new System.Drawing.Point(47, 60);
            this.label_winServer_Kennwort.Name = "label_winServer_Kennwort";
            this.label_winServer_Kennwort.Size = new System.Drawing.Size(62, 15);
            this.label_winServer_Kennwort.TabIndex = 135;
            this.label_winServer_Kennwort.Text = "Kennwort:";
            // 
            // label_winServer_Benutzer
            // 
            this.label_winServer_Benutzer.AutoSize = true;
            this.label_winServer_Benutzer.BackColor = System.Drawing.SystemColors.Window;
            this.label_winServer_Benutzer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_winServer_Benutzer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_winServer_Benutzer.Location = new System.Drawing.Point(47, 32);
            this.label_winServer_Benutzer.Name = "label_winServer_Benutzer";
            this.label_winServer_Benutzer.Size = new System.Drawing.Size(91, 15);
            this.label_winServer_Benutzer.TabIndex = 134;
            this.label_winServer_Benutzer.Text = "Benutzername:";
            // 
            // textbox_winServer_Benutzer
            // 
            this.textbox_winServer_Benutzer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textbox_winServer_Benutzer.Location = new System.Drawing.Point(170, 29);
            this.textbox_winServer_Benutzer.Name = "textbox_winServer_Benutzer";
            this.textbox_winServer_Benutzer.Size = new System.Drawing.Size(187, 21);
            this.textbox_winServer_Benutzer.TabIndex = 131;
            // 
            // textbox_winServer_Kennwort
            // 
            this.textbox_winServer_Kennwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textbox_winServer_Kennwort.Location = new System.Drawing.Point(170, 57);
            this.textbox_winServer_Kennwort.Name = "textbox_winServer_Kennwort";
            this.textbox_winServer_Kennwort.Size = new System.Drawing.Size(187, 21);
            this.textbox_winServer_Kennwort.TabIndex = 132;
            this.textbox_winServer_Kennwort.UseSystemPasswordChar = true;
            // 
            // checkBox_winServer_Benutzer
            // 
            this.checkBox_winServer_Benutzer.AutoSize = true;
            this.checkBox_winServer_Benutzer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBox_winServer_Benutzer.Location = new System.Drawing.Point(12, 10);
            this.checkBox_winServer_Benutzer.Name = "checkBox_winServer_Benutzer";
            this.checkBox_winServer_Benutzer.Size = new System.Drawing.Size(139, 20);
            this.checkBox_winServer_Benutzer.TabIndex = 130;
            this.checkBox_winServer_Benutzer.Text = "Benutzer einrichten";
            this.checkBox_winServer_Benutzer.UseVisualStyleBackColor = true;
            this.checkBox_winServer_Benutzer.CheckedChanged += new System.EventHandler(this.CheckBox_winServer_Benutzer_CheckedChanged);
            // 
            // checkBox_winServer_TFTP
            // 
            this.checkBox_winServer_TFTP.AutoSize = true;
            this.checkBox_winServer_TFTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBox_winServer_TFTP.Location = new System.Drawing.Point(12, 196);
            this.checkBox_winServer_TFTP.Name = "checkBox_winServer_TFTP";
            this.checkBox_winServer_TFTP.Size = new System.Drawing.Size(178, 20);
            this.checkBox_winServer_TFTP.TabIndex = 129;
            this.checkBox_winServer_TFTP.Text = "TFTP Service installieren";
            this.checkBox_winServer_TFTP.UseVisualStyleBackColor = true;
            this.checkBox_winServer_TFTP.CheckedChanged += new System.EventHandler(this.CheckBox_winServer_TFTP_CheckedChanged);
            // 
            // checkBox_winServer_DHCP
            // 
            this.checkBox_winServer_DHCP.AutoSize = true;
            this.checkBox_winServer_DHCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBox_winServer_DHCP.Location = new System.Drawing.Point(12, 235);
            this.checkBox_winServer_DHCP.Name = "checkBox_winServer_DHCP";
            this.checkBox_winServer_DHCP.Size = new System.Drawing.Size(182, 20);
            this.checkBox_winServer_DHCP.TabIndex = 128;
            this.checkBox_winServer_DHCP.Text = "DHCP Optionen einrichten";
            this.checkBox_winServer_DHCP.UseVisualStyleBackColor = true;
            this.checkBox_winServer_DHCP.CheckedChanged += new System.EventHandler(this.CheckBox_winServer_DHCP_CheckedChanged);
            // 
            // label_winServer_DhcpBereich
            // 
            this.label_winServer_DhcpBereich.AutoSize = true;
            this.label_winServer_DhcpBereich.BackColor = System.Drawing.SystemColors.Window;
            this.label_winServer_DhcpBereich.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_winServer_DhcpBereich.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_winServer_DhcpBereich.Location = new System.Drawing.Point(47, 318);
            this.label_winServer_DhcpBereich.Name = "label_winServer_DhcpBereich";
            this.label_winServer_DhcpBereich.Size = new System.Drawing.Size(90, 15);
            this.label_winServer_DhcpBereich.TabIndex = 127;
            this.label_winServer_DhcpBereich.Text = "DHCP-Bereich:";
            // 
            // label_winServer_IPs
            // 
            this.label_winServer_IPs.AutoSize = true;
            this.label_winServer_IPs.BackColor = System.Drawing.SystemColors.Window;
            this.label_winServer_IPs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_winServer_IPs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_winServer_IPs.Location = new System.Drawing.Point(47, 292);
            this.label_winServer_IPs.Name = "label_winServer_IPs";
            this.label_winServer_IPs.Size = new System.Drawing.Size(60, 15);
            this.label_winServer_IPs.TabIndex = 126;
            this.label_winServer_IPs.Text = "Server-IP:";
            // 
            // label_winServer_Servername
            // 
            this.label_winServer_Servername.AutoSize = true;
            this.label_winServer_Servername.BackColor = System.Drawing.SystemColors.Window;
            this.label_winServer_Servername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_winServer_Servername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_winServer_Servername.Location = new System.Drawing.Point(47, 265);
            this.label_winServer_Servername.Name = "label_winServer_Servername";
            this.label_winServer_Servername.Size = new System.Drawing.Size(77, 15);
            this.label_winServer_Servername.TabIndex = 125;
            this.label_winServer_Servername.Text = "Servername:";
            // 
            // comboBox_winServer_IPs
            // 
            this.comboBox_winServer_IPs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboBox_winServer_IPs.FormattingEnabled = true;
            this.comboBox_winServer_IPs.Location = new System.Drawing.Point(170, 289);
            this.comboBox_winServer_IPs.Name = "comboBox_winServer_IPs";
            this.comboBox_winServer_IPs.Size = new System.Drawing.Size(267, 23);
            this.comboBox_winServer_IPs.TabIndex = 123;
            this.comboBox_winServer_IPs.SelectedIndexChanged += new System.EventHandler(this.ComboBox_ServerIP_SelectedIndexChanged);
            // 
            // textbox_winServer_Servername
            // 
            this.textbox_winServer_Servername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textbox_winServer_Servername.Location = new System.Drawing.Point(170, 262);
            this.textbox_winServer_Servername.Name = "textbox_winServer_Servername";
            this.textbox_winServer_Servername.Size = new System.Drawing.Size(267, 21);
            this.textbox_winServer_Servername.TabIndex = 122;
            // 
            // textBox_winServer_DhcpBereich
            // 
            this.textBox_winServer_DhcpBereich.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textBox_winServer_DhcpBereich.Location = new System.Drawing.Point(170, 315);
            this.textBox_winServer_DhcpBereich.Name = "textBox_winServer_DhcpBereich";
            this.textBox_winServer_DhcpBereich.Size = new System.Drawing.Size(267, 21);
            this.textBox_winServer_DhcpBereich.TabIndex = 124;
            // 
            // textbox_winServer_LokalerOrdner
            // 
            this.textbox_winServer_LokalerOrdner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textbox_winServer_LokalerOrdner.Location = new System.Drawing.Point(170, 146);
            this.textbox_winServer_LokalerOrdner.Name = "textbox_winServer_LokalerOrdner";
            this.textbox_winServer_LokalerOrdner.Size = new System.Drawing.Size(267, 21);
            this.textbox_winServer_LokalerOrdner.TabIndex = 84;
            this.textbox_winServer_LokalerOrdner.TextChanged += new System.EventHandler(this.Button_Einrichter_Weiter_EnableSpeichern);
            // 
            // label_winServer_LokalerOrdner
            // 
            this.label_winServer_LokalerOrdner.AutoSize = true;
            this.label_winServer_LokalerOrdner.BackColor = System.Drawing.SystemColors.Window;
            this.label_winServer_LokalerOrdner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_winServer_LokalerOrdner.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_winServer_LokalerOrdner.Location = new System.Drawing.Point(47, 149);
            this.label_winServer_LokalerOrdner.Name = "label_winServer_LokalerOrdner";
            this.label_winServer_LokalerOrdner.Size = new System.Drawing.Size(92, 15);
            this.label_winServer_LokalerOrdner.TabIndex = 85;
            this.label_winServer_LokalerOrdner.Text = "Lokaler Ordner:";
            // 
            // advancedWizardPage_Einrichter1
            // 
            this.advancedWizardPage_Einrichter1.Controls.Add(this.textBox_TORVETO_Domaene);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.label_Domäne);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.label_WindowsServerEinrichten_Help);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.label_VerzeichnisHelp);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.checkBox_winServer);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.textBox_TORVETO_Verzeichnis);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.label_Kennwort);
            this.advancedWizardPage_Einrichter1.Controls.Add(label_Verzeichnis);
            this.advancedWizardPage_Einrichter1.Controls.Add(label_Benutzername);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.checkBox_TORVETO_Kennwort);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.textBox_TORVETO_Kennwort);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.button_TorvetoVerzeichnis);
            this.advancedWizardPage_Einrichter1.Controls.Add(this.textBox_TORVETO_Benutzername);
            this.advancedWizardPage_Einrichter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedWizardPage_Einrichter1.Header = false;
            this.advancedWizardPage_Einrichter1.HeaderBackgroundColor = System.Drawing.Color.White;
            this.advancedWizardPage_Einrichter1.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.advancedWizardPage_Einrichter1.HeaderImage = ((System.Drawing.Image)(resources.GetObject("advancedWizardPage_Einrichter1.HeaderImage")));
            this.advancedWizardPage_Einrichter1.HeaderImageVisible = true;
            this.advancedWizardPage_Einrichter1.HeaderTitle = "";
            this.advancedWizardPage_Einrichter1.Location = new System.Drawing.Point(0, 0);
            this.advancedWizardPage_Einrichter1.Name = "advancedWizardPage_Einrichter1";
            this.advancedWizardPage_Einrichter1.PreviousPage = 0;
            this.advancedWizardPage_Einrichter1.Size = new System.Drawing.Size(505, 383);
            this.advancedWizardPage_Einrichter1.SubTitle = "";
            this.advancedWizardPage_Einrichter1.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.advancedWizardPage_Einrichter1.TabIndex = 3;
            // 
            // textBox_TORVETO_Domaene
            // 
            this.textBox_TORVETO_Domaene.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textBox_TORVETO_Domaene.Location = new System.Drawing.Point(107, 86);
            this.textBox_TORVETO_Domaene.Name = "textBox_TORVETO_Domaene";
            this.textBox_TORVETO_Domaene.Size = new System.Drawing.Size(205, 21);
            this.textBox_TORVETO_Domaene.TabIndex = 68;
            this.textBox_TORVETO_Domaene.TextChanged += new System.EventHandler(this.Button_Einrichter_Weiter_EnableSpeichern);
            // 
            // label_Domäne
            // 
            this.label_Domäne.AutoSize = true;
            this.label_Domäne.BackColor = System.Drawing.SystemColors.Window;
            this.label_Domäne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Domäne.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Domäne.Location = new System.Drawing.Point(6, 89);
            this.label_Domäne.Name = "label_Domäne";
            this.label_Domäne.Size = new System.Drawing.Size(58, 15);
            this.label_Domäne.TabIndex = 78;
            this.label_Domäne.Text = "Domäne:";
            // 
            // label_WindowsServerEinrichten_Help
            // 
            this.label_WindowsServerEinrichten_Help.AutoSize = true;
            this.label_WindowsServerEinrichten_Help.BackColor = System.Drawing.Color.White;
            this.label_WindowsServerEinrichten_Help.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_WindowsServerEinrichten_Help.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.label_WindowsServerEinrichten_Help.Location = new System.Drawing.Point(9, 208);
            this.label_WindowsServerEinrichten_Help.Name = "label_WindowsServerEinrichten_Help";
            this.label_WindowsServerEinrichten_Help.Size = new System.Drawing.Size(454, 30);
            this.label_WindowsServerEinrichten_Help.TabIndex = 76;
            this.label_WindowsServerEinrichten_Help.Text = "Die Freigabe liegt auf diesem Computer. Wenn es sich um einen Windows Serrver\r\nhan" +
    "delt, können im nächsten Schritt einige Einstellungen vorgenommen werden.";
            // 
            // label_VerzeichnisHelp
            // 
            this.label_VerzeichnisHelp.AutoSize = true;
            this.label_VerzeichnisHelp.BackColor = System.Drawing.Color.White;
            this.label_VerzeichnisHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_VerzeichnisHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.label_VerzeichnisHelp.Location = new System.Drawing.Point(104, 53);
            this.label_VerzeichnisHelp.Name = "label_VerzeichnisHelp";
            this.label_VerzeichnisHelp.Size = new System.Drawing.Size(251, 15);
            this.label_VerzeichnisHelp.TabIndex = 75;
            this.label_VerzeichnisHelp.Text = "z.B.: \\\\[Servername/Server-IP]\\OS_FREIGABE";
            // 
            // checkBox_winServer
            // 
            this.checkBox_winServer.AutoSize = true;
            this.checkBox_winServer.Enabled = false;
            this.checkBox_winServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_winServer.Location = new System.Drawing.Point(9, 183);
            this.checkBox_winServer.Name = "checkBox_winServer";
            this.checkBox_winServer.Size = new System.Drawing.Size(171, 19);
            this.checkBox_winServer.TabIndex = 72;
            this.checkBox_winServer.Text = "Windows Server einrichten";
            this.checkBox_winServer.UseVisualStyleBackColor = true;
            this.checkBox_winServer.CheckedChanged += new System.EventHandler(this.CheckBox_FreigabeComputer_CheckedChanged);
            // 
            // textBox_TORVETO_Verzeichnis
            // 
            this.textBox_TORVETO_Verzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_TORVETO_Verzeichnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textBox_TORVETO_Verzeichnis.Location = new System.Drawing.Point(107, 29);
            this.textBox_TORVETO_Verzeichnis.Name = "textBox_TORVETO_Verzeichnis";
            this.textBox_TORVETO_Verzeichnis.Size = new System.Drawing.Size(356, 21);
            this.textBox_TORVETO_Verzeichnis.TabIndex = 66;
            this.textBox_TORVETO_Verzeichnis.TextChanged += new System.EventHandler(this.Button_Einrichter_Weiter_EnableSpeichern);
            // 
            // label_Kennwort
            // 
            this.label_Kennwort.AutoSize = true;
            this.label_Kennwort.BackColor = System.Drawing.SystemColors.Window;
            this.label_Kennwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Kennwort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Kennwort.Location = new System.Drawing.Point(6, 143);
            this.label_Kennwort.Name = "label_Kennwort";
            this.label_Kennwort.Size = new System.Drawing.Size(62, 15);
            this.label_Kennwort.TabIndex = 72;
            this.label_Kennwort.Text = "Kennwort:";
            // 
            // checkBox_TORVETO_Kennwort
            // 
            this.checkBox_TORVETO_Kennwort.AutoSize = true;
            this.checkBox_TORVETO_Kennwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkBox_TORVETO_Kennwort.Location = new System.Drawing.Point(369, 140);
            this.checkBox_TORVETO_Kennwort.Name = "checkBox_TORVETO_Kennwort";
            this.checkBox_TORVETO_Kennwort.Size = new System.Drawing.Size(124, 19);
            this.checkBox_TORVETO_Kennwort.TabIndex = 71;
            this.checkBox_TORVETO_Kennwort.Text = "Kennwort sichtbar";
            this.checkBox_TORVETO_Kennwort.UseVisualStyleBackColor = true;
            this.checkBox_TORVETO_Kennwort.CheckedChanged += new System.EventHandler(this.CheckBox_TORVETO_Kennwort_CheckedChanged);
            // 
            // textBox_TORVETO_Kennwort
            // 
            this.textBox_TORVETO_Kennwort.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_TORVETO_Kennwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBox_TORVETO_Kennwort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox_TORVETO_Kennwort.Location = new System.Drawing.Point(107, 140);
            this.textBox_TORVETO_Kennwort.Name = "textBox_TORVETO_Kennwort";
            this.textBox_TORVETO_Kennwort.Size = new System.Drawing.Size(205, 20);
            this.textBox_TORVETO_Kennwort.TabIndex = 70;
            this.textBox_TORVETO_Kennwort.UseSystemPasswordChar = true;
            this.textBox_TORVETO_Kennwort.TextChanged += new System.EventHandler(this.Button_Einrichter_Weiter_EnableSpeichern);
            // 
            // button_TorvetoVerzeichnis
            // 
            this.button_TorvetoVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_TorvetoVerzeichnis.Image = ((System.Drawing.Image)(resources.GetObject("button_TorvetoVerzeichnis.Image")));
            this.button_TorvetoVerzeichnis.Location = new System.Drawing.Point(469, 31);
            this.button_TorvetoVerzeichnis.Name = "button_TorvetoVerzeichnis";
            this.button_TorvetoVerzeichnis.Size = new System.Drawing.Size(28, 19);
            this.button_TorvetoVerzeichnis.TabIndex = 67;
            this.button_TorvetoVerzeichnis.UseVisualStyleBackColor = true;
            this.button_TorvetoVerzeichnis.Click += new System.EventHandler(this.Button_Einrichter_TorvetoVerzeichnis_Click);
            // 
            // textBox_TORVETO_Benutzername
            // 
            this.textBox_TORVETO_Benutzername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textBox_TORVETO_Benutzername.Location = new System.Drawing.Point(107, 112);
            this.textBox_TORVETO_Benutzername.Name = "textBox_TORVETO_Benutzername";
            this.textBox_TORVETO_Benutzername.Size = new System.Drawing.Size(205, 21);
            this.textBox_TORVETO_Benutzername.TabIndex = 69;
            this.textBox_TORVETO_Benutzername.TextChanged += new System.EventHandler(this.Button_Einrichter_Weiter_EnableSpeichern);
            // 
            // panel_Einrichter_StatusData
            // 
            this.panel_Einrichter_StatusData.Controls.Add(this.richTextBox_Info);
            this.panel_Einrichter_StatusData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Einrichter_StatusData.Location = new System.Drawing.Point(3, 542);
            this.panel_Einrichter_StatusData.Name = "panel_Einrichter_StatusData";
            this.panel_Einrichter_StatusData.Size = new System.Drawing.Size(505, 189);
            this.panel_Einrichter_StatusData.TabIndex = 63;
            // 
            // richTextBox_Info
            // 
            this.richTextBox_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_Info.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_Info.DetectUrls = false;
            this.richTextBox_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richTextBox_Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
            this.richTextBox_Info.Location = new System.Drawing.Point(9, 3);
            this.richTextBox_Info.Name = "richTextBox_Info";
            this.richTextBox_Info.ReadOnly = true;
            this.richTextBox_Info.Size = new System.Drawing.Size(484, 176);
            this.richTextBox_Info.TabIndex = 0;
            this.richTextBox_Info.Text = "Hier stehen Informationen zum aktuellen Stand";
            // 
            // panel_Einrichter_Info
            // 
            this.panel_Einrichter_Info.Controls.Add(this.panel7);
            this.panel_Einrichter_Info.Controls.Add(this.label_Einrichter_Status);
            this.panel_Einrichter_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Einrichter_Info.Location = new System.Drawing.Point(2, 501);
            this.panel_Einrichter_Info.Margin = new System.Windows.Forms.Padding(2);
            this.panel_Einrichter_Info.Name = "panel_Einrichter_Info";
            this.panel_Einrichter_Info.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.panel_Einrichter_Info.Size = new System.Drawing.Size(507, 36);
            this.panel_Einrichter_Info.TabIndex = 62;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(10, 32);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(487, 1);
            this.panel7.TabIndex = 1;
            // 
            // label_Einrichter_Status
            // 
            this.label_Einrichter_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Einrichter_Status.AutoSize = true;
            this.label_Einrichter_Status.BackColor = System.Drawing.Color.White;
            this.label_Einrichter_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label_Einrichter_Status.ForeColor = System.Drawing.Color.Black;
            this.label_Einrichter_Status.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Einrichter_Status.Location = new System.Drawing.Point(7, 12);
            this.label_Einrichter_Status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Einrichter_Status.Name = "label_Einrichter_Status";
            this.label_Einrichter_Status.Size = new System.Drawing.Size(38, 17);
            this.label_Einrichter_Status.TabIndex = 4;
            this.label_Einrichter_Status.Text = "Infos";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel15);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(513, 2);
            this.panel12.Margin = new System.Windows.Forms.Padding(2);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(9, 730);
            this.panel12.TabIndex = 3;
            // 
            // panel15
            // 
            this.panel15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel15.BackColor = System.Drawing.Color.Black;
            this.panel15.Location = new System.Drawing.Point(3, 3);
            this.panel15.Margin = new System.Windows.Forms.Padding(2);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(1, 609);
            this.panel15.TabIndex = 0;
            // 
            // Form_TORVETO_WizardMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 850);
            this.Controls.Add(this.tableLayoutPanel_Einrichter01);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 700);
            this.Name = "Form_TORVETO_WizardMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einrichter";
            this.Load += new System.EventHandler(this.Form_TORVETO_Einrichten_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel_Einrichter01, 0);
            this.Controls.SetChildIndex(this.panel_Title, 0);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.tableLayoutPanel_Einrichter01.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.tableLayoutPanel_Einrichter02.ResumeLayout(false);
            this.tableLayoutPanel_Einrichter04.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Einrichter)).EndInit();
            this.tableLayoutPanel_Einrichter03.ResumeLayout(false);
            this.panel_Einrichter1_Top.ResumeLayout(false);
            this.panel_Einrichter1_Top.PerformLayout();
            this.advancedWizard_Einrichter.ResumeLayout(false);
            this.advancedWizardPage_Einrichter6.ResumeLayout(false);
            this.advancedWizardPage_Einrichter6.PerformLayout();
            this.advancedWizardPage_Einrichter5.ResumeLayout(false);
            this.advancedWizardPage_Einrichter5.PerformLayout();
            this.advancedWizardPage_Einrichter4.ResumeLayout(false);
            this.advancedWizardPage_Einrichter4.PerformLayout();
            this.advancedWizardPage_Einrichter3.ResumeLayout(false);
            this.advancedWizardPage_Einrichter3.PerformLayout();
            this.advancedWizardPage_Einrichter2.ResumeLayout(false);
            this.advancedWizardPage_Einrichter2.PerformLayout();
            this.advancedWizardPage_Einrichter1.ResumeLayout(false);
            this.advancedWizardPage_Einrichter1.PerformLayout();
            this.panel_Einrichter_StatusData.ResumeLayout(false);
            this.panel_Einrichter_Info.ResumeLayout(false);
            this.panel_Einrichter_Info.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Form_TORVETO_WizardMain_Code _code;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Einrichter03;
        private System.Windows.Forms.Panel panel_Einrichter1_Top;
        private System.Windows.Forms.Panel panel2;
        private IST_Library.IST_TextBox textBox_TORVETO_Verzeichnis;
        private IST_Library.IST_Label9_BlackWhite label_Kennwort;
        private IST_Library.IST_TextBox textBox_TORVETO_Kennwort;
        private IST_Library.IST_TextBox textBox_TORVETO_Benutzername;
        private System.Windows.Forms.Button button_TorvetoVerzeichnis;
        private AdvancedWizardControl.Wizard.AdvancedWizard advancedWizard_Einrichter;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage_Einrichter1;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage_Einrichter3;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage_Einrichter4;
        private IST_Library.IST_Label10_BlackWhite label_Einrichter2_Step;
        private IST_Library.IST_Label10_BlackWhite label_Einrichter3_Step;
        private System.Windows.Forms.Panel panel_Einrichter_Info;
        private System.Windows.Forms.Panel panel7;
        private IST_Library.IST_Label10_BlackWhite label_Einrichter_Status;
        private System.Windows.Forms.Panel panel_Einrichter_StatusData;
        private IST_Library.IST_RichTextBox richTextBox_TORVETO_Download;
        private System.Windows.Forms.ProgressBar progressBarStatus_TORVETO_Download;
        private IST_Library.IST_RichTextBox richTextBox_TORVETO_Kopieren;
        private System.Windows.Forms.ProgressBar progressBarStatus_TORVETO_Kopieren;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage_Einrichter5;
        private IST_Library.IST_Label10_BlackWhite isT_Label10_BlackWhite1;
        private IST_Library.IST_Label9_BlackWhite isT_Label9_BlackWhite1;
        private IST_Library.IST_Label9_BlackWhite label_x64;
        private IST_Library.IST_Label9_BlackWhite label_x86;
        private IST_Library.IST_CheckBox checkBox_Verz_WinPE_x86;
        private IST_Library.IST_CheckBox checkBox_Verz_WinPE_x64;
        private IST_Library.IST_CheckBox checkBox_Kennwort_WinPE_x64;
        private IST_Library.IST_CheckBox checkBox_User_WinPE_x86;
        private IST_Library.IST_CheckBox checkBox_Kennwort_WinPE_x86;
        private IST_Library.IST_CheckBox checkBox_User_WinPE_x64;
        private IST_Library.IST_Label9_BlackWhite label_FixImage_Kennwort;
        private IST_Library.IST_Label9_BlackWhite isT_Label9_BlackWhite2;
        private IST_Library.IST_Label9_BlackWhite isT_Label9_BlackWhite3;
        private IST_Library.IST_Label9_BlackWhite label_FixImage_Benutzer;
        private IST_Library.IST_Label9_BlackWhite label_FixImage_Verzeichnis;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Einrichter01;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Einrichter02;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Einrichter04;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel18;
        private IST_Library.IST_Label10_BlackWhite isT_Label10_BlackWhite2;
        private System.Windows.Forms.Panel panel19;
        private IST_Library.IST_DataGridView dataGridView_Einrichter;
        private System.Windows.Forms.Panel panel13;
        private IST_Library.IST_Button2_Small button_Einrichter_Zurück;
        private IST_Library.IST_Button1_Small button_Einrichter_Weiter;
        private IST_Library.IST_Button2_Small button_Einrichter_Abbrechen;
        private IST_Library.IST_RichTextBox richtText_Kopf;
        private IST_Library.IST_Label12 label_Kopf;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage_Einrichter2;
        private IST_Library.IST_CheckBox checkBox_TORVETO_Kennwort;
        private IST_Library.IST_CheckBox checkBox_winServer;
        private IST_Library.IST_RichTextBox richTextBox_Info;
        private IST_Library.IST_TextBox textbox_winServer_LokalerOrdner;
        private IST_Library.IST_TextBox textBox_winServer_DhcpBereich;
        private IST_Library.IST_ComboBox comboBox_winServer_IPs;
        private IST_Library.IST_TextBox textbox_winServer_Benutzer;
        private IST_Library.IST_TextBox textbox_winServer_Kennwort;
        private IST_Library.IST_TextBox textbox_winServer_Servername;
        private IST_Library.IST_CheckBox checkBox_winServer_Freigabe;
        private IST_Library.IST_CheckBox checkBox_winServer_Benutzer;
        private IST_Library.IST_CheckBox checkBox_winServer_TFTP;
        private IST_Library.IST_CheckBox checkBox_winServer_DHCP;
        private IST_Library.IST_Label9_BlackWhite label_winServer_DhcpBereich;
        private IST_Library.IST_Label9_BlackWhite label_winServer_IPs;
        private IST_Library.IST_Label9_BlackWhite label_winServer_Servername;
        private IST_Library.IST_Label9_BlackWhite label_winServer_Kennwort;
        private IST_Library.IST_Label9_BlackWhite label_winServer_Benutzer;
        private IST_Library.IST_Label9_BlackWhite label_winServer_LokalerOrdner;
        private IST_Library.IST_CheckBox checkBox_winServer_Kennwort;
        private IST_Library.IST_TextBox textbox_winServer_UncPfad;
        private IST_Library.IST_Label9_BlackWhite label_winServer_UncPfad;
        private IST_Library.IST_Label9_BlueWhite label_VerzeichnisHelp;
        private IST_Library.IST_Label9_BlueWhite isT_Label9_BlueWhite1;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage_Einrichter6;
        private IST_Library.IST_ComboBox comboBox_Betriebssystem_Auswahl;
        private System.Windows.Forms.Button button_Betriebssystem_SetupQuelle;
        private IST_Library.IST_TextBox1 textBox_Betriebssystem_SetupQuelle;
        private IST_Library.IST_RichTextBox richTextBox_Betriebssystem;
        private IST_Library.IST_RadioButton radioButton_BetriebssystemAuswahl;
        private IST_Library.IST_RadioButton radioButton_BetriebssystemNeu;
        private IST_Library.IST_Label9_BlueWhite label_Imageordner_Hilfe;
        private IST_Library.IST_Label9_BlueWhite isT_Label9_BlueWhite2;
        private System.Windows.Forms.ProgressBar progressBarStatus_Betriebssystem;
        private IST_Library.IST_Label9_BlackWhite label_Betriebssystem_Auswahl;
        private IST_Library.IST_Label9_BlackWhite label_Betriebssystem_Imageordner;
        private IST_Library.IST_Label9_BlackWhite label_Betriebssystem_Quelle;
        private IST_Library.IST_ComboBox comboBox_Betriebssystem_ImageOrdner;
        private IST_Library.IST_Label9_BlueWhite label_WindowsServerEinrichten_Help;
        private IST_Library.IST_Label9_BlackWhite label_Domäne;
        private IST_Library.IST_TextBox textBox_TORVETO_Domaene;
        private IST_Library.IST_CheckBox checkBox_DateienKopieren;

        public Form_TORVETO_WizardMain() : base()
        {
            this.InitializeComponent();
            #region IST - INIT
            this.IST_Label_Title.Text = RESOURCE.Resource_Main.String37_Einrichter;
            this.Text                 = RESOURCE.Resource_Main.String37_Einrichter;
            this.StartPosition        = FormStartPosition.CenterParent;
            this.BorderView           = 2;
            this._code                = new Form_TORVETO_WizardMain_Code(this);
            this._code.Init();
            ti.Set_Icon(this);
            #endregion
        }

        #region EVENTS



        private void Button_Einrichter_Zurück_Click(object sender, EventArgs e)
        {
            this._code.Button_Einrichter_Zurück_Click();
        }

        private void Button_Einrichter_Weiter_Click(object sender, EventArgs e)
        {
            this._code.Button_Einrichter_Weiter_Click();
        }

        private void Button_Einrichter_Weiter_EnableSpeichern(object sender, System.EventArgs e)
        {
            this._code.Weiter_Set_Speichern();
        }

        private void Button_Einrichten_Weiter_EnableKopieren(object sender, System.EventArgs e)
        {
            this._code.Weiter_Set_Kopieren();
        }

        private void Button_Einrichter_Abbrechen_Click(object sender, EventArgs e)
        {
            this._code.Button_Einrichter_Abbrechen_Click();
        }

        private void Button_Einrichter_TorvetoVerzeichnis_Click(object sender, EventArgs e)
        {
            this._code.Button_Einrichter_TorvetoVerzeichnis_Click();
        }

        private void Button_Betriebssystem_QuellVerzeichnis_Click(object sender, EventArgs e)
        {
            this._code.Button_Betriebssystem_QuellVerzeichnis_Click();
        }

        private void CheckBox_TORVETO_Kennwort_CheckedChanged(object sender, EventArgs e)
        {
            this.textBox_TORVETO_Kennwort.UseSystemPasswordChar = !this.checkBox_TORVETO_Kennwort.Checked;
        }

        private void Form_TORVETO_Einrichten_Load(object sender, EventArgs e)
        {
            this._code.Status_SetEnable();
        }

        private void CheckBox_FreigabeComputer_CheckedChanged(object sender, EventArgs e)
        {
            this._code.CheckBox_FreigabeComputer_CheckedChanged();
        }

        private void CheckBox_winServer_Benutzer_CheckedChanged(object sender, EventArgs e)
        {
            this._code.CheckBox_winServer_Benutzer_CheckedChanged();
        }

        private void CheckBox_winServer_Freigabe_CheckedChanged(object sender, EventArgs e)
        {
            this._code.CheckBox_winServer_Freigabe_CheckedChanged();
        }

        private void CheckBox_winServer_Kennwort_CheckedChanged(object sender, EventArgs e)
        {
            this._code.CheckBox_winServer_Kennwort_CheckedChanged();
        }

        private void CheckBox_winServer_TFTP_CheckedChanged(object sender, EventArgs e)
        {
            this._code.CheckBox_winServer_TFTP_CheckedChanged();
        }

        private void CheckBox_winServer_DHCP_CheckedChanged(object sender, EventArgs e)
        {
            this._code.CheckBox_winServer_DHCP_CheckedChanged();
        }

        private void ComboBox_ServerIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._code.ComboBox_ServerIP_SelectedIndexChanged();
        }

        private void ComboBox_Betriebssystem_Auswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._code.ComboBox_Betriebssystem_Auswahl_SelectedIndexChanged();
        }

        private void RadioButton_Betriebssystem_CheckedChanged(object sender, EventArgs e)
        {
            this._code.RadioButton_Betriebssystem_CheckedChanged();
        }

        private void ComboBox_Betriebssystem_ImageOrdner_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._code.ComboBox_Betriebssystem_ImageOrdner_SelectedIndexChanged();
        }

        private void ComboBox_Betriebssystem_ImageOrdner_TextChanged(object sender, EventArgs e)
        {
            this._code.ComboBox_Betriebssystem_ImageOrdner_TextChanged();

        }

        private void CheckBox_DateienKopieren_CheckedChanged(object sender, EventArgs e)
        {
            this._code.CheckBox_DateienKopieren_CheckedChanged();
        }

        private void TextBox_Betriebssystem_SetupQuelle_TextChanged(object sender, EventArgs e)
        {
            this._code.TextBox_Betriebssystem_SetupQuelle_TextChanged();
        }
        #endregion
        #region Zugriff von Außen

        public IST_Library.IST_Label9_BlueWhite Label_WindowsServerEinrichten_Help
        {
            get
            { return this.label_WindowsServerEinrichten_Help; }
            set
            { this.label_WindowsServerEinrichten_Help = value; }
        }

        public IST_Library.IST_Button2_Small Button_Einrichter_Beenden
        {
            get
            { return this.button_Einrichter_Abbrechen; }
            set
            { this.button_Einrichter_Abbrechen = value; }
        }

        public IST_Library.IST_Button1_Small Button_Einrichter_Weiter
        {
            get
            { return this.button_Einrichter_Weiter; }
            set
            { this.button_Einrichter_Weiter = value; }
        }

        public IST_Library.IST_Button2_Small Button_Einrichter_Zurück
        {
            get
            { return this.button_Einrichter_Zurück; }
            set
            { this.button_Einrichter_Zurück = value; }
        }

        public System.Windows.Forms.Button Button_Betriebssystem_SetupQuelle
        {
            get
            { return this.button_Betriebssystem_SetupQuelle; }
            set
            { this.button_Betriebssystem_SetupQuelle = value; }
        }

        public IST_Library.IST_Button2_Small Button_Einrichter_Abbrechen
        { get { return this.button_Einrichter_Abbrechen; } set { this.button_Einrichter_Abbrechen = value; } }

        public IST_Library.IST_RichTextBox RichtText_Kopf
        { get { return this.richtText_Kopf; } set { this.richtText_Kopf = value; } }

        public IST_Library.IST_RichTextBox RichTextBox_Info
        { get { return this.richTextBox_Info; } set { this.richTextBox_Info = value; } }

        public IST_Library.IST_RichTextBox RichTextBox_TORVETO_Download
        { get { return this.richTextBox_TORVETO_Download; } set { this.richTextBox_TORVETO_Download = value; } }

        public IST_Library.IST_RichTextBox RichTextBox_TORVETO_Kopieren
        { get { return this.richTextBox_TORVETO_Kopieren; } set { this.richTextBox_TORVETO_Kopieren = value; } }

        public IST_Library.IST_RichTextBox RichTextBox_Betriebssystem
        { get { return this.richTextBox_Betriebssystem; } set { this.richTextBox_Betriebssystem = value; } }

        public System.Windows.Forms.ProgressBar ProgressBarStatus_TORVETO_Download
        { get { return this.progressBarStatus_TORVETO_Download; } set { this.progressBarStatus_TORVETO_Download = value; } }

        public System.Windows.Forms.ProgressBar ProgressBarStatus_TORVETO_Kopieren
        { get { return this.progressBarStatus_TORVETO_Kopieren; } set { this.progressBarStatus_TORVETO_Kopieren = value; } }

        public System.Windows.Forms.ProgressBar ProgressBarStatus_Betriebssystem
        { get { return this.progressBarStatus_Betriebssystem; } set { this.progressBarStatus_Betriebssystem = value; } }

        public IST_Library.IST_TextBox TextBox_TORVETO_Verzeichnis
        { get { return this.textBox_TORVETO_Verzeichnis; } set { this.textBox_TORVETO_Verzeichnis = value; } }

        public IST_Library.IST_TextBox TextBox_TORVETO_Benutzername
        { get { return this.textBox_TORVETO_Benutzername; } set { this.textBox_TORVETO_Benutzername = value; } }

        public IST_Library.IST_TextBox TextBox_TORVETO_Kennwort
        { get { return this.textBox_TORVETO_Kennwort; } set { this.textBox_TORVETO_Kennwort = value; } }

        public IST_Library.IST_TextBox TextBox_TORVETO_Domaene
        { get { return this.textBox_TORVETO_Domaene; } set { this.textBox_TORVETO_Domaene = value; } }

        public IST_Library.IST_TextBox Textbox_winServer_Benutzer
        { get { return this.textbox_winServer_Benutzer; } set { this.textbox_winServer_Benutzer = value; } }

        public IST_Library.IST_TextBox Textbox_winServer_Kennwort
        { get { return this.textbox_winServer_Kennwort; } set { this.textbox_winServer_Kennwort = value; } }

        public IST_Library.IST_TextBox Textbox_winServer_LokalerOrdner
        { get { return this.textbox_winServer_LokalerOrdner; } set { this.textbox_winServer_LokalerOrdner = value; } }

        public IST_Library.IST_TextBox Textbox_winServer_Servername
        { get { return this.textbox_winServer_Servername; } set { this.textbox_winServer_Servername = value; } }

        public IST_Library.IST_TextBox TextBox_winServer_DhcpBereich
        { get { return this.textBox_winServer_DhcpBereich; } set { this.textBox_winServer_DhcpBereich = value; } }

        public IST_Library.IST_TextBox Textbox_winServer_UncPfad
        { get { return this.textbox_winServer_UncPfad; } set { this.textbox_winServer_UncPfad = value; } }

        public IST_Library.IST_CheckBox CheckBox_DateienKopieren
        {  get { return this.checkBox_DateienKopieren; }  set { this.checkBox_DateienKopieren = value; }  }

        public IST_Library.IST_TextBox1 TextBox_Betriebssystem_SetupQuelle
        { get { return this.textBox_Betriebssystem_SetupQuelle; } set { this.textBox_Betriebssystem_SetupQuelle = value; } }

        public IST_Library.IST_ComboBox ComboBox_winServer_ServerIP
        { get { return this.comboBox_winServer_IPs; } set { this.comboBox_winServer_IPs = value; } }

        public IST_Library.IST_ComboBox ComboBox_Betriebssystem_Auswahl
        { get { return this.comboBox_Betriebssystem_Auswahl; } set { this.comboBox_Betriebssystem_Auswahl = value; } }

        public IST_Library.IST_ComboBox ComboBox_Betriebssystem_ImageOrdner
        { get { return this.comboBox_Betriebssystem_ImageOrdner; } set { this.comboBox_Betriebssystem_ImageOrdner = value; } }

        public IST_Library.IST_CheckBox CheckBox_winServer
        { get { return this.checkBox_winServer; } set { this.checkBox_winServer = value; } }

        public IST_Library.IST_CheckBox CheckBox_TORVETO_Kennwort
        { get { return this.checkBox_TORVETO_Kennwort; } set { this.checkBox_TORVETO_Kennwort = value; } }

        public IST_Library.IST_CheckBox CheckBox_winServer_Freigabe
        { get { return this.checkBox_winServer_Freigabe; } set { this.checkBox_winServer_Freigabe = value; } }

        public IST_Library.IST_CheckBox CheckBox_winServer_Benutzer
        { get { return this.checkBox_winServer_Benutzer; } set { this.checkBox_winServer_Benutzer = value; } }

        public IST_Library.IST_CheckBox CheckBox_winServer_TFTP
        { get { return this.checkBox_winServer_TFTP; } set { this.checkBox_winServer_TFTP = value; } }

        public IST_Library.IST_CheckBox CheckBox_winServer_DHCP
        { get { return this.checkBox_winServer_DHCP; } set { this.checkBox_winServer_DHCP = value; } }

        public IST_Library.IST_CheckBox CheckBox_Verz_WinPE_x86
        { get { return this.checkBox_Verz_WinPE_x86; } set { this.checkBox_Verz_WinPE_x86 = value; } }

        public IST_Library.IST_CheckBox CheckBox_User_WinPE_x86
        { get { return this.checkBox_User_WinPE_x86; } set { this.checkBox_User_WinPE_x86 = value; } }

        public IST_Library.IST_CheckBox CheckBox_Kennwort_WinPE_x86
        { get { return this.checkBox_Kennwort_WinPE_x86; } set { this.checkBox_Kennwort_WinPE_x86 = value; } }

        public IST_Library.IST_CheckBox CheckBox_Verz_WinPE_x64
        { get { return this.checkBox_Verz_WinPE_x64; } set { this.checkBox_Verz_WinPE_x64 = value; } }

        public IST_Library.IST_CheckBox CheckBox_Kennwort_WinPE_x64
        { get { return this.checkBox_Kennwort_WinPE_x64; } set { this.checkBox_Kennwort_WinPE_x64 = value; } }

        public IST_Library.IST_CheckBox CheckBox_User_WinPE_x64
        { get { return this.checkBox_User_WinPE_x64; } set { this.checkBox_User_WinPE_x64 = value; } }

        public IST_Library.IST_CheckBox CheckBox_winServer_Kennwort
        { get { return this.checkBox_winServer_Kennwort; } set { this.checkBox_winServer_Kennwort = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_x86
        { get { return this.label_x86; } set { this.label_x86 = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_x64
        { get { return this.label_x64; } set { this.label_x64 = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_winServer_DhcpBereich
        { get { return this.label_winServer_DhcpBereich; } set { this.label_winServer_DhcpBereich = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_winServer_IPs
        { get { return this.label_winServer_IPs; } set { this.label_winServer_IPs = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_winServer_Servername
        { get { return this.label_winServer_Servername; } set { this.label_winServer_Servername = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_winServer_Kennwort
        { get { return this.label_winServer_Kennwort; } set { this.label_winServer_Kennwort = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_winServer_Benutzer
        { get { return this.label_winServer_Benutzer; } set { this.label_winServer_Benutzer = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_winServer_LokalerOrdner
        { get { return this.label_winServer_LokalerOrdner; } set { this.label_winServer_LokalerOrdner = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_winServer_UncPfad
        { get { return this.label_winServer_UncPfad; } set { this.label_winServer_UncPfad = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_FixImage_Kennwort
        { get { return this.label_FixImage_Kennwort; } set { this.label_FixImage_Kennwort = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_FixImage_Benutzer
        { get { return this.label_FixImage_Benutzer; } set { this.label_FixImage_Benutzer = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_FixImage_Verzeichnis
        { get { return this.label_FixImage_Verzeichnis; } set { this.label_FixImage_Verzeichnis = value; } }

        public IST_Library.IST_Label12 Label_Kopf
        { get { return this.label_Kopf; } set { this.label_Kopf = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_Betriebssystem_Auswahl
        { get { return this.label_Betriebssystem_Auswahl; } set { this.label_Betriebssystem_Auswahl = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_Betriebssystem_Quelle
        { get { return this.label_Betriebssystem_Quelle; } set { this.label_Betriebssystem_Quelle = value; } }

        public IST_Library.IST_Label9_BlackWhite Label_Betriebssystem_Imageordner
        { get { return this.label_Betriebssystem_Imageordner; } set { this.label_Betriebssystem_Imageordner = value; } }

        public IST_Library.IST_RadioButton RadioButton_BetriebssystemAuswahl
        { get { return this.radioButton_BetriebssystemAuswahl; } set { this.radioButton_BetriebssystemAuswahl = value; } }

        public IST_Library.IST_RadioButton RadioButton_BetriebssystemNeu
        { get { return this.radioButton_BetriebssystemNeu; } set { this.radioButton_BetriebssystemNeu = value; } }

        public IST_Library.IST_DataGridView DataGridView_Einrichter
        { get { return this.dataGridView_Einrichter; } set { this.dataGridView_Einrichter = value; } }

        public AdvancedWizardControl.Wizard.AdvancedWizard AdvancedWizard_Einrichter
        { get { return this.advancedWizard_Einrichter; } set { this.advancedWizard_Einrichter = value; } }

        public AdvancedWizardControl.WizardPages.AdvancedWizardPage AdvancedWizardPage_Einrichter1
        { get { return this.advancedWizardPage_Einrichter1; } set { this.advancedWizardPage_Einrichter1 = value; } }

        public AdvancedWizardControl.WizardPages.AdvancedWizardPage AdvancedWizardPage_Einrichter2
        { get { return this.advancedWizardPage_Einrichter2; } set { this.advancedWizardPage_Einrichter2 = value; } }

        public AdvancedWizardControl.WizardPages.AdvancedWizardPage AdvancedWizardPage_Einrichter3
        { get { return this.advancedWizardPage_Einrichter3; } set { this.advancedWizardPage_Einrichter3 = value; } }


        #endregion


    }
}
