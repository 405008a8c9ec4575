/*
 * A bordered dialog with one masked password box and an OK button. Everything beyond the layout
 * lives in Form_Password_Get_Code: the OK click is forwarded there, and the Password, Debug,
 * DebugAuftrag and MakeHelp values are read from it.
 */
using System;
using IST_Library;
using System.Windows.Forms;
using LanriRia;
using System.Drawing;

namespace DKI_Library
{
  public class Form_Password_Get : IST_Form_LowFix_WithBorder
  {
    #region MemberRegion

    #region Private Members

    private IST_TextBox textBox_Password;
    private IST_Label9_WhiteBlue labelString;
    private Panel panel_Main;

    private Form_Password_Get_Code _code;
    private IST_Button1_Small button_OK;

    private System.ComponentModel.IContainer components = null;

    #endregion Private Members

    #region Public Members
    /// <summary>
    /// Each of these properties reads the current value from _code at the time it is called.
    /// </summary>
    public String Password { get { return _code.Password; } }
    public Boolean Debug { get { return _code.Debug; } }
    public Boolean DebugAuftrag { get { return _code.DebugAuftrag; } }
    public Boolean MakeHelp { get { return _code.MakeHelp; } }
    #endregion Public Members

    #endregion MemberRegion
    /// <summary>
    /// Assigning this property replaces only the field, not the control that InitializeComponent
    /// placed in panel_Main.
    /// </summary>
    public IST_TextBox TextBox_Password { get => textBox_Password; set => textBox_Password = value; }

    #region MemberMethods

    #region Construction

    /// <summary>
    /// The title label is set before InitializeComponent. The code object is created only
    /// afterwards, so the controls already exist when it is built and when Init receives the same
    /// text.
    /// </summary>
    public Form_Password_Get(String text)
    {
      this.IST_Label_Title.Text = text;
      this.InitializeComponent();
      this._code = new Form_Password_Get_Code(this);
      this._code.Init(text);
    }

    #endregion Construction

    #region Eventhandling

    /// <summary>
    /// All OK handling is left to the code object.
    /// </summary>
    private void Button_OK_Click(Object sender, EventArgs e)
    {
      this._code.Button_OK_Click();
    }

    #endregion Eventhandling

    #region WindowsFormDesigner
    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Password_Get));
      this.textBox_Password = new IST_Library.IST_TextBox();
      this.labelString = new IST_Library.IST_Label9_WhiteBlue();
      this.panel_Main = new System.Windows.Forms.Panel();
      this.button_OK = new IST_Library.IST_Button1_Small();
      this.panel_Title.SuspendLayout();
      this.panel_Main.SuspendLayout();
      this.SuspendLayout();
      // 
      // button_Max
      // 
      this.button_Max.FlatAppearance.BorderSize = 0;
      this.button_Max.Location = new System.Drawing.Point(228, 0);
      // 
      // button_Min
      // 
      this.button_Min.FlatAppearance.BorderSize = 0;
      this.button_Min.Location = new System.Drawing.Point(188, 0);
      // 
      // panel_Title
      // 
      this.panel_Title.Size = new System.Drawing.Size(308, 35);
      // 
      // textBox_Password
      // 
      this.textBox_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_Password.Location = new System.Drawing.Point(84, 23);
      this.textBox_Password.Name = "textBox_Password";
      this.textBox_Password.Size = new System.Drawing.Size(193, 21);
      this.textBox_Password.TabIndex = 0;
      this.textBox_Password.UseSystemPasswordChar = true;
      // 
      // labelString
      // 
      this.labelString.AutoSize = true;
      this.labelString.BackColor = System.Drawing.SystemColors.Window;
      this.labelString.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelString.ForeColor = System.Drawing.SystemColors.ControlText;
      this.labelString.Location = new System.Drawing.Point(13, 26);
      this.labelString.Name = "labelString";
      this.labelString.Size = new System.Drawing.Size(59, 15);
      this.labelString.TabIndex = 1;
      this.labelString.Text = "Kennwort";
      // 
      // panel_Main
      // 
      this.panel_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel_Main.Controls.Add(this.textBox_Password);
      this.panel_Main.Controls.Add(this.button_OK);
      this.panel_Main.Controls.Add(this.labelString);
      this.panel_Main.Location = new System.Drawing.Point(9, 35);
      this.panel_Main.Margin = new System.Windows.Forms.Padding(0);
      this.panel_Main.Name = "panel_Main";
      this.panel_Main.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
      this.panel_Main.Size = new System.Drawing.Size(290, 100);
      this.panel_Main.TabIndex = 3;
      // 
      // button_OK
      // 
      this.button_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(123)))), ((int)(((byte)(153)))));
      this.button_OK.FlatAppearance.BorderSize = 0;
      this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.button_OK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
      this.button_OK.Location = new System.Drawing.Point(187, 57);
      this.button_OK.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(90, 25);
      this.button_OK.TabIndex = 4;
      this.button_OK.Text = "OK";
      this.button_OK.UseVisualStyleBackColor = false;
      this.button_OK.Click += new System.EventHandler(this.Button_OK_Click);
      // 
      // Form_Password_Get
      // 
      this.AcceptButton = this.button_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(308, 144);
      this.Controls.Add(this.panel_Main);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Form_Password_Get";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Datenbank";
      this.Controls.SetChildIndex(this.panel_Title, 0);
      this.Controls.SetChildIndex(this.panel_Main, 0);
      this.panel_Title.ResumeLayout(false);
      this.panel_Title.PerformLayout();
      this.panel_Main.ResumeLayout(false);
      this.panel_Main.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion Windows Form Designer generated code

    #endregion WindowsFormDesigner

    #endregion MemberMethods

  }
}
