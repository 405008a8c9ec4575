using System;
using System.Windows.Forms;

namespace TORVETO
{
    /// <summary>
    /// Import of groups and computers from a CSV file: every event is forwarded to
    /// Form_TORVETO_Import_Code, which reads, checks and imports the rows.
    /// </summary>
    public class Form_TORVETO_Import : IST_Library.IST_Form_LowFix_WithBorder
    {
        private Form_TORVETO_Import_Code _code;

        #region Properties
        public IST_Library.IST_RichTextBox RichtTextBox_Kopf { get => richtTextBox_Kopf; set => richtTextBox_Kopf = value; }
        public IST_Library.IST_TextBox TextBox_DateiCSV { get => textBox_DateiCSV; set => textBox_DateiCSV = value; }
        public Button Button_DateiCSV { get => button_DateiCSV; set => button_DateiCSV = value; }
        public IST_Library.IST_DataGridView DataGridView_Computer { get => dataGridView_Computer; set => dataGridView_Computer = value; }
        public IST_Library.IST_RichTextBox RichtTextBox_Fuß { get => richtTextBox_Fuß; set => richtTextBox_Fuß = value; }
        public IST_Library.IST_Button2_Small Button_Vorschau { get => button_Vorschau; set => button_Vorschau = value; }
        public IST_Library.IST_Button1_Small Button_Import { get => button_Import; set => button_Import = value; }
        public IST_Library.IST_Button2_Small Button_Abbrechen { get => button_Abbrechen; set => button_Abbrechen = value; }

        /// <summary>
        /// Password, licence, master and Windows key that every imported computer gets.
        /// </summary>
        public DKI_Library.TypDKI.ListComputer ComputerDefault { set => _code.DefaultComputer = value; }
        #endregion

        public Form_TORVETO_Import()
        {
            InitializeComponent();

            IST_Label_Title.Text = RESOURCE.Resource_Main.Action20_Import_Computer;
            Text = RESOURCE.Resource_Main.Action20_Import_Computer;
            StartPosition = FormStartPosition.CenterParent;
            BorderView = 2;

            // Created after InitializeComponent: the code class reaches the controls through the
            // properties above.
            _code = new Form_TORVETO_Import_Code(this);

            ti.Set_Icon(this);
        }

        #region Events
        private void TextBox_DateiCSV_TextChanged(object sender, EventArgs e)
            { _code.TextBox_DateiCSV_TextChanged(); }

        private void Button_DateiCSV_Click(object sender, EventArgs e)
            { _code.Button_DateiCSV_Click(); }

        private void Button_Vorschau_Click(object sender, EventArgs e)
            { _code.Button_Vorschau_Click(); }

        private void Button_Import_Click(object sender, EventArgs e)
            { _code.Button_Import_Click(); }

