using System.Drawing;
using System.Windows.Forms;

namespace TORVETO
{
    partial class Form_TORVETO_Computer
    {
        private System.ComponentModel.IContainer components = null;

        private IST_Library.IST_TextBox textBox_Name;
        private IST_Library.IST_TextBox textBox_Beschreibung;
        private IST_Library.IST_ComboBox comboBox_Gruppe;
        private IST_Library.IST_ComboBox comboBox_MAC;
        private IST_Library.IST_ComboBox comboBox_WinKey;
        private IST_Library.IST_TextBox textBox_Organisation;
        private IST_Library.IST_TextBox textBox_Besitzer;
        private IST_Library.IST_ComboBox comboBox_Lizenz;
        private IST_Library.IST_ComboBox comboBox_Master;
        private IST_Library.IST_TextBox textBox_MasterPort;
        private IST_Library.IST_TextBox textBox_PcwPwd;
        private IST_Library.IST_TextBox textBox_StandardBenutzerName;
        private IST_Library.IST_TextBox textBox_StandardBenutzerKennwort;
        private IST_Library.IST_CheckBox checkBox_KennwortSichtbar;
        private Panel panel_DKI;
        private IST_Library.IST_TextBox textBox_DkiBenutzerName;
        private IST_Library.IST_TextBox textBox_DKIBenutzerKennwort;
        private IST_Library.IST_TextBox textBox_ShareName;
        private IST_Library.IST_TextBox textBox_ShareUser;
        private IST_Library.IST_TextBox textBox_SharePassword;
        private IST_Library.IST_Button2_Small button_Vorgabe;
        private IST_Library.IST_Button2_Small button_Abbrechen;
        private IST_Library.IST_Button1_Small button_Speichern;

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
        /// Labels on the left at x 15, inputs at x 175; the DKI panel (logon and share of the DKI
        /// user) lies below the visible part: the code class hides it and cuts the height to
        /// Resource_IST.Form_TORVETO_Computer_Height, and the buttons follow the bottom edge.
        /// </summary>
        private void InitializeComponent()
        {
            textBox_Name = new IST_Library.IST_TextBox();
            textBox_Beschreibung = new IST_Library.IST_TextBox();
            comboBox_Gruppe = new IST_Library.IST_ComboBox();
            comboBox_MAC = new IST_Library.IST_ComboBox();
            comboBox_WinKey = new IST_Library.IST_ComboBox();
            textBox_Organisation = new IST_Library.IST_TextBox();
            textBox_Besitzer = new IST_Library.IST_TextBox();
            comboBox_Lizenz = new IST_Library.IST_ComboBox();
            comboBox_Master = new IST_Library.IST_ComboBox();
            textBox_MasterPort = new IST_Library.IST_TextBox();
            textBox_PcwPwd = new IST_Library.IST_TextBox();
            textBox_StandardBenutzerName = new IST_Library.IST_TextBox();
            textBox_StandardBenutzerKennwort = new IST_Library.IST_TextBox();
            checkBox_KennwortSichtbar = new IST_Library.IST_CheckBox();
            panel_DKI = new Panel();
            textBox_DkiBenutzerName = new IST_Library.IST_TextBox();
            textBox_DKIBenutzerKennwort = new IST_Library.IST_TextBox();
            textBox_ShareName = new IST_Library.IST_TextBox();
            textBox_ShareUser = new IST_Library.IST_TextBox();
            textBox_SharePassword = new IST_Library.IST_TextBox();
            button_Vorgabe = new IST_Library.IST_Button2_Small();
            button_Abbrechen = new IST_Library.IST_Button2_Small();
            button_Speichern = new IST_Library.IST_Button1_Small();
            panel_Title.SuspendLayout();
            panel_DKI.SuspendLayout();
            SuspendLayout();
            // 
            // panel_Title
            // 
            panel_Title.Size = new Size(520, 35);
            // 
            // inputs
            // 
            textBox_Name.Location = new Point(175, 50);
            textBox_Name.Size = new Size(320, 20);
            textBox_Name.TextChanged += Change_Value;
            textBox_Name.KeyPress += TextBox_Name_KeyPress;
            textBox_Beschreibung.Location = new Point(175, 80);
            textBox_Beschreibung.Size = new Size(320, 20);
            textBox_Beschreibung.TextChanged += Change_Value;
            comboBox_Gruppe.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Gruppe.Location = new Point(175, 110);
            comboBox_Gruppe.Size = new Size(320, 21);
            comboBox_Gruppe.SelectedIndexChanged += Change_Value;
            comboBox_MAC.Location = new Point(175, 140);
            comboBox_MAC.MaxLength = 17;
            comboBox_MAC.Size = new Size(320, 21);
            comboBox_MAC.TextChanged += Change_Value;
            comboBox_MAC.KeyPress += ComboBox_MAC_KeyPress;
            comboBox_WinKey.Location = new Point(175, 180);
            comboBox_WinKey.Size = new Size(320, 21);
            comboBox_WinKey.TextChanged += Change_Value;
            comboBox_WinKey.SelectedIndexChanged += ComboBox_WinKey_SelectedIndexChanged;
            comboBox_WinKey.KeyPress += ComboBox_WinKey_KeyPress;
            textBox_Organisation.Location = new Point(175, 210);
            textBox_Organisation.Size = new Size(320, 20);
            textBox_Organisation.TextChanged += Change_Value;
            textBox_Besitzer.Location = new Point(175, 240);
            textBox_Besitzer.Size = new Size(320, 20);
            textBox_Besitzer.TextChanged += Change_Value;
            comboBox_Lizenz.Location = new Point(175, 280);
            comboBox_Lizenz.Size = new Size(320, 21);
            comboBox_Lizenz.TextChanged += Change_Value;
            comboBox_Lizenz.KeyPress += ComboBox_Lizenz_KeyPress;
            comboBox_Master.Location = new Point(175, 310);
            comboBox_Master.Size = new Size(320, 21);
            comboBox_Master.TextChanged += Change_Value;
            comboBox_Master.SelectedIndexChanged += ComboBox_Master_SelectedIndexChanged;
            textBox_MasterPort.Location = new Point(175, 340);
            textBox_MasterPort.ReadOnly = true;
            textBox_MasterPort.Size = new Size(100, 20);
            textBox_PcwPwd.Location = new Point(175, 380);
            textBox_PcwPwd.Size = new Size(320, 20);
            textBox_PcwPwd.UseSystemPasswordChar = true;
            textBox_PcwPwd.TextChanged += Change_Value;
            textBox_StandardBenutzerName.Location = new Point(175, 410);
            textBox_StandardBenutzerName.Size = new Size(320, 20);
            textBox_StandardBenutzerName.TextChanged += Change_Value;
            textBox_StandardBenutzerKennwort.Location = new Point(175, 440);
            textBox_StandardBenutzerKennwort.Size = new Size(320, 20);
            textBox_StandardBenutzerKennwort.UseSystemPasswordChar = true;
            textBox_StandardBenutzerKennwort.TextChanged += Change_Value;
            checkBox_KennwortSichtbar.AutoSize = true;
            checkBox_KennwortSichtbar.Location = new Point(175, 470);
            checkBox_KennwortSichtbar.Text = "Kennwörter anzeigen";
            checkBox_KennwortSichtbar.CheckedChanged += CheckBox_KennwortSichtbar_CheckedChanged;
            // 
            // panel_DKI
            // 
            textBox_DkiBenutzerName.Location = new Point(175, 5);
            textBox_DkiBenutzerName.Size = new Size(320, 20);
            textBox_DkiBenutzerName.TextChanged += Change_Value;
            textBox_DKIBenutzerKennwort.Location = new Point(175, 35);
            textBox_DKIBenutzerKennwort.Size = new Size(320, 20);
            textBox_DKIBenutzerKennwort.UseSystemPasswordChar = true;
            textBox_DKIBenutzerKennwort.TextChanged += Change_Value;
            textBox_ShareName.Location = new Point(175, 65);
            textBox_ShareName.Size = new Size(320, 20);
            textBox_ShareName.TextChanged += Change_Value;
            textBox_ShareUser.Location = new Point(175, 95);
            textBox_ShareUser.Size = new Size(320, 20);
            textBox_ShareUser.TextChanged += Change_Value;
            textBox_SharePassword.Location = new Point(175, 125);
            textBox_SharePassword.Size = new Size(320, 20);
            textBox_SharePassword.UseSystemPasswordChar = true;
            textBox_SharePassword.TextChanged += Change_Value;
            panel_DKI.Location = new Point(0, 540);
            panel_DKI.Size = new Size(520, 155);
            panel_DKI.Controls.Add(Label(15, 8, "DKI-Benutzer"));
            panel_DKI.Controls.Add(textBox_DkiBenutzerName);
            panel_DKI.Controls.Add(Label(15, 38, "DKI-Kennwort"));
            panel_DKI.Controls.Add(textBox_DKIBenutzerKennwort);
            panel_DKI.Controls.Add(Label(15, 68, "Freigabe"));
            panel_DKI.Controls.Add(textBox_ShareName);
            panel_DKI.Controls.Add(Label(15, 98, "Freigabe Benutzer"));
            panel_DKI.Controls.Add(textBox_ShareUser);
            panel_DKI.Controls.Add(Label(15, 128, "Freigabe Kennwort"));
            panel_DKI.Controls.Add(textBox_SharePassword);
            // 
            // buttons
            // 
            button_Vorgabe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button_Vorgabe.BackColor = Color.LightGray;
            button_Vorgabe.FlatAppearance.BorderSize = 0;
            button_Vorgabe.FlatStyle = FlatStyle.Flat;
            button_Vorgabe.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Vorgabe.Location = new Point(15, 715);
            button_Vorgabe.Size = new Size(130, 38);
            button_Vorgabe.Text = "Vorgabe";
            button_Vorgabe.UseVisualStyleBackColor = false;
            button_Vorgabe.Click += Button_Vorgabe_Click;
            button_Speichern.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Speichern.BackColor = Color.FromArgb(73, 123, 153);
            button_Speichern.FlatAppearance.BorderSize = 0;
            button_Speichern.FlatStyle = FlatStyle.Flat;
            button_Speichern.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Speichern.ForeColor = Color.White;
            button_Speichern.Location = new Point(225, 715);
            button_Speichern.Size = new Size(130, 38);
            button_Speichern.Text = "Speichern";
            button_Speichern.UseVisualStyleBackColor = false;
            button_Speichern.Click += Button_Speichern_Click;
            button_Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Abbrechen.BackColor = Color.LightGray;
            button_Abbrechen.FlatAppearance.BorderSize = 0;
            button_Abbrechen.FlatStyle = FlatStyle.Flat;
            button_Abbrechen.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Abbrechen.Location = new Point(365, 715);
            button_Abbrechen.Size = new Size(130, 38);
            button_Abbrechen.Text = "Abbrechen";
            button_Abbrechen.UseVisualStyleBackColor = false;
            button_Abbrechen.Click += Button_Abbrechen_Click;
            // 
            // Form_TORVETO_Computer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(520, 770);
            Controls.Add(Label(15, 53, "Computername"));
            Controls.Add(textBox_Name);
            Controls.Add(Label(15, 83, "Beschreibung"));
            Controls.Add(textBox_Beschreibung);
            Controls.Add(Label(15, 113, "Gruppe"));
            Controls.Add(comboBox_Gruppe);
            Controls.Add(Label(15, 143, "MAC-Adresse"));
            Controls.Add(comboBox_MAC);
            Controls.Add(Label(15, 183, "Windows Produktschlüssel"));
            Controls.Add(comboBox_WinKey);
            Controls.Add(Label(15, 213, "Organisation"));
            Controls.Add(textBox_Organisation);
            Controls.Add(Label(15, 243, "Besitzer"));
            Controls.Add(textBox_Besitzer);
            Controls.Add(Label(15, 283, "HDGUARD-Lizenz"));
            Controls.Add(comboBox_Lizenz);
            Controls.Add(Label(15, 313, "HDGUARD-Master"));
            Controls.Add(comboBox_Master);
            Controls.Add(Label(15, 343, "Master-Port"));
            Controls.Add(textBox_MasterPort);
            Controls.Add(Label(15, 383, "PCW-Kennwort"));
            Controls.Add(textBox_PcwPwd);
            Controls.Add(Label(15, 413, "Standardbenutzer"));
            Controls.Add(textBox_StandardBenutzerName);
            Controls.Add(Label(15, 443, "Standardbenutzer Kennwort"));
            Controls.Add(textBox_StandardBenutzerKennwort);
            Controls.Add(checkBox_KennwortSichtbar);
            Controls.Add(panel_DKI);
            Controls.Add(button_Speichern);
            Controls.Add(button_Abbrechen);
            Controls.Add(button_Vorgabe);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_TORVETO_Computer";
            FormClosing += Form_DS_ComputerTORVETO_FormClosing;
            panel_DKI.ResumeLayout(false);
            panel_DKI.PerformLayout();
            panel_Title.ResumeLayout(false);
            panel_Title.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private static IST_Library.IST_Label9_BlackWhite Label(int x, int y, string text)
        {
            return new IST_Library.IST_Label9_BlackWhite { AutoSize = true, Location = new Point(x, y), Text = text };
        }

        #endregion
    }
}
