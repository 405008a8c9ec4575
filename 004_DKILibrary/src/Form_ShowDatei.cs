/*
 * Read-only text viewer built on the library's sizable form: callers give the title and width,
 * fill Text1, and may hide the wrap check box.
 */
using System;
using System.Windows.Forms;
using IST_Library;

namespace DKI_Library
{
  /// <summary>
  /// Window showing the text of a file read-only (e.g. a computer's log); the check box switches
  /// the line wrap.
  /// </summary>
  public class Form_ShowDatei : IST_Form_LowSizable_WithBorder
  {
    private IST_TextBox textBox_Datei;
    private IST_CheckBox checkBox_Zeilenumbruch;

    public String Text1
    {
      get { return this.textBox_Datei.Text; }
      // Select(0, 0) puts the caret at the start, so the text opens at its top with nothing
      // selected.
      set { this.textBox_Datei.Text = value; this.textBox_Datei.Select(0, 0); }
    }

    public Boolean CheckBoxVisible
    {
      get { return this.checkBox_Zeilenumbruch.Visible; }
      set { this.checkBox_Zeilenumbruch.Visible = value; }
    }

    public Form_ShowDatei(String title, int width)
    {
      this.IST_Label_Title.Text = title;
      this.Text = title;
      this.InitializeComponent();
      // Width is set after InitializeComponent, because the ClientSize set there would otherwise
      // overwrite it.
      this.Width = width;
    }

    private void CheckBox_Zeilenumbruch_CheckedChanged(Object sender, EventArgs e)
    {
      this.textBox_Datei.WordWrap = this.checkBox_Zeilenumbruch.Checked;
      // With wrapping on, no horizontal scroll bar is needed, so only the vertical one is shown.
      this.textBox_Datei.ScrollBars = this.checkBox_Zeilenumbruch.Checked ? ScrollBars.Vertical : ScrollBars.Both;
    }

    private void InitializeComponent()
    {
      this.textBox_Datei = new IST_Library.IST_TextBox();
      this.checkBox_Zeilenumbruch = new IST_Library.IST_CheckBox();
      this.SuspendLayout();
      // 
      // panel_Title
      // 
      this.panel_Title.Size = new System.Drawing.Size(500, 35);
      this.button_Max.Location = new System.Drawing.Point(460, 0);
      this.button_Min.Location = new System.Drawing.Point(420, 0);
      // 
      // textBox_Datei
      // 
      this.textBox_Datei.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBox_Datei.Font = new System.Drawing.Font("Courier New", 9F);
      this.textBox_Datei.Location = new System.Drawing.Point(9, 44);
      this.textBox_Datei.Multiline = true;
      this.textBox_Datei.Name = "textBox_Datei";
      this.textBox_Datei.ReadOnly = true;
      this.textBox_Datei.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.textBox_Datei.Size = new System.Drawing.Size(482, 380);
      this.textBox_Datei.TabIndex = 0;
      this.textBox_Datei.WordWrap = false;
      // 
      // checkBox_Zeilenumbruch
      // 
      this.checkBox_Zeilenumbruch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkBox_Zeilenumbruch.AutoSize = true;
      this.checkBox_Zeilenumbruch.Location = new System.Drawing.Point(9, 432);
      this.checkBox_Zeilenumbruch.Name = "checkBox_Zeilenumbruch";
      this.checkBox_Zeilenumbruch.TabIndex = 1;
      this.checkBox_Zeilenumbruch.Text = "Zeilenumbruch";
      this.checkBox_Zeilenumbruch.CheckedChanged += new System.EventHandler(this.CheckBox_Zeilenumbruch_CheckedChanged);
      // 
      // Form_ShowDatei
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(500, 460);
      this.Controls.Add(this.textBox_Datei);
      this.Controls.Add(this.checkBox_Zeilenumbruch);
      this.MinimizeBox = false;
      this.Name = "Form_ShowDatei";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
