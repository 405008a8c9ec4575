/*
 * Holds the controls of a wizard form, a partial class derived from
 * IST_Library.IST_Form_LowFix_WithBorder, and hands most of them out through public read/write
 * properties so that a separate page-logic object of type Form_TORVETO_WizardBetriebssystem_Code
 * can fill and read the wizard's inputs. That object sits in the code field and can be swapped
 * through Code. The settings list is not stored on the form: DsTorvetoEinstellungen forwards both
 * reads and writes to that object's Einstellungen. Each control property returns its field
 * unchanged, and its setter only replaces the field reference; it neither adds the new control to
 * the form nor removes the old one.
 */
using System.Windows.Forms;

namespace TORVETO
{
    //**************************************************************************
    public partial class Form_TORVETO_WizardBetriebssystem : IST_Library.IST_Form_LowFix_WithBorder
    {
        /// <summary>
        /// Holds the page logic. DsTorvetoEinstellungen reads and writes through this object, so it
        /// must be assigned before those settings are touched, or that property will throw a
        /// NullReferenceException.
        /// </summary>
        Form_TORVETO_WizardBetriebssystem_Code code;


        /// <summary>
        /// The three Windows choice boxes (architecture, edition, version) are IST_ComboBox1, while
        /// the image folder, product key and DKI group boxes are IST_ComboBox. Each public property
        /// keeps its field's exact type, so changing a field's type means changing its property to
        /// match.
        /// </summary>
        private IST_Library.IST_ComboBox1 comboBox_WindowsArchitektur;
        /// <summary>
        /// Exposed as ComboBox_WindowsEdition; like its neighbours, the property setter swaps only
        /// the reference held here.
        /// </summary>
        private IST_Library.IST_ComboBox1 comboBox_WindowsEdition;
        /// <summary>
        /// Exposed as ComboBox_WindowsVersion, next to Label_WindowsVersion for its caption.
        /// </summary>
        private IST_Library.IST_ComboBox1 comboBox_WindowsVersion;
        /// <summary>
        /// The five desktop check boxes are each exposed by a CheckBox_Desktop_ property with the
        /// same suffix as the field.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_Desktop_Papierkorb;
        private IST_Library.IST_CheckBox checkBox_Desktop_Systemsteuerung;
        private IST_Library.IST_CheckBox checkBox_Desktop_Netzwerk;
        /// <summary>
        /// The field name has a double underscore, but its property is
        /// CheckBox_Desktop_Benutzerdateien with a single one, so a text search for one name will
        /// not find the other.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox__Desktop_Benutzerdateien;
        private IST_Library.IST_CheckBox checkBox_Desktop_Computer;
        /// <summary>
        /// Paired with textBox_AdminKennwort below; both are exposed under the same names with a
        /// capital first letter.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_AdminAktivieren;
        /// <summary>
        /// label5 and Label11 are private and have no property in this class, so code outside the
        /// class cannot reach them by name. Label11 starts with a capital letter, unlike the other
        /// fields.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label5;
        private IST_Library.IST_Label9_BlackWhite Label11; 
        /// <summary>
        /// Two fields share this line; both are exposed, as Label_Standardbenutzer_Kennwort and
        /// Label_Standardbenutzer_Name.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label_Standardbenutzer_Kennwort; private IST_Library.IST_Label9_BlackWhite label_Standardbenutzer_Name;
        /// <summary>
        /// Two IST_TextBox1 fields on one line, exposed as TextBox_Standardbenutzer_Name and
        /// TextBox_Standardbenutzer_Kennwort.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_Standardbenutzer_Name; private IST_Library.IST_TextBox1 textBox_Standardbenutzer_Kennwort;
        /// <summary>
        /// IST_TextBox1, like the other password boxes on this form, and exposed as
        /// TextBox_AdminKennwort.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_AdminKennwort; 
        /// <summary>
        /// Private panel with no property.
        /// </summary>
        private System.Windows.Forms.Panel panel_Installation4;
        /// <summary>
        /// The radio buttons RadioButton_Einteilung1 to 5 share their numbering with the
        /// Aufteilung1 to Aufteilung5 field sets below. Those sets do not hold the same fields: set
        /// 1 has a C label and a C name, set 2 adds a C size, set 3 has C and D labels and names
        /// plus a C size, set 4 has the same but a D size instead, and set 5 has names and sizes
        /// for both C and D.
        /// </summary>
        private IST_Library.IST_RadioButton radioButton_Einteilung1;
        private IST_Library.IST_RadioButton radioButton_Einteilung2;
        private IST_Library.IST_RadioButton radioButton_Einteilung3;
        private IST_Library.IST_RadioButton radioButton_Einteilung4;
        private IST_Library.IST_RadioButton radioButton_Einteilung5;
        /// <summary>
        /// The domain labels keep the spelling Domaine in both field and property names
        /// (Label_Domaine_Name, Label_Domaine_Kennwort, Label_Domaine_Benutzername).
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label_Domaine_Name;
        /// <summary>
        /// Two label fields on one line, each with its own property.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label_Domaine_Kennwort; private IST_Library.IST_Label9_BlackWhite label_Domaine_Benutzername;
        /// <summary>
        /// The three domain text box fields are spelled Domaine, but their properties are
        /// TextBox_Domain_Name, TextBox_Domain_Benutzername and TextBox_Domain_Kennwort, without
        /// the e.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_Domaine_Name;
        private IST_Library.IST_TextBox1 textBox_Domaine_Benutzername;
        /// <summary>
        /// Three fields are declared on this line: the domain password box, the image version list
        /// (IST_ComboBox1, exposed as ComboBox_VersionenImage) and the version display check box
        /// (exposed as CheckBox_VersionAnzeigen).
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_Domaine_Kennwort; private IST_Library.IST_ComboBox1 comboBox_VersionenImage; private IST_Library.IST_CheckBox checkBox_VersionAnzeigen;
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public DKI_Library.TypDKI.ListTorvetoEinstellungen DsTorvetoEinstellungen
        {
            // Reads through the code object on each call and caches nothing on the form. If Code
            // is replaced with another object, the next read returns that object's Einstellungen.
            get { return this.code.Einstellungen; }
            // Stores the list in the current code object, not on the form. For example, set this
            // property to list A while Code is X, then set Code to Y: the getter now returns Y's
            // Einstellungen, and A stays only with X.
            set { this.code.Einstellungen = value; }
        }

