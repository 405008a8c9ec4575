/*
 * Partial Windows Forms dialog for an operating-system setup wizard. It exposes designer-created
 * controls as public properties and sends every UI event to a separate code object built in the
 * constructor. Each handler is a one-line forwarder, so the wizard's logic lives in that object,
 * which reaches the controls through this form. The handlers need the code field to be set, so
 * wiring and construction order in the constructor matter.
 */
using System;
using System.Windows.Forms;

using IST_Library;

namespace  TORVETO
{
  public partial class Form_TORVETO_WizardBetriebssystem : IST_Form_LowFix_WithBorder
  {
    /// <summary>
    /// Public wrappers over the designer fields let the code object read or swap the tooltip,
    /// checkbox, label, combo box, text box and button instances. A setter replaces only the field,
    /// not the control already added to the form's Controls collection.
    /// </summary>
    public ToolTip ToolTip_TextBox_Drive_InstallX86 { get => toolTip_TextBox_Drive_InstallX86; set => toolTip_TextBox_Drive_InstallX86 = value; }
    public ToolTip ToolTip_TextBox_Drive_InstallX64 { get => toolTip_TextBox_Drive_InstallX64; set => toolTip_TextBox_Drive_InstallX64 = value; }
    public IST_CheckBox CheckBox_HDG_Install { get => checkBox_HDG_Install; set => checkBox_HDG_Install = value; }
    public IST_Label9_BlackWhite Label_HDG_Kennwort { get => label_HDG_Kennwort; set => label_HDG_Kennwort = value; }
    public IST_TextBox1 TextBox_HDG_Kennwort { get => textBox_HDG_Kennwort; set => textBox_HDG_Kennwort = value; }
    public IST_CheckBox CheckBox_HDG_Kennwort { get => checkBox_HDG_Kennwort; set => checkBox_HDG_Kennwort = value; }
    public IST_Label9_BlackWhite Label_HDG_Lizenz { get => label_HDG_Lizenz; set => label_HDG_Lizenz = value; }
    public IST_ComboBox1 ComboBox_HDG_Lizenz { get => comboBox_HDG_Lizenz; set => comboBox_HDG_Lizenz = value; }
    public IST_Label9_BlackWhite Label_HDG_MasterName { get => label_HDG_MasterName; set => label_HDG_MasterName = value; }
    public IST_ComboBox1 ComboBox_HDG_MasterName { get => comboBox_HDG_MasterName; set => comboBox_HDG_MasterName = value; }
    public IST_Label9_BlackWhite Label_HDG_MasterPort { get => label_HDG_MasterPort; set => label_HDG_MasterPort = value; }
    public IST_TextBox1 TextBox_HDG_MasterPort { get => textBox_HDG_MasterPort; set => textBox_HDG_MasterPort = value; }
    public IST_Label9_BlackWhite Label_HDG_InstallX86 { get => label_HDG_InstallX86; set => label_HDG_InstallX86 = value; }
    public Button Button_HDG_InstallX86 { get => button_HDG_InstallX86; set => button_HDG_InstallX86 = value; }
    public IST_TextBox1 TextBox_HDG_InstallX86 { get => textBox_HDG_InstallX86; set => textBox_HDG_InstallX86 = value; }
    public IST_Label9_BlackWhite Label_HDG_InstallX64 { get => label_HDG_InstallX64; set => label_HDG_InstallX64 = value; }
    public Button Button_HDG_InstallX64 { get => button_HDG_InstallX64; set => button_HDG_InstallX64 = value; }
    public IST_TextBox1 TextBox_HDG_InstallX64 { get => textBox_HDG_InstallX64; set => textBox_HDG_InstallX64 = value; }
    public ToolTip ToolTip_TextBox_HDG_InstallX86 { get => toolTip_TextBox_HDG_InstallX86; set => toolTip_TextBox_HDG_InstallX86 = value; }
    public ToolTip ToolTip_TextBox_HDG_InstallX64 { get => toolTip_TextBox_HDG_InstallX64; set => toolTip_TextBox_HDG_InstallX64 = value; }

