namespace TORVETO
{
    partial class UserControl_Work
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.splitContainer_Computer = new System.Windows.Forms.SplitContainer();
            this.treeView_Auswahl = new ExtendedTreeView.ExtendedTreeViewControl();
            this.panel_Betriebssystem = new System.Windows.Forms.Panel();
            this.label_BetriebssystemInstallation = new IST_Library.IST_Label10_BlackWhite();
            this.label_BetriebssystemFestplatte = new IST_Library.IST_Label10_BlackWhite();
            this.comboBox_EinstellungName = new IST_Library.IST_ComboBox();
            this.label_ImageOrdner = new IST_Library.IST_Label9_BlackWhite();
            this.label_Windows = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_Produktschlüssel = new IST_Library.IST_TextBox();
            this.label_WinReg_Besitzer = new IST_Library.IST_Label9_BlackWhite();
            this.label_WinReg_Organisation = new IST_Library.IST_Label9_BlackWhite();
            this.label_Computername = new IST_Library.IST_Label9_BlackWhite();
            this.label_Gruppe = new IST_Library.IST_Label9_BlackWhite();
            this.label_Systempartition = new IST_Library.IST_Label9_BlackWhite();
            this.label_Datenpartition = new IST_Library.IST_Label9_BlackWhite();
            this.checkBox_UEFI = new IST_Library.IST_CheckBox();
            this.checkBox_BeaufsichtigteInstallation = new IST_Library.IST_CheckBox();
            this.button_Einrichten = new IST_Library.IST_Button1_Small();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.button_Speichern = new IST_Library.IST_Button1_Small();
            this.button_Verwerfen = new IST_Library.IST_Button2_Small();
            this.button_Aktualisieren = new IST_Library.IST_Button2_Small();
            this.dataGridView_Computer = new IST_Library.IST_DataGridView();
            this.contextMenu_Computer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenu_Computer_DsNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Computer_DsBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Computer_Zurücksetzen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Computer_LogdateiAnzeigen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Computer_Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu_Computer_GruppeÖffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Computer_GruppenSchließen = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_Refresh = new System.Windows.Forms.Timer(this.components);
            this.label_CaptionEinstellung = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption0 = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption1 = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption2 = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption3 = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption4 = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption5 = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption6 = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption7 = new IST_Library.IST_Label9_BlackWhite();
            this.label_Caption8 = new IST_Library.IST_Label9_BlackWhite();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).BeginInit();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Computer)).BeginInit();
            this.splitContainer_Computer.Panel1.SuspendLayout();
            this.splitContainer_Computer.Panel2.SuspendLayout();
            this.splitContainer_Computer.SuspendLayout();
            this.panel_Betriebssystem.SuspendLayout();
            this.panel_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Computer)).BeginInit();
            this.contextMenu_Computer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Main.Name = "splitContainer_Main";
            this.splitContainer_Main.Panel1.Controls.Add(this.treeView_Auswahl);
            this.splitContainer_Main.Panel2.Controls.Add(this.splitContainer_Computer);
            this.splitContainer_Main.Size = new System.Drawing.Size(1200, 700);
            this.splitContainer_Main.SplitterDistance = 320;
            this.splitContainer_Main.TabIndex = 0;
            // 
            // treeView_Auswahl
            // 
            this.treeView_Auswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Auswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.treeView_Auswahl.HideSelection = false;
            this.treeView_Auswahl.Location = new System.Drawing.Point(0, 0);
            this.treeView_Auswahl.Name = "treeView_Auswahl";
            this.treeView_Auswahl.Size = new System.Drawing.Size(320, 700);
            this.treeView_Auswahl.TabIndex = 0;
            this.treeView_Auswahl.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_Auswahl_BeforeCheck);
            this.treeView_Auswahl.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_Auswahl_AfterCheck);
            this.treeView_Auswahl.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_Auswahl_NodeMouseClick);
            this.treeView_Auswahl.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_Auswahl_NodeMouseDoubleClick);
            // 
            // splitContainer_Computer
            // 
            this.splitContainer_Computer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Computer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Computer.Name = "splitContainer_Computer";
            this.splitContainer_Computer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_Computer.Panel1.Controls.Add(this.panel_Betriebssystem);
            this.splitContainer_Computer.Panel2.Controls.Add(this.dataGridView_Computer);
            this.splitContainer_Computer.Panel2.Controls.Add(this.panel_Buttons);
            this.splitContainer_Computer.Size = new System.Drawing.Size(876, 700);
            this.splitContainer_Computer.SplitterDistance = 330;
            this.splitContainer_Computer.TabIndex = 0;
            // 
            // panel_Betriebssystem
            // 
            this.panel_Betriebssystem.AutoScroll = true;
            this.panel_Betriebssystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Betriebssystem.Name = "panel_Betriebssystem";
            this.panel_Betriebssystem.TabIndex = 0;
            this.panel_Betriebssystem.Controls.Add(this.label_BetriebssystemInstallation);
            this.panel_Betriebssystem.Controls.Add(this.label_CaptionEinstellung);
            this.panel_Betriebssystem.Controls.Add(this.comboBox_EinstellungName);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption0);
            this.panel_Betriebssystem.Controls.Add(this.label_ImageOrdner);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption1);
            this.panel_Betriebssystem.Controls.Add(this.label_Windows);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption2);
            this.panel_Betriebssystem.Controls.Add(this.textBox_Produktschlüssel);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption3);
            this.panel_Betriebssystem.Controls.Add(this.label_WinReg_Besitzer);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption4);
            this.panel_Betriebssystem.Controls.Add(this.label_WinReg_Organisation);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption5);
            this.panel_Betriebssystem.Controls.Add(this.label_Computername);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption6);
            this.panel_Betriebssystem.Controls.Add(this.label_Gruppe);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption7);
            this.panel_Betriebssystem.Controls.Add(this.label_Systempartition);
            this.panel_Betriebssystem.Controls.Add(this.label_Caption8);
            this.panel_Betriebssystem.Controls.Add(this.label_Datenpartition);
            this.panel_Betriebssystem.Controls.Add(this.label_BetriebssystemFestplatte);
            this.panel_Betriebssystem.Controls.Add(this.checkBox_UEFI);
            this.panel_Betriebssystem.Controls.Add(this.checkBox_BeaufsichtigteInstallation);
            this.panel_Betriebssystem.Controls.Add(this.button_Einrichten);
            // 
            // label_BetriebssystemInstallation
            // 
            this.label_BetriebssystemInstallation.AutoSize = true;
            this.label_BetriebssystemInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label_BetriebssystemInstallation.ForeColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.label_BetriebssystemInstallation.Location = new System.Drawing.Point(12, 10);
            this.label_BetriebssystemInstallation.Name = "label_BetriebssystemInstallation";
            this.label_BetriebssystemInstallation.Text = "Betriebssystem-Installation";
            this.label_BetriebssystemInstallation.DoubleClick += new System.EventHandler(this.Label_BetriebssystemInstallation_DoubleClick);
            // 
            // label_CaptionEinstellung
            // 
            this.label_CaptionEinstellung.AutoSize = true;
            this.label_CaptionEinstellung.Location = new System.Drawing.Point(12, 39);
            this.label_CaptionEinstellung.Name = "label_CaptionEinstellung";
            this.label_CaptionEinstellung.Text = "Betriebssystem:";
            // 
            // comboBox_EinstellungName
            // 
            this.comboBox_EinstellungName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EinstellungName.Location = new System.Drawing.Point(150, 36);
            this.comboBox_EinstellungName.Name = "comboBox_EinstellungName";
            this.comboBox_EinstellungName.Size = new System.Drawing.Size(360, 24);
            this.comboBox_EinstellungName.TabIndex = 1;
            this.comboBox_EinstellungName.SelectedIndexChanged += new System.EventHandler(this.ComboBox_EinstellungName_SelectedIndexChanged);
            // 
            // label_Caption0
            // 
            this.label_Caption0.AutoSize = true;
            this.label_Caption0.Location = new System.Drawing.Point(12, 68);
            this.label_Caption0.Name = "label_Caption0";
            this.label_Caption0.Text = "Imageordner:";
            // 
            // label_ImageOrdner
            // 
            this.label_ImageOrdner.Location = new System.Drawing.Point(150, 68);
            this.label_ImageOrdner.Name = "label_ImageOrdner";
            this.label_ImageOrdner.Size = new System.Drawing.Size(360, 20);
            // 
            // label_Caption1
            // 
            this.label_Caption1.AutoSize = true;
            this.label_Caption1.Location = new System.Drawing.Point(12, 92);
            this.label_Caption1.Name = "label_Caption1";
            this.label_Caption1.Text = "Windows:";
            // 
            // label_Windows
            // 
            this.label_Windows.Location = new System.Drawing.Point(150, 92);
            this.label_Windows.Name = "label_Windows";
            this.label_Windows.Size = new System.Drawing.Size(360, 20);
            // 
            // label_Caption2
            // 
            this.label_Caption2.AutoSize = true;
            this.label_Caption2.Location = new System.Drawing.Point(12, 116);
            this.label_Caption2.Name = "label_Caption2";
            this.label_Caption2.Text = "Produktschlüssel:";
            // 
            // textBox_Produktschlüssel
            // 
            this.textBox_Produktschlüssel.Location = new System.Drawing.Point(150, 116);
            this.textBox_Produktschlüssel.Name = "textBox_Produktschlüssel";
            this.textBox_Produktschlüssel.Size = new System.Drawing.Size(360, 20);
            this.textBox_Produktschlüssel.ReadOnly = true;
            this.textBox_Produktschlüssel.TabIndex = 2;
            // 
            // label_Caption3
            // 
            this.label_Caption3.AutoSize = true;
            this.label_Caption3.Location = new System.Drawing.Point(12, 140);
            this.label_Caption3.Name = "label_Caption3";
            this.label_Caption3.Text = "Besitzer:";
            // 
            // label_WinReg_Besitzer
            // 
            this.label_WinReg_Besitzer.Location = new System.Drawing.Point(150, 140);
            this.label_WinReg_Besitzer.Name = "label_WinReg_Besitzer";
            this.label_WinReg_Besitzer.Size = new System.Drawing.Size(360, 20);
            // 
            // label_Caption4
            // 
            this.label_Caption4.AutoSize = true;
            this.label_Caption4.Location = new System.Drawing.Point(12, 164);
            this.label_Caption4.Name = "label_Caption4";
            this.label_Caption4.Text = "Organisation:";
            // 
            // label_WinReg_Organisation
            // 
            this.label_WinReg_Organisation.Location = new System.Drawing.Point(150, 164);
            this.label_WinReg_Organisation.Name = "label_WinReg_Organisation";
            this.label_WinReg_Organisation.Size = new System.Drawing.Size(360, 20);
            // 
            // label_Caption5
            // 
            this.label_Caption5.AutoSize = true;
            this.label_Caption5.Location = new System.Drawing.Point(12, 188);
            this.label_Caption5.Name = "label_Caption5";
            this.label_Caption5.Text = "Computername:";
            // 
            // label_Computername
            // 
            this.label_Computername.Location = new System.Drawing.Point(150, 188);
            this.label_Computername.Name = "label_Computername";
            this.label_Computername.Size = new System.Drawing.Size(360, 20);
            // 
            // label_Caption6
            // 
            this.label_Caption6.AutoSize = true;
            this.label_Caption6.Location = new System.Drawing.Point(12, 212);
            this.label_Caption6.Name = "label_Caption6";
            this.label_Caption6.Text = "Gruppe:";
            // 
            // label_Gruppe
            // 
            this.label_Gruppe.Location = new System.Drawing.Point(150, 212);
            this.label_Gruppe.Name = "label_Gruppe";
            this.label_Gruppe.Size = new System.Drawing.Size(360, 20);
            // 
            // label_BetriebssystemFestplatte
            // 
            this.label_BetriebssystemFestplatte.AutoSize = true;
            this.label_BetriebssystemFestplatte.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label_BetriebssystemFestplatte.ForeColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.label_BetriebssystemFestplatte.Location = new System.Drawing.Point(12, 240);
            this.label_BetriebssystemFestplatte.Name = "label_BetriebssystemFestplatte";
            this.label_BetriebssystemFestplatte.Text = "Festplatte";
            this.label_BetriebssystemFestplatte.DoubleClick += new System.EventHandler(this.Label_BetriebssystemFestplatte_DoubleClick);
            // 
            // label_Caption7
            // 
            this.label_Caption7.AutoSize = true;
            this.label_Caption7.Location = new System.Drawing.Point(12, 266);
            this.label_Caption7.Name = "label_Caption7";
            this.label_Caption7.Text = "Systempartition:";
            // 
            // label_Systempartition
            // 
            this.label_Systempartition.Location = new System.Drawing.Point(150, 266);
            this.label_Systempartition.Name = "label_Systempartition";
            this.label_Systempartition.Size = new System.Drawing.Size(360, 20);
            // 
            // label_Caption8
            // 
            this.label_Caption8.AutoSize = true;
            this.label_Caption8.Location = new System.Drawing.Point(12, 290);
            this.label_Caption8.Name = "label_Caption8";
            this.label_Caption8.Text = "Datenpartition:";
            // 
            // label_Datenpartition
            // 
            this.label_Datenpartition.Location = new System.Drawing.Point(150, 290);
            this.label_Datenpartition.Name = "label_Datenpartition";
            this.label_Datenpartition.Size = new System.Drawing.Size(360, 20);
            // 
            // checkBox_UEFI
            // 
            this.checkBox_UEFI.AutoSize = true;
            this.checkBox_UEFI.Location = new System.Drawing.Point(540, 38);
            this.checkBox_UEFI.Name = "checkBox_UEFI";
            this.checkBox_UEFI.TabIndex = 10;
            this.checkBox_UEFI.Text = "UEFI";
            this.checkBox_UEFI.CheckedChanged += new System.EventHandler(this.CheckBox_UEFI_CheckedChanged);
            // 
            // checkBox_BeaufsichtigteInstallation
            // 
            this.checkBox_BeaufsichtigteInstallation.AutoSize = true;
            this.checkBox_BeaufsichtigteInstallation.Location = new System.Drawing.Point(540, 66);
            this.checkBox_BeaufsichtigteInstallation.Name = "checkBox_BeaufsichtigteInstallation";
            this.checkBox_BeaufsichtigteInstallation.TabIndex = 11;
            this.checkBox_BeaufsichtigteInstallation.Text = "Beaufsichtigte Installation";
            this.checkBox_BeaufsichtigteInstallation.CheckedChanged += new System.EventHandler(this.CheckBox_BeaufsichtigteInstallation_CheckedChanged);
            // 
            // button_Einrichten
            // 
            this.button_Einrichten.BackColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Einrichten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Einrichten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Einrichten.ForeColor = System.Drawing.Color.White;
            this.button_Einrichten.Location = new System.Drawing.Point(540, 100);
            this.button_Einrichten.Name = "button_Einrichten";
            this.button_Einrichten.Size = new System.Drawing.Size(166, 38);
            this.button_Einrichten.TabIndex = 12;
            this.button_Einrichten.Text = "Einrichten";
            this.button_Einrichten.UseVisualStyleBackColor = false;
            this.button_Einrichten.Click += new System.EventHandler(this.Button_Einrichten_Click);
            // 
            // dataGridView_Computer
            // 
            this.dataGridView_Computer.AllowUserToAddRows = false;
            this.dataGridView_Computer.AllowUserToDeleteRows = false;
            this.dataGridView_Computer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Computer.Name = "dataGridView_Computer";
            this.dataGridView_Computer.ReadOnly = true;
            this.dataGridView_Computer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Computer.TabIndex = 0;
            this.dataGridView_Computer.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_Computer_CellDoubleClick);
            this.dataGridView_Computer.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_Computer_CellMouseClick);
            this.dataGridView_Computer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGridView_Computer_MouseClick);
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Controls.Add(this.button_Speichern);
            this.panel_Buttons.Controls.Add(this.button_Verwerfen);
            this.panel_Buttons.Controls.Add(this.button_Aktualisieren);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(876, 50);
            this.panel_Buttons.TabIndex = 1;
            // 
            // button_Speichern
            // 
            this.button_Speichern.BackColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Speichern.Enabled = false;
            this.button_Speichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Speichern.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Speichern.ForeColor = System.Drawing.Color.White;
            this.button_Speichern.Location = new System.Drawing.Point(12, 6);
            this.button_Speichern.Name = "button_Speichern";
            this.button_Speichern.Size = new System.Drawing.Size(166, 38);
            this.button_Speichern.TabIndex = 0;
            this.button_Speichern.Text = "Speichern";
            this.button_Speichern.UseVisualStyleBackColor = false;
            this.button_Speichern.Click += new System.EventHandler(this.Button_Speichern_Click);
            // 
            // button_Verwerfen
            // 
            this.button_Verwerfen.BackColor = System.Drawing.Color.LightGray;
            this.button_Verwerfen.Enabled = false;
            this.button_Verwerfen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Verwerfen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Verwerfen.ForeColor = System.Drawing.Color.Black;
            this.button_Verwerfen.Location = new System.Drawing.Point(190, 6);
            this.button_Verwerfen.Name = "button_Verwerfen";
            this.button_Verwerfen.Size = new System.Drawing.Size(166, 38);
            this.button_Verwerfen.TabIndex = 1;
            this.button_Verwerfen.Text = "Verwerfen";
            this.button_Verwerfen.UseVisualStyleBackColor = false;
            this.button_Verwerfen.Click += new System.EventHandler(this.Button_Verwerfen_Click);
            // 
            // button_Aktualisieren
            // 
            this.button_Aktualisieren.BackColor = System.Drawing.Color.LightGray;
            this.button_Aktualisieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Aktualisieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Aktualisieren.ForeColor = System.Drawing.Color.Black;
            this.button_Aktualisieren.Location = new System.Drawing.Point(368, 6);
            this.button_Aktualisieren.Name = "button_Aktualisieren";
            this.button_Aktualisieren.Size = new System.Drawing.Size(166, 38);
            this.button_Aktualisieren.TabIndex = 2;
            this.button_Aktualisieren.Text = "Aktualisieren";
            this.button_Aktualisieren.UseVisualStyleBackColor = false;
            this.button_Aktualisieren.Click += new System.EventHandler(this.Button_Aktualisieren_Click);
            // 
            // contextMenu_Computer
            // 
            this.contextMenu_Computer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenu_Computer_DsNeu,
            this.contextMenu_Computer_DsBearbeiten,
            this.contextMenu_Computer_Zurücksetzen,
            this.contextMenu_Computer_LogdateiAnzeigen,
            this.contextMenu_Computer_Separator1,
            this.contextMenu_Computer_GruppeÖffnen,
            this.contextMenu_Computer_GruppenSchließen});
            this.contextMenu_Computer.Name = "contextMenu_Computer";
            // 
            // contextMenu_Computer_DsNeu
            // 
            this.contextMenu_Computer_DsNeu.Name = "contextMenu_Computer_DsNeu";
            this.contextMenu_Computer_DsNeu.Text = "Neuer Computer";
            this.contextMenu_Computer_DsNeu.Click += new System.EventHandler(this.ContextMenu_Computer_DsNeu_Click);
            // 
            // contextMenu_Computer_DsBearbeiten
            // 
            this.contextMenu_Computer_DsBearbeiten.Name = "contextMenu_Computer_DsBearbeiten";
            this.contextMenu_Computer_DsBearbeiten.Text = "Bearbeiten";
            this.contextMenu_Computer_DsBearbeiten.Click += new System.EventHandler(this.ContextMenu_Computer_DsBearbeiten_Click);
            // 
            // contextMenu_Computer_Zurücksetzen
            // 
            this.contextMenu_Computer_Zurücksetzen.Name = "contextMenu_Computer_Zurücksetzen";
            this.contextMenu_Computer_Zurücksetzen.Text = "Zurücksetzen";
            this.contextMenu_Computer_Zurücksetzen.Click += new System.EventHandler(this.ContextMenu_Computer_Zurücksetzen_Click);
            // 
            // contextMenu_Computer_LogdateiAnzeigen
            // 
            this.contextMenu_Computer_LogdateiAnzeigen.Name = "contextMenu_Computer_LogdateiAnzeigen";
            this.contextMenu_Computer_LogdateiAnzeigen.Text = "Logdatei anzeigen";
            this.contextMenu_Computer_LogdateiAnzeigen.Click += new System.EventHandler(this.ContextMenu_Computer_LogdateiAnzeigen_Click);
            // 
            // contextMenu_Computer_GruppeÖffnen
            // 
            this.contextMenu_Computer_GruppeÖffnen.Name = "contextMenu_Computer_GruppeÖffnen";
            this.contextMenu_Computer_GruppeÖffnen.Text = "Alle Gruppen öffnen";
            this.contextMenu_Computer_GruppeÖffnen.Click += new System.EventHandler(this.ContextMenu_Computer_GruppeÖffnen_Click);
            // 
            // contextMenu_Computer_GruppenSchließen
            // 
            this.contextMenu_Computer_GruppenSchließen.Name = "contextMenu_Computer_GruppenSchließen";
            this.contextMenu_Computer_GruppenSchließen.Text = "Alle Gruppen schließen";
            this.contextMenu_Computer_GruppenSchließen.Click += new System.EventHandler(this.ContextMenu_Computer_GruppenSchließen_Click);
            // 
            // contextMenu_Computer_Separator1
            // 
            this.contextMenu_Computer_Separator1.Name = "contextMenu_Computer_Separator1";
            // 
            // timer_Refresh
            // 
            this.timer_Refresh.Interval = 60000;
            // 
            // UserControl_Work
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_Main);
            this.Name = "UserControl_Work";
            this.Size = new System.Drawing.Size(1200, 700);
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).EndInit();
            this.splitContainer_Main.ResumeLayout(false);
            this.splitContainer_Computer.Panel1.ResumeLayout(false);
            this.splitContainer_Computer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Computer)).EndInit();
            this.splitContainer_Computer.ResumeLayout(false);
            this.panel_Betriebssystem.ResumeLayout(false);
            this.panel_Betriebssystem.PerformLayout();
            this.panel_Buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Computer)).EndInit();
            this.contextMenu_Computer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.SplitContainer splitContainer_Computer;
        private ExtendedTreeView.ExtendedTreeViewControl treeView_Auswahl;
        private System.Windows.Forms.Panel panel_Betriebssystem;
        private IST_Library.IST_Label10_BlackWhite label_BetriebssystemInstallation;
        private IST_Library.IST_Label10_BlackWhite label_BetriebssystemFestplatte;
        private IST_Library.IST_ComboBox comboBox_EinstellungName;
        private IST_Library.IST_Label9_BlackWhite label_ImageOrdner;
        private IST_Library.IST_Label9_BlackWhite label_Windows;
        private IST_Library.IST_TextBox textBox_Produktschlüssel;
        private IST_Library.IST_Label9_BlackWhite label_WinReg_Besitzer;
        private IST_Library.IST_Label9_BlackWhite label_WinReg_Organisation;
        private IST_Library.IST_Label9_BlackWhite label_Computername;
        private IST_Library.IST_Label9_BlackWhite label_Gruppe;
        private IST_Library.IST_Label9_BlackWhite label_Systempartition;
        private IST_Library.IST_Label9_BlackWhite label_Datenpartition;
        private IST_Library.IST_CheckBox checkBox_UEFI;
        private IST_Library.IST_CheckBox checkBox_BeaufsichtigteInstallation;
        private IST_Library.IST_Button1_Small button_Einrichten;
        private System.Windows.Forms.Panel panel_Buttons;
        private IST_Library.IST_Button1_Small button_Speichern;
        private IST_Library.IST_Button2_Small button_Verwerfen;
        private IST_Library.IST_Button2_Small button_Aktualisieren;
        private IST_Library.IST_DataGridView dataGridView_Computer;
        private System.Windows.Forms.ContextMenuStrip contextMenu_Computer;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_Computer_DsNeu;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_Computer_DsBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_Computer_Zurücksetzen;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_Computer_LogdateiAnzeigen;
        private System.Windows.Forms.ToolStripSeparator contextMenu_Computer_Separator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_Computer_GruppeÖffnen;
        private System.Windows.Forms.ToolStripMenuItem contextMenu_Computer_GruppenSchließen;
        private System.Windows.Forms.Timer timer_Refresh;
        private IST_Library.IST_Label9_BlackWhite label_CaptionEinstellung;
        private IST_Library.IST_Label9_BlackWhite label_Caption0;
        private IST_Library.IST_Label9_BlackWhite label_Caption1;
        private IST_Library.IST_Label9_BlackWhite label_Caption2;
        private IST_Library.IST_Label9_BlackWhite label_Caption3;
        private IST_Library.IST_Label9_BlackWhite label_Caption4;
        private IST_Library.IST_Label9_BlackWhite label_Caption5;
        private IST_Library.IST_Label9_BlackWhite label_Caption6;
        private IST_Library.IST_Label9_BlackWhite label_Caption7;
        private IST_Library.IST_Label9_BlackWhite label_Caption8;
    }
}
