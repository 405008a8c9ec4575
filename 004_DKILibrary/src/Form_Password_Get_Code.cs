using System;
using System.Windows.Forms;

namespace DKI_Library
{
  /// <summary>
  /// Code of the password prompt Form_Password_Get: takes the typed password on OK and closes
  /// the dialog.
  /// </summary>
  public class Form_Password_Get_Code
  {
    private readonly Form_Password_Get _form;

    public String Password { get; private set; } = String.Empty;
    public Boolean Debug { get; private set; }
    public Boolean DebugAuftrag { get; private set; }
    public Boolean MakeHelp { get; private set; }

    public Form_Password_Get_Code(Form_Password_Get form)
    {
      this._form = form;
    }

    public void Init(String text)
    {
      this._form.Text = text;
      this._form.TextBox_Password.Text = String.Empty;
      this._form.ActiveControl = this._form.TextBox_Password;
    }

    public void Button_OK_Click()
    {
      this.Password = this._form.TextBox_Password.Text;
      this._form.DialogResult = DialogResult.OK;
      this._form.Close();
    }
  }
}
