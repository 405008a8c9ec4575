namespace TORVETO
{
    partial class Form_Main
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_Datei = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DateiÖffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DateiZuletztGeöffnet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_Datei = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_DateiBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Extras = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Einrichter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Betriebssysteme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ComputerImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_Extras = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Einstellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_StatusTop = new System.Windows.Forms.Panel();
            this.label_StatusTop = new IST_Library.IST_Label10_BlackWhite();
            this.label_StatusFoot = new IST_Library.IST_Label9_BlackWhite();
            this.userControl_Work = new TORVETO.UserControl_Work();
            this.menuStrip_Main.SuspendLayout();
            this.panel_StatusTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Datei,
            this.toolStripMenuItem_Extras});
            this.menuStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_Main.Name = "menuStrip_Main";
            this.menuStrip_Main.Size = new System.Drawing.Size(1200, 24);
            this.menuStrip_Main.TabIndex = 0;
            // 
            // toolStripMenuItem_Datei
            // 
            this.toolStripMenuItem_Datei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_DateiÖffnen,
            this.toolStripMenuItem_DateiZuletztGeöffnet,
            this.toolStripSeparator_Datei,
            this.toolStripMenuItem_DateiBeenden});
            this.toolStripMenuItem_Datei.Name = "toolStripMenuItem_Datei";
            this.toolStripMenuItem_Datei.Text = "&Datei";
            // 
            // toolStripMenuItem_DateiÖffnen
            // 
            this.toolStripMenuItem_DateiÖffnen.Name = "toolStripMenuItem_DateiÖffnen";
            this.toolStripMenuItem_DateiÖffnen.Text = "Datenbank ö&ffnen ...";
            this.toolStripMenuItem_DateiÖffnen.Click += new System.EventHandler(this.ToolStripMenuItem_DateiÖffnen_Click);
            // 
            // toolStripMenuItem_DateiZuletztGeöffnet
            // 
            this.toolStripMenuItem_DateiZuletztGeöffnet.Name = "toolStripMenuItem_DateiZuletztGeöffnet";
            this.toolStripMenuItem_DateiZuletztGeöffnet.Text = "&Zuletzt geöffnet";
            this.toolStripMenuItem_DateiZuletztGeöffnet.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolStripMenuItem_DateiZuletztGeöffnet_DropDownItemClicked);
            // 
            // toolStripSeparator_Datei
            // 
            this.toolStripSeparator_Datei.Name = "toolStripSeparator_Datei";
            // 
            // toolStripMenuItem_DateiBeenden
            // 
            this.toolStripMenuItem_DateiBeenden.Name = "toolStripMenuItem_DateiBeenden";
            this.toolStripMenuItem_DateiBeenden.Text = "&Beenden";
            this.toolStripMenuItem_DateiBeenden.Click += new System.EventHandler(this.ToolStripMenuItem_DateiBeenden_Click);
            // 
            // toolStripMenuItem_Extras
            // 
            this.toolStripMenuItem_Extras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Einrichter,
            this.toolStripMenuItem_Betriebssysteme,
            this.toolStripMenuItem_ComputerImport,
            this.toolStripSeparator_Extras,
            this.toolStripMenuItem_Einstellungen});
            this.toolStripMenuItem_Extras.Name = "toolStripMenuItem_Extras";
            this.toolStripMenuItem_Extras.Text = "&Extras";
            // 
            // toolStripMenuItem_Einrichter
            // 
            this.toolStripMenuItem_Einrichter.Name = "toolStripMenuItem_Einrichter";
            this.toolStripMenuItem_Einrichter.Text = "Ei&nrichter ...";
            this.toolStripMenuItem_Einrichter.Click += new System.EventHandler(this.ToolStripMenuItem_Einrichter_Click);
            // 
            // toolStripMenuItem_Betriebssysteme
            // 
            this.toolStripMenuItem_Betriebssysteme.Name = "toolStripMenuItem_Betriebssysteme";
            this.toolStripMenuItem_Betriebssysteme.Text = "&Betriebssysteme ...";
            this.toolStripMenuItem_Betriebssysteme.Click += new System.EventHandler(this.ToolStripMenuItem_Betriebssysteme_Click);
            // 
            // toolStripMenuItem_ComputerImport
            // 
            this.toolStripMenuItem_ComputerImport.Name = "toolStripMenuItem_ComputerImport";
            this.toolStripMenuItem_ComputerImport.Text = "Computer &importieren (CSV) ...";
            this.toolStripMenuItem_ComputerImport.Click += new System.EventHandler(this.ToolStripMenuItem_ComputerImport_Click);
            // 
            // toolStripSeparator_Extras
            // 
            this.toolStripSeparator_Extras.Name = "toolStripSeparator_Extras";
            // 
            // toolStripMenuItem_Einstellungen
            // 
            this.toolStripMenuItem_Einstellungen.Name = "toolStripMenuItem_Einstellungen";
            this.toolStripMenuItem_Einstellungen.Text = "Ein&stellungen ...";
            this.toolStripMenuItem_Einstellungen.Click += new System.EventHandler(this.ToolStripMenuItem_Einstellungen_Click);
            // 
            // panel_StatusTop
            // 
            this.panel_StatusTop.Controls.Add(this.label_StatusTop);
            this.panel_StatusTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_StatusTop.Name = "panel_StatusTop";
            this.panel_StatusTop.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.panel_StatusTop.Size = new System.Drawing.Size(1200, 30);
            this.panel_StatusTop.TabIndex = 1;
            // 
            // label_StatusTop
            // 
            this.label_StatusTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_StatusTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label_StatusTop.ForeColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.label_StatusTop.Name = "label_StatusTop";
            this.label_StatusTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StatusFoot
            // 
            this.label_StatusFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_StatusFoot.Name = "label_StatusFoot";
            this.label_StatusFoot.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label_StatusFoot.Size = new System.Drawing.Size(1200, 24);
            this.label_StatusFoot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userControl_Work
            // 
            this.userControl_Work.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControl_Work.Name = "userControl_Work";
            this.userControl_Work.TabIndex = 2;
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.userControl_Work);
            this.Controls.Add(this.label_StatusFoot);
            this.Controls.Add(this.panel_StatusTop);
            this.Controls.Add(this.menuStrip_Main);
            this.MainMenuStrip = this.menuStrip_Main;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TORVETO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.menuStrip_Main.ResumeLayout(false);
            this.menuStrip_Main.PerformLayout();
            this.panel_StatusTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Datei;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DateiÖffnen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DateiZuletztGeöffnet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Datei;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DateiBeenden;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Extras;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Einrichter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Betriebssysteme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ComputerImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Extras;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Einstellungen;
        private System.Windows.Forms.Panel panel_StatusTop;
        private IST_Library.IST_Label10_BlackWhite label_StatusTop;
        private IST_Library.IST_Label9_BlackWhite label_StatusFoot;
        private TORVETO.UserControl_Work userControl_Work;
    }
}