        /// <summary>
        /// Exposed as AdvancedWizard. That property has the same name as the control type's simple
        /// name.
        /// </summary>
        private AdvancedWizardControl.Wizard.AdvancedWizard advancedWizard;
        /// <summary>
        /// Private layout panel with no property.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        /// <summary>
        /// The five wizard page fields are private and have no properties in this class. Outside
        /// code cannot name them through this form.
        /// </summary>
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage1;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage2;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage3;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage4;
        private AdvancedWizardControl.WizardPages.AdvancedWizardPage advancedWizardPage5;
        /// <summary>
        /// The bottom panel, the top panel and panel19 are private and have no properties.
        /// </summary>
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Panel panel_Einrichter1_Top;
        private System.Windows.Forms.Panel panel19;
        /// <summary>
        /// Exposed as Label_Kopf.
        /// </summary>
        private IST_Library.IST_Label12 label_Kopf;
        /// <summary>
        /// Exposed as RichtText_Kopf, without "Box", while the footer box further down is exposed
        /// as RichtTextBox_Fuß.
        /// </summary>
        private IST_Library.IST_RichTextBox richtTextBox_Kopf;
        /// <summary>
        /// The back and cancel buttons are IST_Button2_Small, but the next button is
        /// IST_Button1_Small, and each property keeps its field's type.
        /// </summary>
        private IST_Library.IST_Button2_Small button_Zurück;
        /// <summary>
        /// Exposed as Button_Weiter; its property type is IST_Button1_Small, so assigning an
        /// IST_Button2_Small to it will not compile.
        /// </summary>
        private IST_Library.IST_Button1_Small button_Weiter;
        /// <summary>
        /// The field is named Abbrechen, but its public property is Button_Beenden, so callers use
        /// a different word than the field.
        /// </summary>
        private IST_Library.IST_Button2_Small button_Abbrechen;
        /// <summary>
        /// The name and image folder labels and their help labels are exposed under the same names
        /// with a capital first letter.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label_Name;
        private IST_Library.IST_Label9_BlackWhite label_ImageOrdner;
        /// <summary>
        /// This help label and label_Name_Hilfe are IST_Label9_BlueWhite, unlike the
        /// IST_Label9_BlackWhite caption labels next to them.
        /// </summary>
        private IST_Library.IST_Label9_BlueWhite label_Imageordner_Hilfe;
        private IST_Library.IST_Label9_BlueWhite label_Name_Hilfe;
        /// <summary>
        /// IST_TextBox, not the IST_TextBox1 used for most other text boxes here; TextBox_Name
        /// returns this exact type.
        /// </summary>
        private IST_Library.IST_TextBox textBox_Name;
        /// <summary>
        /// IST_ComboBox, exposed as ComboBox_ImageOrdner.
        /// </summary>
        private IST_Library.IST_ComboBox comboBox_ImageOrdner;
        /// <summary>
        /// Exposed as RadioButton_VersionManuell, next to RadioButton_VersionImage and the
        /// ComboBox_VersionenImage list.
        /// </summary>
        private IST_Library.IST_RadioButton radioButton_VersionManuell;
        private IST_Library.IST_RadioButton radioButton_VersionImage;
        /// <summary>
        /// This and the other isT_Label fields (the Label9 ones below and the Label10 ones further
        /// on) have no property, so only the class itself can refer to them.
        /// </summary>
        private IST_Library.IST_Label10_BlackWhite isT_Label10_BlackWhite1;
        /// <summary>
        /// Private panel with no property.
        /// </summary>
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// The field says Registrierung, but its property is CheckBox_WindowsAktivierung; the
        /// WinReg labels and inputs that follow keep WinReg in both names.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_WindowsRegistrierung;
        /// <summary>
        /// The Windows architecture, edition and version labels are exposed under matching Label_
        /// names.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label_WindowsArchitektur;
        private IST_Library.IST_Label9_BlackWhite label_WindowsEdition;
        private IST_Library.IST_Label9_BlackWhite label_WindowsVersion;
        /// <summary>
        /// The owner, product key and organisation labels are each exposed as a Label_WinReg_
        /// property.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label_WinReg_Besitzer;
        private IST_Library.IST_Label9_BlackWhite label_WinReg_Produktschlüssel;
        private IST_Library.IST_Label9_BlackWhite label_WinReg_Organisation;
        /// <summary>
        /// The organisation and owner boxes are IST_TextBox, not IST_TextBox1.
        /// </summary>
        private IST_Library.IST_TextBox textBox_WinReg_Organisation;
        private IST_Library.IST_TextBox textBox_WinReg_Besitzer;
        /// <summary>
        /// The product key is entered in an IST_ComboBox, not a text box, exposed as
        /// ComboBox_WinReg_Produktschlüssel.
        /// </summary>
        private IST_Library.IST_ComboBox comboBox_WinReg_Produktschlüssel;
        /// <summary>
        /// The two BeaufInstall radio buttons and the Stamm text box are exposed under the same
        /// names.
        /// </summary>
        private IST_Library.IST_RadioButton radioButton_BeaufInstall_Stamm;
        private IST_Library.IST_RadioButton radioButton_BeaufInstall_Individuell;
        /// <summary>
        /// IST_TextBox, exposed as TextBox_BeaufInstall_Stamm.
        /// </summary>
        private IST_Library.IST_TextBox textBox_BeaufInstall_Stamm;
        /// <summary>
        /// Private label with no property.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite isT_Label9_BlackWhite5;
        private IST_Library.IST_Label9_BlackWhite isT_Label9_BlackWhite13;
        private IST_Library.IST_Label9_BlackWhite isT_Label9_BlackWhite12;
        private IST_Library.IST_Label9_BlackWhite isT_Label9_BlackWhite11;
        private IST_Library.IST_Label9_BlackWhite isT_Label9_BlackWhite6;
        /// <summary>
        /// The Aufteilung labels are IST_Label9_WhiteBlue and the matching inputs are IST_TextBox1;
        /// every Aufteilung field has a property with a capital first letter.
        /// </summary>
        private IST_Library.IST_Label9_WhiteBlue label_Aufteilung1_C;
        /// <summary>
        /// Name box for set 1, which has no size box.
        /// </summary>
        private IST_Library.IST_TextBox1 textbox_Aufteilung1_Name_C;
        private IST_Library.IST_Label9_WhiteBlue label_Aufteilung2_C;
        private IST_Library.IST_TextBox1 textbox_Aufteilung2_Name_C;
        /// <summary>
        /// Size box for set 2's C entry; the properties keep the ß spelling, as in
        /// Textbox_Aufteilung2_Größe_C.
        /// </summary>
        private IST_Library.IST_TextBox1 textbox_Aufteilung2_Größe_C;
        /// <summary>
        /// Set 3 has C and D labels, but its only size box is for C.
        /// </summary>
        private IST_Library.IST_Label9_WhiteBlue label_Aufteilung3_C;
        private IST_Library.IST_Label9_WhiteBlue label_Aufteilung3_D;
        private IST_Library.IST_TextBox1 textbox_Aufteilung3_Größe_C;
        private IST_Library.IST_TextBox1 textbox_Aufteilung3_Name_D;
        private IST_Library.IST_TextBox1 textbox_Aufteilung3_Name_C;
        /// <summary>
        /// Set 4 has names for C and D, but its only size box is for D, the reverse of set 3.
        /// </summary>
        private IST_Library.IST_TextBox1 textbox_Aufteilung4_Name_D;
        private IST_Library.IST_TextBox1 textbox_Aufteilung4_Name_C;
        private IST_Library.IST_Label9_WhiteBlue label_Aufteilung4_D;
        private IST_Library.IST_Label9_WhiteBlue label_Aufteilung4_C;
        /// <summary>
        /// D size box of set 4, exposed as Textbox_Aufteilung4_Größe_D.
        /// </summary>
        private IST_Library.IST_TextBox1 textbox_Aufteilung4_Größe_D;
        /// <summary>
        /// Set 5 is the only set with label, name and size fields for both C and D.
        /// </summary>
        private IST_Library.IST_Label9_WhiteBlue label_Aufteilung5_D;
        private IST_Library.IST_Label9_WhiteBlue label_Aufteilung5_C;
        private IST_Library.IST_TextBox1 textbox_Aufteilung5_Größe_D;
        private IST_Library.IST_TextBox1 textbox_Aufteilung5_Größe_C;
        private IST_Library.IST_TextBox1 textbox_Aufteilung5_Name_D;
        private IST_Library.IST_TextBox1 textbox_Aufteilung5_Name_C;
        /// <summary>
        /// Private label with no property.
        /// </summary>
        private IST_Library.IST_Label10_BlackWhite label_D;
        /// <summary>
        /// Exposed as CheckBox_Standardbenutzer, together with the user name and password labels
        /// and text boxes declared above.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_Standardbenutzer;
        /// <summary>
        /// Private label with no property.
        /// </summary>
        private IST_Library.IST_Label10_BlackWhite isT_Label10_BlackWhite2;
        /// <summary>
        /// Exposed as CheckBox_Domaine; the domain text box properties use the spelling Domain
        /// instead.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_Domaine;
        /// <summary>
        /// Exposed as CheckBox_WindowsEinstellung_KennwortZeigen; the Drive part has its own
        /// password-display box, checkBox_Drive_KennwortZeigen.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_WindowsEinstellung_KennwortZeigen;
        /// <summary>
        /// The Drive check boxes, labels, text boxes and buttons are each exposed under the same
        /// name with a capital first letter.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_Drive_Install;
        private IST_Library.IST_Label9_BlackWhite label_Drive_Kennwort;
        /// <summary>
        /// IST_TextBox1, exposed as TextBox_Drive_Kennwort.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_Drive_Kennwort;
        private IST_Library.IST_Label9_BlackWhite label_Drive_InstallX86;
        /// <summary>
        /// Install path box for x86, paired with button_Drive_InstallX86 and named by
        /// toolTip_TextBox_Drive_InstallX86.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_Drive_InstallX86;
        /// <summary>
        /// A plain System.Windows.Forms.Button, not an IST_Library control, and its property
        /// Button_Drive_InstallX86 keeps that type.
        /// </summary>
        private System.Windows.Forms.Button button_Drive_InstallX86;
        private IST_Library.IST_Label9_BlackWhite label_Drive_InstallX64;
        /// <summary>
        /// Install path box for x64, paired with button_Drive_InstallX64 and
        /// toolTip_TextBox_Drive_InstallX64.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_Drive_InstallX64;
        /// <summary>
        /// Also a plain Button, exposed as Button_Drive_InstallX64.
        /// </summary>
        private System.Windows.Forms.Button button_Drive_InstallX64;
        /// <summary>
        /// Exposed as CheckBox_Drive_SchutzOn.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_Drive_SchutzOn;
        /// <summary>
        /// The DKI check box, labels and text boxes are exposed under the same names with a capital
        /// first letter.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_DKI_Einrichten;
        private IST_Library.IST_Label9_BlackWhite label_DKI_FreigabeVerzeichnis;
        private IST_Library.IST_TextBox1 textBox_DKI_FreigabeVerzeichnis;
        private IST_Library.IST_Label9_BlackWhite label_DKI_FreigabeBenutzer;
        private IST_Library.IST_TextBox1 textBox_DKI_FreigabeBenutzer;
        private IST_Library.IST_Label9_BlackWhite label_DKI_FreigabeKennwort;
        /// <summary>
        /// IST_TextBox1, exposed as TextBox_DKI_FreigabeKennwort.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_DKI_FreigabeKennwort;
        private IST_Library.IST_Label9_BlackWhite label_DKI_Paketeverzeichnis;
        /// <summary>
        /// Exposed as TextBox_DKI_Paketeverzeichnis.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_DKI_Paketeverzeichnis;
        private IST_Library.IST_Label9_BlackWhite label_DKI_Gruppe;
        /// <summary>
        /// IST_ComboBox, not IST_ComboBox1, exposed as ComboBox_DKI_Gruppe.
        /// </summary>
        private IST_Library.IST_ComboBox comboBox_DKI_Gruppe;
        /// <summary>
        /// Exposed as CheckBox_Drive_KennwortZeigen, the last property of the class, though it is
        /// declared among the DKI fields.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_Drive_KennwortZeigen;
        /// <summary>
        /// None of the HDG fields from here on has a property in this class, unlike the Drive and
        /// DKI groups, so outside code cannot reach them through this form.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_HDG_Install;
        private IST_Library.IST_Label9_BlackWhite label_HDG_Kennwort;
        private IST_Library.IST_TextBox1 textBox_HDG_Kennwort;
        /// <summary>
        /// A second HDG check box with Kennwort in its name, next to the HDG password box, and also
        /// private.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_HDG_Kennwort;
        private IST_Library.IST_Label9_BlackWhite label_HDG_Lizenz;
        /// <summary>
        /// The HDG licence and master name boxes are IST_ComboBox1, while the HDG master port is
        /// entered in a text box.
        /// </summary>
        private IST_Library.IST_ComboBox1 comboBox_HDG_Lizenz;
        private IST_Library.IST_Label9_BlackWhite label_HDG_MasterName;
        private IST_Library.IST_ComboBox1 comboBox_HDG_MasterName;
        private IST_Library.IST_Label9_BlackWhite label_HDG_MasterPort;
        /// <summary>
        /// IST_TextBox1, so the port is held as text in the control.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_HDG_MasterPort;
        /// <summary>
        /// Private label with no property.
        /// </summary>
        private IST_Library.IST_Label10_BlackWhite isT_Label10_BlackWhite4;
        /// <summary>
        /// panel1 and panel2 are private and have no properties.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Exposed as RichtTextBox_Fuß, with Box in the property name, unlike RichtText_Kopf.
        /// </summary>
        private IST_Library.IST_RichTextBox richtTextBox_Fuß;
        /// <summary>
        /// The two Label10 labels here are private and have no properties.
        /// </summary>
        private IST_Library.IST_Label10_BlackWhite isT_Label10_BlackWhite5;
        private IST_Library.IST_Label10_BlackWhite isT_Label10_BlackWhite3;
        /// <summary>
        /// The HDG install fields mirror the Drive ones, with a label, text box and plain Button
        /// for each of x86 and x64. They are declared out of order and none of them is exposed.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label_HDG_InstallX86;
        private IST_Library.IST_TextBox1 textBox_HDG_InstallX64;
        /// <summary>
        /// Plain System.Windows.Forms.Button paired with textBox_HDG_InstallX64.
        /// </summary>
        private System.Windows.Forms.Button button_HDG_InstallX64;
        private IST_Library.IST_Label9_BlackWhite label_HDG_InstallX64;
        /// <summary>
        /// Plain System.Windows.Forms.Button paired with textBox_HDG_InstallX86.
        /// </summary>
        private System.Windows.Forms.Button button_HDG_InstallX86;
        private IST_Library.IST_TextBox1 textBox_HDG_InstallX86;
        /// <summary>
        /// The DKI user name and password labels and boxes are exposed under the same names with a
        /// capital first letter.
        /// </summary>
        private IST_Library.IST_Label9_BlackWhite label_DKI_BenutzerName;
        private IST_Library.IST_Label9_BlackWhite label_DKI_BenutzerKennwort;
        private IST_Library.IST_TextBox1 textBox_DKI_BenutzerName;
        /// <summary>
        /// IST_TextBox1, exposed as TextBox_DKI_BenutzerKennwort.
        /// </summary>
        private IST_Library.IST_TextBox1 textBox_DKI_BenutzerKennwort;
        /// <summary>
        /// Four separate System.Windows.Forms.ToolTip fields, each named after one install path
        /// text box (HDG and Drive, x86 and x64). None has a property.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_TextBox_HDG_InstallX86;
        /// <summary>
        /// Named after textBox_HDG_InstallX64.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_TextBox_HDG_InstallX64;
        /// <summary>
        /// Named after textBox_Drive_InstallX86, whose text box is exposed even though this tooltip
        /// is not.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_TextBox_Drive_InstallX86;
        /// <summary>
        /// Named after textBox_Drive_InstallX64.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_TextBox_Drive_InstallX64;
        /// <summary>
        /// Declared last, after the tooltips, but exposed as CheckBox_Drive_DKDinstall among the
        /// other Drive properties.
        /// </summary>
        private IST_Library.IST_CheckBox checkBox_Drive_DKDinstall;

        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public Form_TORVETO_WizardBetriebssystem_Code Code { get => code; set => code = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public AdvancedWizardControl.Wizard.AdvancedWizard AdvancedWizard { get => advancedWizard; set => advancedWizard = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label12 Label_Kopf { get => label_Kopf; set => label_Kopf = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RichTextBox RichtText_Kopf { get => richtTextBox_Kopf; set => richtTextBox_Kopf = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RichTextBox RichtTextBox_Fuß { get => richtTextBox_Fuß; set => richtTextBox_Fuß = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Button2_Small Button_Zurück { get => button_Zurück; set => button_Zurück = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Button1_Small Button_Weiter { get => button_Weiter; set => button_Weiter = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Button2_Small Button_Beenden { get => button_Abbrechen; set => button_Abbrechen = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Name { get => label_Name; set => label_Name = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlueWhite Label_Name_Hilfe { get => label_Name_Hilfe; set => label_Name_Hilfe = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox TextBox_Name { get => textBox_Name; set => textBox_Name = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_ImageOrdner { get => label_ImageOrdner; set => label_ImageOrdner = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlueWhite Label_Imageordner_Hilfe { get => label_Imageordner_Hilfe; set => label_Imageordner_Hilfe = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_ComboBox ComboBox_ImageOrdner { get => comboBox_ImageOrdner; set => comboBox_ImageOrdner = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_VersionAnzeigen { get => checkBox_VersionAnzeigen; set => checkBox_VersionAnzeigen = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_VersionImage { get => radioButton_VersionImage; set => radioButton_VersionImage = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_ComboBox1 ComboBox_VersionenImage { get => comboBox_VersionenImage; set => comboBox_VersionenImage = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_VersionManuell { get => radioButton_VersionManuell; set => radioButton_VersionManuell = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_WindowsVersion { get => label_WindowsVersion; set => label_WindowsVersion = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_WindowsEdition { get => label_WindowsEdition; set => label_WindowsEdition = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_WindowsArchitektur { get => label_WindowsArchitektur; set => label_WindowsArchitektur = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_ComboBox1 ComboBox_WindowsVersion { get => comboBox_WindowsVersion; set => comboBox_WindowsVersion = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_ComboBox1 ComboBox_WindowsEdition { get => comboBox_WindowsEdition; set => comboBox_WindowsEdition = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_ComboBox1 ComboBox_WindowsArchitektur { get => comboBox_WindowsArchitektur; set => comboBox_WindowsArchitektur = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_WindowsAktivierung { get => checkBox_WindowsRegistrierung; set => checkBox_WindowsRegistrierung = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_WinReg_Produktschlüssel { get => label_WinReg_Produktschlüssel; set => label_WinReg_Produktschlüssel = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_WinReg_Besitzer { get => label_WinReg_Besitzer; set => label_WinReg_Besitzer = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_WinReg_Organisation { get => label_WinReg_Organisation; set => label_WinReg_Organisation = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_ComboBox ComboBox_WinReg_Produktschlüssel { get => comboBox_WinReg_Produktschlüssel; set => comboBox_WinReg_Produktschlüssel = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox TextBox_WinReg_Organisation { get => textBox_WinReg_Organisation; set => textBox_WinReg_Organisation = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox TextBox_WinReg_Besitzer { get => textBox_WinReg_Besitzer; set => textBox_WinReg_Besitzer = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_BeaufInstall_Stamm { get => radioButton_BeaufInstall_Stamm; set => radioButton_BeaufInstall_Stamm = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_BeaufInstall_Individuell { get => radioButton_BeaufInstall_Individuell; set => radioButton_BeaufInstall_Individuell = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox TextBox_BeaufInstall_Stamm { get => textBox_BeaufInstall_Stamm; set => textBox_BeaufInstall_Stamm = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_Einteilung1 { get => radioButton_Einteilung1; set => radioButton_Einteilung1 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_Einteilung2 { get => radioButton_Einteilung2; set => radioButton_Einteilung2 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_Einteilung3 { get => radioButton_Einteilung3; set => radioButton_Einteilung3 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_Einteilung4 { get => radioButton_Einteilung4; set => radioButton_Einteilung4 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_RadioButton RadioButton_Einteilung5 { get => radioButton_Einteilung5; set => radioButton_Einteilung5 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_WhiteBlue Label_Aufteilung1_C { get => label_Aufteilung1_C; set => label_Aufteilung1_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung1_Name_C { get => textbox_Aufteilung1_Name_C; set => textbox_Aufteilung1_Name_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_WhiteBlue Label_Aufteilung2_C { get => label_Aufteilung2_C; set => label_Aufteilung2_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung2_Größe_C { get => textbox_Aufteilung2_Größe_C; set => textbox_Aufteilung2_Größe_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung2_Name_C { get => textbox_Aufteilung2_Name_C; set => textbox_Aufteilung2_Name_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_WhiteBlue Label_Aufteilung3_C { get => label_Aufteilung3_C; set => label_Aufteilung3_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_WhiteBlue Label_Aufteilung3_D { get => label_Aufteilung3_D; set => label_Aufteilung3_D = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung3_Größe_C { get => textbox_Aufteilung3_Größe_C; set => textbox_Aufteilung3_Größe_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung3_Name_D { get => textbox_Aufteilung3_Name_D; set => textbox_Aufteilung3_Name_D = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung3_Name_C { get => textbox_Aufteilung3_Name_C; set => textbox_Aufteilung3_Name_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung4_Name_D { get => textbox_Aufteilung4_Name_D; set => textbox_Aufteilung4_Name_D = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung4_Name_C { get => textbox_Aufteilung4_Name_C; set => textbox_Aufteilung4_Name_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_WhiteBlue Label_Aufteilung4_D { get => label_Aufteilung4_D; set => label_Aufteilung4_D = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_WhiteBlue Label_Aufteilung4_C { get => label_Aufteilung4_C; set => label_Aufteilung4_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung4_Größe_D { get => textbox_Aufteilung4_Größe_D; set => textbox_Aufteilung4_Größe_D = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_WhiteBlue Label_Aufteilung5_D { get => label_Aufteilung5_D; set => label_Aufteilung5_D = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_WhiteBlue Label_Aufteilung5_C { get => label_Aufteilung5_C; set => label_Aufteilung5_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung5_Größe_D { get => textbox_Aufteilung5_Größe_D; set => textbox_Aufteilung5_Größe_D = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung5_Größe_C { get => textbox_Aufteilung5_Größe_C; set => textbox_Aufteilung5_Größe_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung5_Name_D { get => textbox_Aufteilung5_Name_D; set => textbox_Aufteilung5_Name_D = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 Textbox_Aufteilung5_Name_C { get => textbox_Aufteilung5_Name_C; set => textbox_Aufteilung5_Name_C = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Desktop_Papierkorb { get => checkBox_Desktop_Papierkorb; set => checkBox_Desktop_Papierkorb = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Desktop_Systemsteuerung { get => checkBox_Desktop_Systemsteuerung; set => checkBox_Desktop_Systemsteuerung = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Desktop_Netzwerk { get => checkBox_Desktop_Netzwerk; set => checkBox_Desktop_Netzwerk = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Desktop_Benutzerdateien { get => checkBox__Desktop_Benutzerdateien; set => checkBox__Desktop_Benutzerdateien = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Desktop_Computer { get => checkBox_Desktop_Computer; set => checkBox_Desktop_Computer = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_AdminKennwort { get => textBox_AdminKennwort; set => textBox_AdminKennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_AdminAktivieren { get => checkBox_AdminAktivieren; set => checkBox_AdminAktivieren = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Standardbenutzer { get => checkBox_Standardbenutzer; set => checkBox_Standardbenutzer = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Standardbenutzer_Kennwort { get => label_Standardbenutzer_Kennwort; set => label_Standardbenutzer_Kennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Standardbenutzer_Name { get => label_Standardbenutzer_Name; set => label_Standardbenutzer_Name = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_Standardbenutzer_Name { get => textBox_Standardbenutzer_Name; set => textBox_Standardbenutzer_Name = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_Standardbenutzer_Kennwort { get => textBox_Standardbenutzer_Kennwort; set => textBox_Standardbenutzer_Kennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Domaine { get => checkBox_Domaine; set => checkBox_Domaine = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_DKI_BenutzerName { get => label_DKI_BenutzerName; set => label_DKI_BenutzerName = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_DKI_BenutzerKennwort { get => label_DKI_BenutzerKennwort; set => label_DKI_BenutzerKennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_DKI_BenutzerName { get => textBox_DKI_BenutzerName; set => textBox_DKI_BenutzerName = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_DKI_BenutzerKennwort { get => textBox_DKI_BenutzerKennwort; set => textBox_DKI_BenutzerKennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Domaine_Name { get => label_Domaine_Name; set => label_Domaine_Name = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Domaine_Kennwort { get => label_Domaine_Kennwort; set => label_Domaine_Kennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Domaine_Benutzername { get => label_Domaine_Benutzername; set => label_Domaine_Benutzername = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_Domain_Name { get => textBox_Domaine_Name; set => textBox_Domaine_Name = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_Domain_Benutzername { get => textBox_Domaine_Benutzername; set => textBox_Domaine_Benutzername = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_Domain_Kennwort { get => textBox_Domaine_Kennwort; set => textBox_Domaine_Kennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_WindowsEinstellung_KennwortZeigen { get => checkBox_WindowsEinstellung_KennwortZeigen; set => checkBox_WindowsEinstellung_KennwortZeigen = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Drive_Install { get => checkBox_Drive_Install; set => checkBox_Drive_Install = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Drive_Kennwort { get => label_Drive_Kennwort; set => label_Drive_Kennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_Drive_Kennwort { get => textBox_Drive_Kennwort; set => textBox_Drive_Kennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Drive_InstallX86 { get => label_Drive_InstallX86; set => label_Drive_InstallX86 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_Drive_InstallX86 { get => textBox_Drive_InstallX86; set => textBox_Drive_InstallX86 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public System.Windows.Forms.Button Button_Drive_InstallX86 { get => button_Drive_InstallX86; set => button_Drive_InstallX86 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_Drive_InstallX64 { get => label_Drive_InstallX64; set => label_Drive_InstallX64 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_Drive_InstallX64 { get => textBox_Drive_InstallX64; set => textBox_Drive_InstallX64 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public System.Windows.Forms.Button Button_Drive_InstallX64 { get => button_Drive_InstallX64; set => button_Drive_InstallX64 = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Drive_SchutzOn { get => checkBox_Drive_SchutzOn; set => checkBox_Drive_SchutzOn = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Drive_DKDinstall { get => checkBox_Drive_DKDinstall; set => checkBox_Drive_DKDinstall = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_DKI_Einrichten { get => checkBox_DKI_Einrichten; set => checkBox_DKI_Einrichten = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_DKI_FreigabeVerzeichnis { get => label_DKI_FreigabeVerzeichnis; set => label_DKI_FreigabeVerzeichnis = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_DKI_FreigabeVerzeichnis { get => textBox_DKI_FreigabeVerzeichnis; set => textBox_DKI_FreigabeVerzeichnis = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_DKI_FreigabeBenutzer { get => label_DKI_FreigabeBenutzer; set => label_DKI_FreigabeBenutzer = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_DKI_FreigabeBenutzer { get => textBox_DKI_FreigabeBenutzer; set => textBox_DKI_FreigabeBenutzer = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_DKI_FreigabeKennwort { get => label_DKI_FreigabeKennwort; set => label_DKI_FreigabeKennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_DKI_FreigabeKennwort { get => textBox_DKI_FreigabeKennwort; set => textBox_DKI_FreigabeKennwort = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_DKI_Paketeverzeichnis { get => label_DKI_Paketeverzeichnis; set => label_DKI_Paketeverzeichnis = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_TextBox1 TextBox_DKI_Paketeverzeichnis { get => textBox_DKI_Paketeverzeichnis; set => textBox_DKI_Paketeverzeichnis = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_Label9_BlackWhite Label_DKI_Gruppe { get => label_DKI_Gruppe; set => label_DKI_Gruppe = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_ComboBox ComboBox_DKI_Gruppe { get => comboBox_DKI_Gruppe; set => comboBox_DKI_Gruppe = value; }
        /// <summary>
        /// Schnittstellendefinition
        /// </summary>
        public IST_Library.IST_CheckBox CheckBox_Drive_KennwortZeigen { get => checkBox_Drive_KennwortZeigen; set => checkBox_Drive_KennwortZeigen = value; }
    }
}