        private void Button_Abbrechen_Click(object sender, EventArgs e)
            { _code.Button_Abbrechen_Click(); }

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
            this.richtTextBox_Kopf = new IST_Library.IST_RichTextBox();
            this.label_DateiCSV = new IST_Library.IST_Label9_BlackWhite();
            this.textBox_DateiCSV = new IST_Library.IST_TextBox();
            this.button_DateiCSV = new System.Windows.Forms.Button();
            this.dataGridView_Computer = new IST_Library.IST_DataGridView();
            this.richtTextBox_Fuß = new IST_Library.IST_RichTextBox();
            this.button_Vorschau = new IST_Library.IST_Button2_Small();
            this.button_Import = new IST_Library.IST_Button1_Small();
            this.button_Abbrechen = new IST_Library.IST_Button2_Small();
            this.panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Max
            // 
            this.button_Max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Max.FlatAppearance.BorderSize = 0;
            this.button_Max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Max.Location = new System.Drawing.Point(840, 0);
            // 
            // button_Min
            // 
            this.button_Min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Min.FlatAppearance.BorderSize = 0;
            this.button_Min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Min.Location = new System.Drawing.Point(780, 0);
            // 
            // panel_Title
            // 
            this.panel_Title.Size = new System.Drawing.Size(900, 54);
            // 
            // richtTextBox_Kopf
            // 
            this.richtTextBox_Kopf.ReadOnly = true;
            this.richtTextBox_Kopf.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtTextBox_Kopf.BackColor = System.Drawing.SystemColors.Control;
            this.richtTextBox_Kopf.Location = new System.Drawing.Point(20, 64);
            this.richtTextBox_Kopf.Name = "richtTextBox_Kopf";
            this.richtTextBox_Kopf.Size = new System.Drawing.Size(860, 70);
            // 
            // label_DateiCSV
            // 
            this.label_DateiCSV.AutoSize = true;
            this.label_DateiCSV.Location = new System.Drawing.Point(20, 147);
            this.label_DateiCSV.Name = "label_DateiCSV";
            this.label_DateiCSV.Text = "CSV-Datei:";
            // 
            // textBox_DateiCSV
            // 
            this.textBox_DateiCSV.Location = new System.Drawing.Point(120, 144);
            this.textBox_DateiCSV.Name = "textBox_DateiCSV";
            this.textBox_DateiCSV.Size = new System.Drawing.Size(700, 24);
            this.textBox_DateiCSV.TabIndex = 0;
            this.textBox_DateiCSV.TextChanged += new System.EventHandler(this.TextBox_DateiCSV_TextChanged);
            // 
            // button_DateiCSV
            // 
            this.button_DateiCSV.Location = new System.Drawing.Point(830, 142);
            this.button_DateiCSV.Name = "button_DateiCSV";
            this.button_DateiCSV.Size = new System.Drawing.Size(50, 28);
            this.button_DateiCSV.TabIndex = 1;
            this.button_DateiCSV.Text = "...";
            this.button_DateiCSV.Click += new System.EventHandler(this.Button_DateiCSV_Click);
            // 
            // dataGridView_Computer
            // 
            this.dataGridView_Computer.AllowUserToAddRows = false;
            this.dataGridView_Computer.AllowUserToDeleteRows = false;
            this.dataGridView_Computer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView_Computer.Location = new System.Drawing.Point(20, 182);
            this.dataGridView_Computer.Name = "dataGridView_Computer";
            this.dataGridView_Computer.Size = new System.Drawing.Size(860, 300);
            this.dataGridView_Computer.TabIndex = 2;
            // 
            // richtTextBox_Fuß
            // 
            this.richtTextBox_Fuß.ReadOnly = true;
            this.richtTextBox_Fuß.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.richtTextBox_Fuß.Location = new System.Drawing.Point(20, 492);
            this.richtTextBox_Fuß.Name = "richtTextBox_Fuß";
            this.richtTextBox_Fuß.Size = new System.Drawing.Size(860, 110);
            this.richtTextBox_Fuß.TabIndex = 3;
            // 
            // button_Vorschau
            // 
            this.button_Vorschau.BackColor = System.Drawing.Color.LightGray;
            this.button_Vorschau.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Vorschau.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Vorschau.ForeColor = System.Drawing.Color.Black;
            this.button_Vorschau.UseVisualStyleBackColor = false;
            this.button_Vorschau.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_Vorschau.Location = new System.Drawing.Point(390, 614);
            this.button_Vorschau.Name = "button_Vorschau";
            this.button_Vorschau.Size = new System.Drawing.Size(150, 38);
            this.button_Vorschau.TabIndex = 4;
            this.button_Vorschau.Text = "Vorschau";
            this.button_Vorschau.Click += new System.EventHandler(this.Button_Vorschau_Click);
            // 
            // button_Import
            // 
            this.button_Import.BackColor = System.Drawing.Color.FromArgb(73, 123, 153);
            this.button_Import.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Import.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Import.ForeColor = System.Drawing.Color.White;
            this.button_Import.UseVisualStyleBackColor = false;
            this.button_Import.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_Import.Location = new System.Drawing.Point(550, 614);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(166, 38);
            this.button_Import.TabIndex = 5;
            this.button_Import.Text = "Import";
            this.button_Import.Click += new System.EventHandler(this.Button_Import_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.BackColor = System.Drawing.Color.LightGray;
            this.button_Abbrechen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Abbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button_Abbrechen.ForeColor = System.Drawing.Color.Black;
            this.button_Abbrechen.UseVisualStyleBackColor = false;
            this.button_Abbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_Abbrechen.Location = new System.Drawing.Point(726, 614);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(154, 38);
            this.button_Abbrechen.TabIndex = 6;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.Click += new System.EventHandler(this.Button_Abbrechen_Click);
            // 
            // Form_TORVETO_Import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 670);
            this.Controls.Add(this.richtTextBox_Kopf);
            this.Controls.Add(this.label_DateiCSV);
            this.Controls.Add(this.textBox_DateiCSV);
            this.Controls.Add(this.button_DateiCSV);
            this.Controls.Add(this.dataGridView_Computer);
            this.Controls.Add(this.richtTextBox_Fuß);
            this.Controls.Add(this.button_Vorschau);
            this.Controls.Add(this.button_Import);
            this.Controls.Add(this.button_Abbrechen);
            this.Name = "Form_TORVETO_Import";
            this.Text = "Form_TORVETO_Import";
            this.Controls.SetChildIndex(this.panel_Title, 0);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IST_Library.IST_RichTextBox richtTextBox_Kopf;
        private IST_Library.IST_Label9_BlackWhite label_DateiCSV;
        private IST_Library.IST_TextBox textBox_DateiCSV;
        private System.Windows.Forms.Button button_DateiCSV;
        private IST_Library.IST_DataGridView dataGridView_Computer;
        private IST_Library.IST_RichTextBox richtTextBox_Fuß;
        private IST_Library.IST_Button2_Small button_Vorschau;
        private IST_Library.IST_Button1_Small button_Import;
        private IST_Library.IST_Button2_Small button_Abbrechen;
        #endregion
    }
}