    /// <summary>
    /// Designer container for non-visual components. It can stay null, which is why Dispose checks
    /// it before disposing.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The single text argument becomes the window caption, the title label text and the code
    /// object's second constructor argument.
    /// </summary>
    public Form_TORVETO_WizardBetriebssystem(string text)
    {
      InitializeComponent();

      // Created after InitializeComponent, so the designer fields behind the public properties are
      // already assigned when this form is handed to the code object.
      code = new Form_TORVETO_WizardBetriebssystem_Code(this, text);

      Text = text;

      // The custom title label repeats the caption because the form draws its own title area in
      // addition to Text.
      IST_Label_Title.Text = text;

      BorderView = 2;

      //Code
      StartPosition = FormStartPosition.CenterParent;

      ti.Set_Icon(this);
    }
    /// <summary>
    /// Shared handler that passes neither sender nor event data. One method can therefore serve any
    /// control raising a plain EventArgs event, and the code object must work out the current state
    /// itself.
    /// </summary>
    void Change_Value(object sender, EventArgs e)
    {
      code.Change_Value();
    }
    /// <summary>
    /// Runs after the form has closed, whichever button or system action closed it, so the code
    /// object gets one common exit point.
    /// </summary>
    private void Form_TORVETO_WizardBetriebssystem_FormClosed(object sender, FormClosedEventArgs e)
    {
      code.Form_TORVETO_WizardBetriebssystem_FormClosed();
    }
    /// <summary>
    /// Back, next and cancel navigation are all decided by the code object; these methods only
    /// forward the clicks.
    /// </summary>
    private void Button_Zurück_Click(object sender, EventArgs e)
    {
      code.Button_Zurück_Click();
    }
    private void Button_Weiter_Click(object sender, EventArgs e)
    {
      code.Button_Weiter_Click();
    }
    private void Button_Abbrechen_Click(object sender, EventArgs e)
    {
      code.Button_Abbrechen_Click();
    }
    private void RadioButton_Version_CheckedChanged(object sender, EventArgs e)
    {
      code.RadioButton_Version_CheckedChanged();
    }
    private void RadioButton_BeaufInstall_CheckedChanged(object sender, EventArgs e)
    {
      code.RadioButton_BeaufInstall_CheckedChanged();
    }
    private void TextBox_Name_TextChanged(object sender, EventArgs e)
    {
      code.TextBox_Name_TextChanged();
    }
    private void ComboBox_ImageOrdner_SelectedIndexChanged(object sender, EventArgs e)
    {
      code.ComboBox_ImageOrdner_SelectedIndexChanged();
    }
    private void ComboBox_ImageVersionen_SelectedIndexChanged(object sender, EventArgs e)
    {
      code.ComboBox_ImageVersionen_SelectedIndexChanged();
    }
    private void ComboBox_Windows_SelectedIndexChanged(object sender, EventArgs e)
    {
      code.ComboBox_Windows_SelectedIndexChanged();
    }
    private void ComboBox_WindowsArchitektur_SelectedIndexChanged(object sender, EventArgs e)
    {
      code.ComboBox_WindowsArchitektur_SelectedIndexChanged();
    }
    private void ComboBox_RegistrierungKey_SelectedIndexChanged(object sender, EventArgs e)
    {
      code.ComboBox_RegistrierungKey_SelectedIndexChanged();
    }
    /// <summary>
    /// The KeyPressEventArgs instance is passed on so the code object can inspect KeyChar and set
    /// Handled to suppress a key typed into the registration-key box.
    /// </summary>
    private void ComboBox_RegistrierungKey_KeyPress(object sender, KeyPressEventArgs e)
    {
      code.ComboBox_RegistrierungKey_KeyPress(e);
    }
    private void CheckBox_VersionAnzeigen_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_VersionAnzeigen_CheckedChanged();
    }
    private void CheckBox_WindowsRegistrierung_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_WindowsRegistrierung_CheckedChanged();
    }
    private void RadioButton_Einteilung1_Click(object sender, EventArgs e)
    {
      code.RadioButton_Einteilung1_Click();
    }
    private void RadioButton_Einteilung2_Click(object sender, EventArgs e)
    {
      code.RadioButton_Einteilung2_Click();
    }
    private void RadioButton_Einteilung3_Click(object sender, EventArgs e)
    {
      code.RadioButton_Einteilung3_Click();
    }
    private void RadioButton_Einteilung4_Click(object sender, EventArgs e)
    {
      code.RadioButton_Einteilung4_Click();
    }
    private void RadioButton_Einteilung5_Click(object sender, EventArgs e)
    {
      code.RadioButton_Einteilung5_Click();
    }
    /// <summary>
    /// The direct cast requires this handler to be attached only to TextBox-derived controls; any
    /// other sender throws InvalidCastException before the code object is reached. The same rule
    /// applies to every handler below that casts sender.
    /// </summary>
    private void Textbox_Aufteilung_Name_C_TextChanged(object sender, EventArgs e)
    {
      code.Textbox_Aufteilung_Name_C_TextChanged((TextBox)sender);
    }
    private void Textbox_Aufteilung_Name_D_TextChanged(object sender, EventArgs e)
    {
      code.Textbox_Aufteilung_Name_D_TextChanged((TextBox)sender);
    }
    private void Textbox_Aufteilung_Größe_C_TextChanged(object sender, EventArgs e)
    {
      code.Textbox_Aufteilung_Größe_C_TextChanged((TextBox)sender);
    }
    private void Textbox_Aufteilung_Größe_D_TextChanged(object sender, EventArgs e)
    {
      code.Textbox_Aufteilung_Größe_D_TextChanged((TextBox)sender);
    }
    private void CheckBox_Standardbenutzer_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_Standardbenutzer_CheckedChanged();
    }
    private void TextBox_Standardbenutzer_Name_TextChanged(object sender, EventArgs e)
    {
      // The text box itself is forwarded, so the code object can read or correct the entered user
      // name without going through a property.
      code.TextBox_Standardbenutzer_Name_TextChanged((TextBox)sender);
    }
    private void TextBox_Standardbenutzer_Kennwort_TextChanged(object sender, EventArgs e)
    {
      // Password boxes forward the sender as well; showing or hiding the password is handled
      // separately by the KennwortZeigen checkbox handler.
      code.TextBox_Standardbenutzer_Kennwort_TextChanged((TextBox)sender);
    }
    private void CheckBox_LoginBenutzer_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_LoginBenutzer_CheckedChanged();
    }
    private void CheckBox_Domaine_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_Domaine_CheckedChanged();
    }
    private void TextBox_Domaine_Name_TextChanged(object sender, EventArgs e)
    {
      code.TextBox_Domaine_Name_TextChanged((TextBox)sender);
    }
    private void TextBox_Domaine_Benutzername_TextChanged(object sender, EventArgs e)
    {
      code.TextBox_Domaine_Benutzername_TextChanged((TextBox)sender);
    }
    private void TextBox_Domaine_Kennwort_TextChanged(object sender, EventArgs e)
    {
      code.TextBox_Domaine_Kennwort_TextChanged((TextBox)sender);
    }
    private void CheckBox_WindowsEinstellung_KennwortZeigen_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_WindowsEinstellung_KennwortZeigen_CheckedChanged();
    }

    /// <summary>
    /// From here on, handlers cover the driver and HDG sections whose controls are exposed by the
    /// public properties above.
    /// </summary>
    private void CheckBox_Drive_Install_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_Drive_Install_CheckedChanged();
    }
    private void CheckBox_DKI_Einrichten_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_DKI_Einrichten_CheckedChanged();
    }
    private void Button_Drive_InstallX86_Click(object sender, EventArgs e)
    {
      code.Button_Drive_InstallX86_Click();
    }
    private void Button_Drive_InstallX64_Click(object sender, EventArgs e)
    {
      code.Button_Drive_InstallX64_Click();
    }
    private void CheckBox_DKS_Kennwort_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_DKS_Kennwort_CheckedChanged();
    }
    private void CheckBox_HDG_Install_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_HDG_Install_CheckedChanged();
    }
    /// <summary>
    /// The HDG setup button handlers are named Setup while the exposed buttons are named Install;
    /// they are linked only through the designer wiring.
    /// </summary>
    private void Button_HDG_SetupX86_Click(object sender, EventArgs e)
    {
      code.Button_HDG_SetupX86_Click();
    }
    private void Button_HDG_SetupX64_Click(object sender, EventArgs e)
    {
      code.Button_HDG_SetupX64_Click();
    }
    /// <summary>
    /// Like the registration-key box, the license combo box forwards its key events so typed
    /// characters can be filtered.
    /// </summary>
    private void ComboBox_HDG_Lizenz_KeyPress(object sender, KeyPressEventArgs e)
    {
      code.ComboBox_HDG_Lizenz_KeyPress(e);
    }
    private void ComboBox_HDG_MasterName_SelectedIndexChanged(object sender, EventArgs e)
    {
      code.ComboBox_HDG_MasterName_SelectedIndexChanged();
    }
    private void CheckBox_HDG_Kennwort_CheckedChanged(object sender, EventArgs e)
    {
      code.CheckBox_HDG_Kennwort_CheckedChanged();
    }

    /// <summary>
    /// Standard dispose pattern. When disposing is true the call comes from Dispose(), so managed
    /// components are released; from a finalizer only the base class cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // Always called, whatever the value of disposing, so the base form can release its window
      // handle and child controls.
      base.Dispose(disposing);
    }
  }
}
