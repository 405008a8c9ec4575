/*
 * Shows a settings window with four checkboxes (load last database automatically, check for update
 * files, start at this position, start with this size and layout) and Save and End buttons. The
 * constructor builds the controls, sets the title and places the window next to the main form. It
 * then passes itself to a Form_TORVETO_Einstellung_Code object and calls Init(true). Every control
 * event only forwards to that object, and the public properties let it, or any other holder of the
 * form, reach the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORVETO
{
    /// <summary>
    /// Form for system settings configuration with checkboxes
    /// </summary>
    public class Form_TORVETO_Einstellung : IST_Library.IST_Form_LowFix_WithBorder
    {
        /// <summary>
        /// Code-behind instance
        /// </summary>
        private Form_TORVETO_Einstellung_Code _code;

        /// <summary>
        /// InitializeComponent creates these controls and wires their events. Each checkbox's
        /// CheckedChanged goes to Button_Change, and each button's Click goes to its own handler.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_EinstellungProgramm_Position;
        private IST_Library.IST_CheckBox checkBox_EinstellungProgramm_Groesse;
        private IST_Library.IST_CheckBox checkBox_EinstellungProgramm_LetzteDatenbank;
        private IST_Library.IST_Button2_Small button_Ende;
        private IST_Library.IST_Button1_Small button_Speichern;
        private IST_Library.IST_CheckBox checkBox_EinstellungProgramm_Update;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public Form_TORVETO_Einstellung()
        {
            // InitializeComponent must run first: the Width read below and the controls handed to
            // the code-behind exist only after it.
            InitializeComponent();

            // Texte setzen und Position des Forms bestimmen
            base.IST_Label_Title.Text = RESOURCE.Resource_Main.String09_Einstellungen;
            Text = RESOURCE.Resource_Main.String09_Einstellungen;
            // The main form's location and width, a vertical offset converted from a resource
            // value, and this form's designer width go into the shared start-position helper.
            Location = DKI_Library.DKI_Form.Get_StartPosition(ti.form_Main.Location,
                                                              ti.form_Main.Width,
                                                              Convert.ToInt32(DKI_Library.RESOURCE.Resource_Forms.SubMenuStart_DeltaY),
                                                              Width,
                                                              0);
            // Without Manual, Windows Forms applies its own start placement when the form is shown
            // and ignores the Location set above.
            this.StartPosition = FormStartPosition.Manual;

            base.BorderView = 2;

            // Code-Behind-Klasse initialisieren
            _code = new Form_TORVETO_Einstellung_Code(this);
            // _code is assigned before Init runs, so a CheckedChanged raised during Init reaches a
            // non-null _code in Button_Change.
            _code.Init(true);

            // Setze das Icon für dieses Fenster
            ti.Set_Icon(this);
        }
        
        /// <summary>
        /// Event propagieren zu Code.
        /// </summary>
        private void Button_Speichern_Click(System.Object sender, System.EventArgs e)
        {
            // The form does no saving itself; all save logic lives in the code-behind.
            _code.Button_Speichern_Click();
        }

        /// <summary>
        /// Event propagieren zu Code.
        /// Einstellungsseite wird abgebrochen
        /// </summary>
        private void Button_Ende_Click(System.Object sender, System.EventArgs e)
        {
            // Cancelling is handled entirely by the code-behind, including whether and how the
            // window closes.
            _code.Button_Ende_Click();
        }

        /// <summary>
        /// Callback zu Code.
        /// </summary>
        private void Button_Change(System.Object sender, System.EventArgs e)
        {
            // All four checkboxes share this handler, and sender is not forwarded. The code-behind
            // therefore cannot tell which box changed and must read their states through the
            // properties.
            _code.Button_Change();
        }

        /// <summary>
        /// CheckBox for last database loading
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_EinstellungProgramm_LetzteDatenbank
        {
            get
            {
                return checkBox_EinstellungProgramm_LetzteDatenbank;
            }
            // The setter only replaces the field. The new control is not added to Controls and
            // gets no CheckedChanged handler, and the same holds for the other setters.
            set
            {
                checkBox_EinstellungProgramm_LetzteDatenbank = value;
            }
        }
        
        /// <summary>
        /// CheckBox for update checking
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_EinstellungProgramm_Update
        {
            get
            {
                return checkBox_EinstellungProgramm_Update;
            }
            set
            {
                checkBox_EinstellungProgramm_Update = value;
            }
        }
        
        /// <summary>
        /// Save button
        /// </summary>
        public IST_Library.IST_Button1_Small Button_Speichern
        {
            get
            {
                return button_Speichern;
            }
            set
            {
                button_Speichern = value;
            }
        }
        
        /// <summary>
        /// End button
        /// </summary>
        public IST_Library.IST_Button2_Small Button_Ende
        {
            get
            {
                return button_Ende;
            }
            set
            {
                button_Ende = value;
            }
        }
        
        /// <summary>
        /// CheckBox for program position
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_EinstellungProgramm_Position
        {
            get
            {
                return checkBox_EinstellungProgramm_Position;
            }
            set
            {
                checkBox_EinstellungProgramm_Position = value;
            }
        }
        
        /// <summary>
        /// CheckBox for program size
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_EinstellungProgramm_Groesse
        {
            get
            {
                return checkBox_EinstellungProgramm_Groesse;
            }
            set
            {
                checkBox_EinstellungProgramm_Groesse = value;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container is released here; base.Dispose runs in both cases so the base
            // form frees its own controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_TORVETO_Einstellung));
            checkBox_EinstellungProgramm_Position = new IST_Library.IST_CheckBox();
            checkBox_EinstellungProgramm_Groesse = new IST_Library.IST_CheckBox();
            checkBox_EinstellungProgramm_LetzteDatenbank = new IST_Library.IST_CheckBox();
            button_Ende = new IST_Library.IST_Button2_Small();
            button_Speichern = new IST_Library.IST_Button1_Small();
            checkBox_EinstellungProgramm_Update = new IST_Library.IST_CheckBox();
            panel_Title.SuspendLayout();
            SuspendLayout();
            // 
            // button_Max
            // 
            button_Max.FlatAppearance.BorderColor = Color.FromArgb(73, 123, 153);
            button_Max.FlatAppearance.BorderSize = 0;
            button_Max.FlatAppearance.MouseDownBackColor = Color.FromArgb(73, 123, 153);
            button_Max.Location = new Point(498, 0);
            button_Max.Margin = new Padding(22, 0, 22, 0);
            // 
            // button_Min
            // 
            button_Min.FlatAppearance.BorderColor = Color.FromArgb(73, 123, 153);
            button_Min.FlatAppearance.BorderSize = 0;
            button_Min.FlatAppearance.MouseDownBackColor = Color.FromArgb(73, 123, 153);
            button_Min.Location = new Point(438, 0);
            button_Min.Margin = new Padding(22, 0, 22, 0);
            // 
            // panel_Title
            // 
            panel_Title.Margin = new Padding(6, 8, 6, 8);
            panel_Title.Size = new Size(618, 54);
            // 
            // checkBox_EinstellungProgramm_Position
            // 
            checkBox_EinstellungProgramm_Position.AutoSize = true;
            checkBox_EinstellungProgramm_Position.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox_EinstellungProgramm_Position.Location = new Point(52, 209);
            checkBox_EinstellungProgramm_Position.Margin = new Padding(6, 8, 6, 8);
            checkBox_EinstellungProgramm_Position.Name = "checkBox_EinstellungProgramm_Position";
            checkBox_EinstellungProgramm_Position.Size = new Size(319, 26);
            checkBox_EinstellungProgramm_Position.TabIndex = 2;
            checkBox_EinstellungProgramm_Position.Text = "Starte Programm an dieser Position";
            checkBox_EinstellungProgramm_Position.UseVisualStyleBackColor = true;
            checkBox_EinstellungProgramm_Position.CheckedChanged += Button_Change;
            // 
            // checkBox_EinstellungProgramm_Groesse
            // 
            checkBox_EinstellungProgramm_Groesse.AutoSize = true;
            checkBox_EinstellungProgramm_Groesse.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox_EinstellungProgramm_Groesse.Location = new Point(52, 251);
            checkBox_EinstellungProgramm_Groesse.Margin = new Padding(6, 8, 6, 8);
            checkBox_EinstellungProgramm_Groesse.Name = "checkBox_EinstellungProgramm_Groesse";
            checkBox_EinstellungProgramm_Groesse.Size = new Size(434, 26);
            checkBox_EinstellungProgramm_Groesse.TabIndex = 3;
            checkBox_EinstellungProgramm_Groesse.Text = "Starte Programm mit dieser Größe und Aufteilung ";
            checkBox_EinstellungProgramm_Groesse.UseVisualStyleBackColor = true;
            checkBox_EinstellungProgramm_Groesse.CheckedChanged += Button_Change;
            // 
            // checkBox_EinstellungProgramm_LetzteDatenbank
            // 
            checkBox_EinstellungProgramm_LetzteDatenbank.AutoSize = true;
            checkBox_EinstellungProgramm_LetzteDatenbank.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox_EinstellungProgramm_LetzteDatenbank.Location = new Point(50, 109);
            checkBox_EinstellungProgramm_LetzteDatenbank.Margin = new Padding(6, 8, 6, 8);
            checkBox_EinstellungProgramm_LetzteDatenbank.Name = "checkBox_EinstellungProgramm_LetzteDatenbank";
            checkBox_EinstellungProgramm_LetzteDatenbank.Size = new Size(326, 26);
            checkBox_EinstellungProgramm_LetzteDatenbank.TabIndex = 1;
            checkBox_EinstellungProgramm_LetzteDatenbank.Text = "Letzte Datenbank automatisch laden";
            checkBox_EinstellungProgramm_LetzteDatenbank.UseVisualStyleBackColor = true;
            checkBox_EinstellungProgramm_LetzteDatenbank.CheckedChanged += Button_Change;
            // 
            // button_Ende
            // 
            button_Ende.BackColor = Color.LightGray;
            button_Ende.FlatAppearance.BorderSize = 0;
            button_Ende.FlatStyle = FlatStyle.Flat;
            button_Ende.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_Ende.ForeColor = Color.Black;
            button_Ende.Location = new Point(465, 309);
            button_Ende.Margin = new Padding(4, 5, 4, 5);
            button_Ende.Name = "button_Ende";
            button_Ende.Size = new Size(135, 38);
            button_Ende.TabIndex = 8;
            button_Ende.Text = "Beenden";
            button_Ende.UseVisualStyleBackColor = false;
            button_Ende.Click += Button_Ende_Click;
            // 
            // button_Speichern
            // 
            button_Speichern.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button_Speichern.BackColor = Color.FromArgb(73, 123, 153);
            button_Speichern.FlatAppearance.BorderSize = 0;
            button_Speichern.FlatStyle = FlatStyle.Flat;
            button_Speichern.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_Speichern.ForeColor = Color.White;
            button_Speichern.Location = new Point(290, 309);
            button_Speichern.Margin = new Padding(4, 5, 4, 5);
            button_Speichern.Name = "button_Speichern";
            button_Speichern.Size = new Size(166, 38);
            button_Speichern.TabIndex = 9;
            button_Speichern.Text = "Speichern";
            button_Speichern.UseVisualStyleBackColor = false;
            button_Speichern.Click += Button_Speichern_Click;
            // 
            // checkBox_EinstellungProgramm_Update
            // 
            checkBox_EinstellungProgramm_Update.AutoSize = true;
            checkBox_EinstellungProgramm_Update.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox_EinstellungProgramm_Update.Location = new Point(50, 151);
            checkBox_EinstellungProgramm_Update.Margin = new Padding(6, 8, 6, 8);
            checkBox_EinstellungProgramm_Update.Name = "checkBox_EinstellungProgramm_Update";
            checkBox_EinstellungProgramm_Update.Size = new Size(241, 26);
            checkBox_EinstellungProgramm_Update.TabIndex = 10;
            checkBox_EinstellungProgramm_Update.Text = "Auf Updatedateien prüfen";
            checkBox_EinstellungProgramm_Update.UseVisualStyleBackColor = true;
            checkBox_EinstellungProgramm_Update.CheckedChanged += Button_Change;
            // 
            // Form_TORVETO_Einstellung
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(618, 366);
            Controls.Add(checkBox_EinstellungProgramm_Update);
            Controls.Add(button_Speichern);
            Controls.Add(button_Ende);
            Controls.Add(checkBox_EinstellungProgramm_LetzteDatenbank);
            Controls.Add(checkBox_EinstellungProgramm_Position);
            Controls.Add(checkBox_EinstellungProgramm_Groesse);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(6, 8, 6, 8);
            Name = "Form_TORVETO_Einstellung";
            Text = "Form_TORVETO_Einstellung";
            Controls.SetChildIndex(panel_Title, 0);
            Controls.SetChildIndex(checkBox_EinstellungProgramm_Groesse, 0);
            Controls.SetChildIndex(checkBox_EinstellungProgramm_Position, 0);
            Controls.SetChildIndex(checkBox_EinstellungProgramm_LetzteDatenbank, 0);
            Controls.SetChildIndex(button_Ende, 0);
            Controls.SetChildIndex(button_Speichern, 0);
            Controls.SetChildIndex(checkBox_EinstellungProgramm_Update, 0);
            panel_Title.ResumeLayout(false);
            panel_Title.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
