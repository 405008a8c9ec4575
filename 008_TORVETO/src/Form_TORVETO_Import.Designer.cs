using System.Drawing;
using System.Windows.Forms;

namespace TORVETO
{
    partial class Form_TORVETO_Import
    {
        private System.ComponentModel.IContainer components = null;

        private IST_Library.IST_RichTextBox richtTextBox_Kopf;
        private IST_Library.IST_TextBox textBox_DateiCSV;
        private Button button_DateiCSV;
        private IST_Library.IST_DataGridView dataGridView_Computer;
        private IST_Library.IST_RichTextBox richtTextBox_Fuß;
        private IST_Library.IST_Button1_Small button_Vorschau;
        private IST_Library.IST_Button1_Small button_Import;
        private IST_Library.IST_Button2_Small button_Abbrechen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            IST_Library.IST_Label9_BlackWhite label_DateiCSV = new IST_Library.IST_Label9_BlackWhite();
            richtTextBox_Kopf = new IST_Library.IST_RichTextBox();
            textBox_DateiCSV = new IST_Library.IST_TextBox();
            button_DateiCSV = new Button();
            dataGridView_Computer = new IST_Library.IST_DataGridView();
            richtTextBox_Fuß = new IST_Library.IST_RichTextBox();
            button_Vorschau = new IST_Library.IST_Button1_Small();
            button_Import = new IST_Library.IST_Button1_Small();
            button_Abbrechen = new IST_Library.IST_Button2_Small();
            panel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView_Computer).BeginInit();
            SuspendLayout();
            // 
            // panel_Title
            // 
            button_Max.Location = new Point(760, 0);
            button_Min.Location = new Point(720, 0);
            panel_Title.Size = new Size(800, 35);
            // 
            // richtTextBox_Kopf
            // 
            richtTextBox_Kopf.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            richtTextBox_Kopf.Location = new Point(15, 45);
            richtTextBox_Kopf.ReadOnly = true;
            richtTextBox_Kopf.Size = new Size(770, 55);
            // 
            // label_DateiCSV, textBox_DateiCSV, button_DateiCSV
            // 
            label_DateiCSV.AutoSize = true;
            label_DateiCSV.Location = new Point(15, 113);
            label_DateiCSV.Text = "CSV-Datei";
            textBox_DateiCSV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox_DateiCSV.Location = new Point(100, 110);
            textBox_DateiCSV.Size = new Size(645, 20);
            textBox_DateiCSV.TextChanged += TextBox_DateiCSV_TextChanged;
            button_DateiCSV.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button_DateiCSV.Location = new Point(750, 108);
            button_DateiCSV.Size = new Size(35, 24);
            button_DateiCSV.Text = "...";
            button_DateiCSV.Click += Button_DateiCSV_Click;
            // 
            // dataGridView_Computer: rows come only from the file, so no new row at the end
            // 
            dataGridView_Computer.AllowUserToAddRows = false;
            dataGridView_Computer.AllowUserToDeleteRows = false;
            dataGridView_Computer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView_Computer.Location = new Point(15, 145);
            dataGridView_Computer.Size = new Size(770, 290);
            // 
            // richtTextBox_Fuß
            // 
            richtTextBox_Fuß.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richtTextBox_Fuß.Location = new Point(15, 445);
            richtTextBox_Fuß.ReadOnly = true;
            richtTextBox_Fuß.Size = new Size(770, 95);
            // 
            // buttons
            // 
            button_Vorschau.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Vorschau.BackColor = Color.FromArgb(73, 123, 153);
            button_Vorschau.FlatAppearance.BorderSize = 0;
            button_Vorschau.FlatStyle = FlatStyle.Flat;
            button_Vorschau.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Vorschau.ForeColor = Color.White;
            button_Vorschau.Location = new Point(375, 550);
            button_Vorschau.Size = new Size(130, 38);
            button_Vorschau.Text = "Vorschau";
            button_Vorschau.UseVisualStyleBackColor = false;
            button_Vorschau.Click += Button_Vorschau_Click;
            button_Import.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Import.BackColor = Color.FromArgb(73, 123, 153);
            button_Import.FlatAppearance.BorderSize = 0;
            button_Import.FlatStyle = FlatStyle.Flat;
            button_Import.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Import.ForeColor = Color.White;
            button_Import.Location = new Point(515, 550);
            button_Import.Size = new Size(130, 38);
            button_Import.Text = "Import";
            button_Import.UseVisualStyleBackColor = false;
            button_Import.Click += Button_Import_Click;
            button_Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Abbrechen.BackColor = Color.LightGray;
            button_Abbrechen.FlatAppearance.BorderSize = 0;
            button_Abbrechen.FlatStyle = FlatStyle.Flat;
            button_Abbrechen.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            button_Abbrechen.Location = new Point(655, 550);
            button_Abbrechen.Size = new Size(130, 38);
            button_Abbrechen.Text = "Abbrechen";
            button_Abbrechen.UseVisualStyleBackColor = false;
            button_Abbrechen.Click += Button_Abbrechen_Click;
            // 
            // Form_TORVETO_Import
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 600);
            Controls.Add(richtTextBox_Kopf);
            Controls.Add(label_DateiCSV);
            Controls.Add(textBox_DateiCSV);
            Controls.Add(button_DateiCSV);
            Controls.Add(dataGridView_Computer);
            Controls.Add(richtTextBox_Fuß);
            Controls.Add(button_Vorschau);
            Controls.Add(button_Import);
            Controls.Add(button_Abbrechen);
            Name = "Form_TORVETO_Import";
            ((System.ComponentModel.ISupportInitialize)dataGridView_Computer).EndInit();
            panel_Title.ResumeLayout(false);
            panel_Title.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
