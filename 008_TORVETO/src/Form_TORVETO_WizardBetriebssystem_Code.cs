/*
 * Drives a five-page wizard form that edits one TORVETO settings record for an operating-system
 * installation: image folder and Windows version, disk partition layout, logon accounts, and the
 * Drive and HDGUARD setup options. Init_Main copies the record held in _einstellungen into the
 * form's controls page by page, sets which controls are enabled, and runs the combined page check;
 * after that the form forwards its events to the public handlers here. Page checks write their
 * messages into the footer box and decide whether the Weiter button is enabled. On Speichern the
 * Übernehmen methods copy control values back into _einstellungen, and Save_Main resolves each
 * referenced sub-record to a database IDX by lookup or insert before writing the settings row
 * itself. The flags _changeValueByInit and _changeVersionByInit mute event handlers while code
 * fills in values, and _beenden tracks whether the current values were saved and passed every
 * check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using DKI_Library;
using static DKI_Library.TypDKI;

using SQL_Library;
using static SQL_Library.Typ;

using MiriLia;

using LanriRia;
using DksMBox = LanriRia.DksMBox;

using TORVETO.RESOURCE;

namespace TORVETO
{
    /// <summary>
    /// The expected call order is: construct with the form, assign Einstellungen, call Init_Main,
    /// then let the form route its control events to the public *_Click, *_Changed and *_KeyPress
    /// methods below. All state lives in the private fields; the form holds the controls only.
    /// </summary>
    public class Form_TORVETO_WizardBetriebssystem_Code
    {
        /// <summary>
        /// Every control read and write in this class goes through this reference; the class
        /// creates no controls of its own.
        /// </summary>
        readonly Form_TORVETO_WizardBetriebssystem _form;
        /// <summary>
        /// Base window title; TextBox_Name_TextChanged puts the record name after it.
        /// </summary>
        readonly string textMain;

        /// <summary>
        /// Set just before Init_Page00_ComboBox_ImageOrdner selects the stored folder. The next
        /// call of ComboBox_ImageOrdner_SelectedIndexChanged clears it and returns, so the image
        /// info that came with the record is not reloaded from the folder while the wizard is being
        /// filled.
        /// </summary>
        bool _changeVersionByInit;
        bool _enableButtonSpeichern;

        /// <summary>
        /// Must be assigned before Init_Main, because every Init_Page method reads from it.
        /// Speichern_Main writes the control values back into it and Save_Main fills in the IDX
        /// references, so after a save a caller reading this property sees the database IDX values.
        /// </summary>
        public ListTorvetoEinstellungen Einstellungen
        {
            get { return _einstellungen; }
            set { _einstellungen = value; }
        }


        /// <summary>
        /// With ist true as set here, Button_Weiter and Button_Zurück step over the Drive page,
        /// Check_Page03_Main passes at once, Check_Page04_Main runs its checks, and Speichern_Main
        /// takes the guard values from the HDGUARD page through Übernehmen_Page04.
        /// </summary>
        bool ist = true; //Änderung 16.03.2017

        ListTorvetoEinstellungen _einstellungen = default(ListTorvetoEinstellungen);
        /// <summary>
        /// These three lists are taken from torveto_DB_Einstellungen in Init_Main and feed the
        /// image-folder, Windows-version and edition ComboBoxes on page 00.
        /// </summary>
        List<TabelleWinImageOrdner> _listImageOrdner = new List<TabelleWinImageOrdner>();
        List<WindowsName> _listWindowsName = new List<WindowsName>();
        List<WindowsEditions> _listWindowsEdition = new List<WindowsEditions>();
        /// <summary>
        /// True while code fills controls. Handlers that test it return at once, so programmatic
        /// changes are not treated as user edits and do not reset _beenden or recompute the system
        /// settings.
        /// </summary>
        bool _changeValueByInit = false;
        /// <summary>
        /// True after Init_Main's Check_Gesamt passed, or after a successful save followed by a
        /// passing Check_Gesamt. Set_Button_Weiter then shows the Beenden caption on pages 03 and
        /// 04. Change_Value, a failing Check_Weiter and
        /// Init_Page00_Enable_BeaudsichtigteInstallation reset it to false.
        /// </summary>
        bool _beenden = false;
        bool _checkUI = true;


        #region Code: Funktion/Ereignis bzw. Attribute
        #region Initialisieren

        /// <summary>
        /// Only stores the form and the title; no control is touched until Init_Main runs.
        /// </summary>
        public Form_TORVETO_WizardBetriebssystem_Code(Form_TORVETO_WizardBetriebssystem form, string text)
        {
            _form = form;
            textMain = text;
        }
        /// <summary>
        /// The lists are read first because the ComboBox fill methods of page 00 use them. Page
        /// names must be set before anything compares CurrentPage.Name, and all pages are filled
        /// before Check_Gesamt so the combined check sees the loaded values.
        /// </summary>
        public void Init_Main()
        {
            _listImageOrdner = ti.torveto_DB_Einstellungen.ListImageOrdner;
            _listWindowsName = ti.torveto_DB_Einstellungen.ListSystem_Name;
            _listWindowsEdition = ti.torveto_DB_Einstellungen.ListSystem_Edition;

            Init_Form();
            Init_Wizard_Pages();
            Init_Page00_Main();
            Init_Page01();
            Init_Page02();
            Init_Page03_Main();
            Init_Page04_Main();
            // Because this runs on freshly loaded values, a stored record that already passes
            // every page opens with the Beenden caption on the last page instead of Speichern,
            // with no save needed.
            _beenden = Check_Gesamt();
            Set_ButtonMain();
            
            // Abort stays the result unless the Beenden branch of Button_Weiter sets OK before
            // closing, so closing by Abbrechen or the window leaves Abort for the caller.
            _form.DialogResult = System.Windows.Forms.DialogResult.Abort;
        }


        public void Init_Form()
        {

        }
        /// <summary>
        /// The names assigned here, taken from the resource strings, are the only key by which
        /// Init_Page_Main, Set_Button_Zurück, Set_Button_Weiter, Check_Weiter and the navigation in
        /// Button_Weiter and Button_Zurück recognise the current page. The page order 0 to 4 is
        /// fixed by the wizard itself.
        /// </summary>
        void Init_Wizard_Pages()
        {
            _form.AdvancedWizard.WizardPages[0].Name = Resource_WizardBetriebssystem.Page00__Name_Installation;
            _form.AdvancedWizard.WizardPages[1].Name = Resource_WizardBetriebssystem.Page01__Name_Festplatte;
            _form.AdvancedWizard.WizardPages[2].Name = Resource_WizardBetriebssystem.Page02__Name_WindowsEinstellung;
            _form.AdvancedWizard.WizardPages[3].Name = Resource_WizardBetriebssystem.Page03__Name_Drive;
            _form.AdvancedWizard.WizardPages[4].Name = Resource_WizardBetriebssystem.Page04__Name_HDGUARD;
        }
        /// <summary>
        /// Init_Page_Main
        /// </summary>
        public void Init_Page_Main()
        {
            // Each branch compares the current page name with one of the names set in
            // Init_Wizard_Pages and sets header label and header text for that page; a name that
            // matches none leaves the header as it was.
            string strPage = _form.AdvancedWizard.CurrentPage.Name;
            if (strPage == Resource_WizardBetriebssystem.Page00__Name_Installation)
            {
                _form.Label_Kopf.Text = Resource_WizardBetriebssystem.Page00_Kopf_Label_Installation;
                _form.RichtText_Kopf.Text = Resource_WizardBetriebssystem.Page00_Kopf_Text;
            }
            if (strPage == Resource_WizardBetriebssystem.Page01__Name_Festplatte)
            {
                _form.Label_Kopf.Text = Resource_WizardBetriebssystem.Page01_Kopf_Label_Festplatte;
                _form.RichtText_Kopf.Text = Resource_WizardBetriebssystem.Page01_Kopf_Text;
            }
            if (strPage == Resource_WizardBetriebssystem.Page02__Name_WindowsEinstellung)
            {
                _form.Label_Kopf.Text = Resource_WizardBetriebssystem.Page02_Kopf_Label_WindowsEinstellung;
                _form.RichtText_Kopf.Text = Resource_WizardBetriebssystem.Page02_Kopf_Text;
            }
            if (strPage == Resource_WizardBetriebssystem.Page03__Name_Drive)
            {
                _form.Label_Kopf.Text = Resource_WizardBetriebssystem.Page03_Kopf_Label_Drive;
                _form.RichtText_Kopf.Text = Resource_WizardBetriebssystem.Page03_Kopf_Text;
            }
            if (strPage == Resource_WizardBetriebssystem.Page04__Name_HDGUARD)
            {
                _form.Label_Kopf.Text = Resource_WizardBetriebssystem.Page04_Kopf_Label_HDGUARD;
                _form.RichtText_Kopf.Text = Resource_WizardBetriebssystem.Page04_Kopf_Text;
            }
        }
        /// <summary>
        /// The order matters: the version radio button is set before the Windows ComboBoxes because
        /// those restore the stored version, edition and architecture only in manual mode, and
        /// CheckBox_VersionAnzeigen is set before Init_Page00_ComboBox_ImageVersion because that
        /// method reads it to pick the list.
        /// </summary>
        void Init_Page00_Main()
        {
            _changeValueByInit = true;
            _form.Label_Name_Hilfe.Text = Resource_WizardBetriebssystem.Page00_Label_Hilfe_Name;
            _form.Label_Imageordner_Hilfe.Text = Resource_WizardBetriebssystem.Page00_Label_Hilfe_Imageordner;

            _form.TextBox_Name.Text = _einstellungen.Einstellungen.Name;

            Init_Page00_ComboBox_ImageOrdner();
            // IDX_WinImageInfo of -1 marks a record whose Windows version was entered by hand; any
            // other value refers to an image version, so for example IDX 3 checks
            // RadioButton_VersionImage.
            if (_einstellungen.System.IDX_WinImageInfo != -1)
                _form.RadioButton_VersionImage.Checked = true;
            else
                _form.RadioButton_VersionManuell.Checked = true;


            // Must come before Init_Page00_ComboBox_ImageVersion, which chooses between
            // WinImageInfo and WinImageInfoCheck from this box.
            _form.CheckBox_VersionAnzeigen.Checked = _einstellungen.Einstellungen.System_Check;

            Init_Page00_ComboBox_ImageVersion();
            string strSelect;

            _form.ComboBox_VersionenImage.Enabled = false;
            strSelect = _form.ComboBox_VersionenImage.Text;
            _form.ComboBox_VersionenImage.Enabled = true;
            strSelect = _form.ComboBox_VersionenImage.Text;
            _form.ComboBox_VersionenImage.Enabled = false;
            strSelect = _form.ComboBox_VersionenImage.Text;

            // Version is filled before edition because Init_Page00_ComboBox_WindowsEdition builds
            // its list from the text of ComboBox_WindowsVersion.
            Init_Page00_ComboBox_WindowsVersion();
            Init_Page00_ComboBox_WindowsEdition();
            Init_Page00_ComboBox_WindowsArchitektur();

            Init_Page00_ComboBox_WindowsKey();
            // Activation counts as on exactly when the stored product key is non-empty; the key,
            // owner and organisation were already filled by Init_Page00_ComboBox_WindowsKey.
            _form.CheckBox_WindowsAktivierung.Checked = !string.IsNullOrEmpty(_einstellungen.WinReg.Key);

            // Both radio buttons are driven by one flag, so one of them ends up checked:
            // individual names when PcName_Individuell is true, the name stem otherwise.
            _form.RadioButton_BeaufInstall_Individuell.Checked = _einstellungen.Einstellungen.PcName_Individuell;
            _form.RadioButton_BeaufInstall_Stamm.Checked = !_einstellungen.Einstellungen.PcName_Individuell;

            _form.TextBox_BeaufInstall_Stamm.Text = _einstellungen.Einstellungen.PcName_Stamm;


            Init_Page00_Enable();
            Init_Page00_Enable_WindowsAktivierung();


            // Fills the footer with the page-00 messages for the loaded record right away, before
            // the user changes anything.
            Check_Page00_Main();
            _changeValueByInit = false;
        }
        /// <summary>
        /// Name and image folder are the gate for the rest of page 00: if either is empty after
        /// trimming, every version, activation and computer-name control is disabled. For example a
        /// name of three spaces disables them all. When both are filled, the three sub-methods
        /// narrow the enabling again by radio button and checkbox state.
        /// </summary>
        void Init_Page00_Enable()
        {
            bool enable = true;

            if (string.IsNullOrEmpty(_form.ComboBox_ImageOrdner.Text.Trim()) || string.IsNullOrEmpty(_form.TextBox_Name.Text.Trim()))
                enable = false;

            _form.RadioButton_VersionImage.Enabled = enable;
            _form.RadioButton_VersionManuell.Enabled = enable;
            _form.ComboBox_VersionenImage.Enabled = enable;
            _form.CheckBox_VersionAnzeigen.Enabled = enable;
            _form.Label_WindowsVersion.Enabled = enable;
            _form.Label_WindowsEdition.Enabled = enable;
            _form.Label_WindowsArchitektur.Enabled = enable;
            _form.ComboBox_WindowsVersion.Enabled = enable;
            _form.ComboBox_WindowsEdition.Enabled = enable;
            _form.ComboBox_WindowsArchitektur.Enabled = enable;

            _form.CheckBox_WindowsAktivierung.Enabled = enable;

            _form.RadioButton_BeaufInstall_Individuell.Enabled = enable;
            _form.RadioButton_BeaufInstall_Stamm.Enabled = enable;
            _form.TextBox_BeaufInstall_Stamm.Enabled = enable;

            // Enabling everything first and then narrowing keeps the controls consistent: the
            // sub-methods disable the half that does not apply, such as the three manual version
            // boxes while image mode is chosen.
            if (enable == true)
            {
                Init_Page00_EnableVersion();
                Init_Page00_Enable_WindowsAktivierung();
                Init_Page00_Enable_BeaudsichtigteInstallation();
            }
        }
        /// <summary>
        /// Image mode enables the image version box and CheckBox_VersionAnzeigen; manual mode
        /// enables version, edition and architecture instead. Set_Button_Weiter runs at the end so
        /// the button reflects the new enabling, since Check_Page00_Main looks at Enabled and
        /// Checked of these controls.
        /// </summary>
        void Init_Page00_EnableVersion()
        {
            bool value = _form.RadioButton_VersionImage.Checked;
            _form.ComboBox_VersionenImage.Enabled = value;
            _form.CheckBox_VersionAnzeigen.Enabled = value;
            _form.Label_WindowsVersion.Enabled = !value;
            _form.Label_WindowsEdition.Enabled = !value;
            _form.Label_WindowsArchitektur.Enabled = !value;
            _form.ComboBox_WindowsVersion.Enabled = !value;
            _form.ComboBox_WindowsEdition.Enabled = !value;
            _form.ComboBox_WindowsArchitektur.Enabled = !value;

            Set_Button_Weiter();
        }
        /// <summary>
        /// Fills the folder list from ListImageOrdner and selects the stored folder.
        /// ComboBox.FindString matches case-insensitively by prefix, so a stored "Win10" selects
        /// the first item starting with that text, such as "Win10_Pro"; with no match the box text
        /// is cleared and nothing is selected.
        /// </summary>
        void Init_Page00_ComboBox_ImageOrdner()
        {
            if (_listImageOrdner == null)
                return;

            _form.ComboBox_ImageOrdner.Items.Clear();
            foreach (var value in ti.torveto_DB_Einstellungen.ListImageOrdner)
                _form.ComboBox_ImageOrdner.Items.Add(value.Ordner);

            int findOK = _form.ComboBox_ImageOrdner.FindString(_einstellungen.Einstellungen.ImageOrdner);
            if (findOK == -1)
                _form.ComboBox_ImageOrdner.Text = string.Empty;
            else
            {
                // Setting SelectedIndex raises SelectedIndexChanged; the flag makes that handler
                // return without reloading the image info of the folder.
                _changeVersionByInit = true;
                _form.ComboBox_ImageOrdner.SelectedIndex = findOK;
            }
        }
        /// <summary>
        /// Fills the image version box with the Show texts of the record's image info and sets the
        /// stored version as the enabled-state text. If the record has no image info (null or no
        /// entries) the method returns before touching the box, so earlier items stay.
        /// </summary>
        void Init_Page00_ComboBox_ImageVersion()
        {
            var win = _einstellungen.WinImageInfo;
            if (win == null)
                return;
            if (win.Count < 1)
                return;

            // With CheckBox_VersionAnzeigen checked the items come from WinImageInfoCheck, which
            // ListWinImageInfo_Get_Check fills in ComboBox_ImageOrdner_SelectedIndexChanged.
            if (_form.CheckBox_VersionAnzeigen.Checked)
                win = _einstellungen.WinImageInfoCheck;

            _form.ComboBox_VersionenImage.Items.Clear();
            foreach (var value in win)
                _form.ComboBox_VersionenImage.Items.Add(value.Show);

            _form.ComboBox_VersionenImage.TextDisable = string.Empty;

            // A manual record (IDX -1) shows no image version.
            if (_einstellungen.System.IDX_WinImageInfo == -1)
            {
                _form.ComboBox_VersionenImage.TextEnable = string.Empty;
            }
            else
            {
                // The stored entry is looked up by IDX in WinImageInfo, not in the list shown, and
                // its Show text becomes the enabled-state text; an entry with a null Show text
                // leaves TextEnable as it was.
                var value = _einstellungen.WinImageInfo.Find(p => p.IDX == _einstellungen.System.IDX_WinImageInfo);
                if (value.Show == null)
                    return;      

                _form.ComboBox_VersionenImage.TextEnable = value.Show;
            }
        }
        /// <summary>
        /// All Windows names are offered; the stored version text is restored only in manual mode,
        /// so in image mode the box starts empty.
        /// </summary>
        void Init_Page00_ComboBox_WindowsVersion()
        {
            _form.ComboBox_WindowsVersion.Items.Clear();

            if (_listWindowsName != null)
            {
                foreach (var value in _listWindowsName)
                    _form.ComboBox_WindowsVersion.Items.Add(value.Name);
            }

            if (_form.RadioButton_VersionManuell.Checked)
                _form.ComboBox_WindowsVersion.Text = _einstellungen.System.Windows_Version;
            else
                _form.ComboBox_WindowsVersion.Text = string.Empty;
        }
        /// <summary>
        /// Editions depend on the chosen version: the version text is looked up in
        /// _listWindowsName, its Key is matched against WindowsEditions.Windows, and the Edition
        /// entries of that item become the choices. With no version text the edition box is emptied
        /// and left without items.
        /// </summary>
        void Init_Page00_ComboBox_WindowsEdition()
        {
            _form.ComboBox_WindowsEdition.Items.Clear();
            var nameVersion = _form.ComboBox_WindowsVersion.Text;
            if (string.IsNullOrEmpty(nameVersion))
            {
                _form.ComboBox_WindowsEdition.Text = string.Empty;
                return;
            }
            
            var ds = _listWindowsName.Find(w => w.Name == nameVersion);
            var list = _listWindowsEdition.Find(w => w.Windows == ds.Key);
            foreach (var value in list.Edition)
                _form.ComboBox_WindowsEdition.Items.Add(value);

            if (_form.RadioButton_VersionManuell.Checked)
                _form.ComboBox_WindowsEdition.Text = _einstellungen.System.Windows_Edition;
            else
                _form.ComboBox_WindowsEdition.Text = string.Empty;
        }
        /// <summary>
        /// Only the two fixed entries are offered. Übernehmen_Page00_System treats exactly "x86" as
        /// 32-bit; every other text, including "x64", sets Architektur64 to true.
        /// </summary>
        void Init_Page00_ComboBox_WindowsArchitektur()
        {
            _form.ComboBox_WindowsArchitektur.Items.Clear();
            _form.ComboBox_WindowsArchitektur.Enabled = true;
            _form.ComboBox_WindowsArchitektur.Items.Add("x64");
            _form.ComboBox_WindowsArchitektur.Items.Add("x86");

            if (_form.RadioButton_VersionManuell.Checked)
                _form.ComboBox_WindowsArchitektur.Text = _einstellungen.System.Windows_Architektur;
            else
                _form.ComboBox_WindowsArchitektur.Text = string.Empty;
        }
        void Init_Page00_ComboBox_WindowsArchitektur1()
        {
            _form.ComboBox_WindowsArchitektur.Items.Clear();

            _form.ComboBox_WindowsArchitektur.Text = string.Empty;
            _form.ComboBox_WindowsArchitektur.Enabled = true;
            _form.ComboBox_WindowsArchitektur.Items.Add("x64");
            _form.ComboBox_WindowsArchitektur.Items.Add("x86");


            _form.ComboBox_WindowsArchitektur.TextDisable = string.Empty;

            if (_einstellungen.System.IDX_WinImageInfo != -1)
            {
                _form.ComboBox_WindowsArchitektur.TextEnable = string.Empty;
                return;
            }
            else
                _form.ComboBox_WindowsArchitektur.TextEnable = _einstellungen.System.Windows_Architektur;
        }


        /// <summary>
        /// The product key, organisation and owner controls follow the activation checkbox.
        /// Set_Button_Weiter then rechecks the page, since Check_Page00_Main requires all three
        /// fields once activation is checked and enabled.
        /// </summary>
        void Init_Page00_Enable_WindowsAktivierung()
        {           
            bool value = _form.CheckBox_WindowsAktivierung.Checked;
            _form.Label_WinReg_Produktschlüssel.Enabled = value;
            _form.Label_WinReg_Organisation.Enabled = value;
            _form.Label_WinReg_Besitzer.Enabled = value;

            _form.ComboBox_WinReg_Produktschlüssel.Enabled = value;
            _form.TextBox_WinReg_Organisation.Enabled = value;
            _form.TextBox_WinReg_Besitzer.Enabled = value;

            Set_Button_Weiter();
        }
        /// <summary>
        /// The stem textbox is enabled only when the "Stamm" radio button is chosen. _beenden is
        /// cleared so the caption falls back to Speichern when the choice changes.
        /// </summary>
        void Init_Page00_Enable_BeaudsichtigteInstallation()
        {
            bool value = _form.RadioButton_BeaufInstall_Individuell.Checked;

            _form.TextBox_BeaufInstall_Stamm.Enabled = !value;

            _beenden = false;
            Set_Button_Weiter();
        }

        /// <summary>
        /// Offers every stored product key and then shows the record's key together with its
        /// organisation and owner.
        /// </summary>
        void Init_Page00_ComboBox_WindowsKey()
        {
            _form.ComboBox_WinReg_Produktschlüssel.Items.Clear();

            var list = ti.torveto_DB_Einstellungen.ListWinReg;
            foreach (var value in list)
            {
                _form.ComboBox_WinReg_Produktschlüssel.Items.Add(value.Key);
            }

            Init_Page00_ComboBox_WindowsKey_Select(_einstellungen.WinReg.Key);
        }
        void Init_Page00_ComboBox_WindowsKey_Select(string key)
        {
            // ListWinKey_GetDS returns the stored entry for the key; its Key, Organsiation and
            // Besitzer overwrite the three controls, so picking a key also replaces organisation
            // and owner typed earlier.
            var ds = ti.torveto_DB_Einstellungen.ListWinKey_GetDS(key);
            _form.ComboBox_WinReg_Produktschlüssel.Text = ds.Key;
            _form.TextBox_WinReg_Organisation.Text = ds.Organsiation;
            _form.TextBox_WinReg_Besitzer.Text = ds.Besitzer;
        }
        void Init_Page01()
        {
            // The stored AufteilungHDD value selects one of five radio buttons; a value outside 0
            // to 4 selects none of them.
            _changeValueByInit = true;
            switch (_einstellungen.Einstellungen.AufteilungHDD)
            {
                case HDD_Aufteilung.IDX.AUFTEILUNG1:
                    _form.RadioButton_Einteilung1.Select();
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG2:
                    _form.RadioButton_Einteilung2.Select();
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG3:
                    _form.RadioButton_Einteilung3.Select();
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG4:
                    _form.RadioButton_Einteilung4.Select();
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG5:
                    _form.RadioButton_Einteilung5.Select();
                    break;
            }

            // Each layout has its own textboxes, and all of them are filled from the same stored C
            // and D names and sizes, so switching layouts shows the same values. Sizes are shown
            // through ToString, so a size of 0, which Übernehmen_Page01 stores for sizes the
            // layout does not use, appears as "0".
            _form.Textbox_Aufteilung1_Name_C.TextDisable = string.Empty;
            _form.Textbox_Aufteilung1_Name_C.TextEnable = _einstellungen.Einstellungen.PartitonC_Name;


            _form.Textbox_Aufteilung2_Name_C.TextDisable = string.Empty;
            _form.Textbox_Aufteilung2_Größe_C.TextDisable = string.Empty;
            _form.Textbox_Aufteilung2_Name_C.TextEnable = _einstellungen.Einstellungen.PartitonC_Name;
            _form.Textbox_Aufteilung2_Größe_C.TextEnable = _einstellungen.Einstellungen.PartitonC_Groesse.ToString();

            _form.Textbox_Aufteilung3_Name_C.TextDisable = string.Empty;
            _form.Textbox_Aufteilung3_Name_D.TextDisable = string.Empty;
            _form.Textbox_Aufteilung3_Größe_C.TextDisable = string.Empty;
            _form.Textbox_Aufteilung3_Name_C.TextEnable = _einstellungen.Einstellungen.PartitonC_Name;
            _form.Textbox_Aufteilung3_Name_D.TextEnable = _einstellungen.Einstellungen.PartitonD_Name;
            _form.Textbox_Aufteilung3_Größe_C.TextEnable = _einstellungen.Einstellungen.PartitonC_Groesse.ToString();

            _form.Textbox_Aufteilung4_Name_C.TextDisable = string.Empty;
            _form.Textbox_Aufteilung4_Name_D.TextDisable = string.Empty;
            _form.Textbox_Aufteilung4_Größe_D.TextDisable = string.Empty;
            _form.Textbox_Aufteilung4_Name_C.TextEnable = _einstellungen.Einstellungen.PartitonC_Name;
            _form.Textbox_Aufteilung4_Name_D.TextEnable = _einstellungen.Einstellungen.PartitonD_Name;
            _form.Textbox_Aufteilung4_Größe_D.TextEnable = _einstellungen.Einstellungen.PartitonD_Groesse.ToString();

            _form.Textbox_Aufteilung5_Name_C.TextDisable = string.Empty;
            _form.Textbox_Aufteilung5_Name_D.TextDisable = string.Empty;
            _form.Textbox_Aufteilung5_Größe_C.TextDisable = string.Empty;
            _form.Textbox_Aufteilung5_Größe_D.TextDisable = string.Empty;
            _form.Textbox_Aufteilung5_Name_C.TextEnable = _einstellungen.Einstellungen.PartitonC_Name;
            _form.Textbox_Aufteilung5_Name_D.TextEnable = _einstellungen.Einstellungen.PartitonD_Name;
            _form.Textbox_Aufteilung5_Größe_C.TextEnable = _einstellungen.Einstellungen.PartitonC_Groesse.ToString();
            _form.Textbox_Aufteilung5_Größe_D.TextEnable = _einstellungen.Einstellungen.PartitonD_Groesse.ToString();
            // The flag is cleared before Init_Page01_Enable, which sets and clears it itself.
            _changeValueByInit = false;

            Init_Page01_Enable();
            Set_Button_Weiter();
        }
        /// <summary>
        /// Enables only the controls of the layout stored in AufteilungHDD and disables the other
        /// four. Layout 1 has the C name, layout 2 C name and size, layout 3 C and D names with C
        /// size, layout 4 C and D names with D size, and layout 5 both names and both sizes. An
        /// unknown value leaves every layout disabled.
        /// </summary>
        void Init_Page01_Enable()
        {
            _changeValueByInit = true;
             bool ch1 = false;
            bool ch2 = false;
            bool ch3 = false;
            bool ch4 = false;
            bool ch5 = false;
            switch (_einstellungen.Einstellungen.AufteilungHDD)
            {
                case HDD_Aufteilung.IDX.AUFTEILUNG1:
                    ch1 = true;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG2:
                    ch2 = true;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG3:
                    ch3 = true;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG4:
                    ch4 = true;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG5:
                    ch5 = true;
                    break;
            }

            //Partion C:
            _form.Label_Aufteilung1_C.Enabled = ch1;
            _form.Textbox_Aufteilung1_Name_C.Enabled = ch1;

            //Partion C: / D:
            _form.Label_Aufteilung2_C.Enabled = ch2;
            _form.Textbox_Aufteilung2_Name_C.Enabled = ch2;
            _form.Textbox_Aufteilung2_Größe_C.Enabled = ch2;

            //Partion C: / D:
            _form.Label_Aufteilung3_C.Enabled = ch3;
            _form.Label_Aufteilung3_D.Enabled = ch3;
            _form.Textbox_Aufteilung3_Name_C.Enabled = ch3;
            _form.Textbox_Aufteilung3_Name_D.Enabled = ch3;
            _form.Textbox_Aufteilung3_Größe_C.Enabled = ch3;

            //Partion C: / D:
            _form.Label_Aufteilung4_C.Enabled = ch4;
            _form.Label_Aufteilung4_D.Enabled = ch4;
            _form.Textbox_Aufteilung4_Name_C.Enabled = ch4;
            _form.Textbox_Aufteilung4_Name_D.Enabled = ch4;
            _form.Textbox_Aufteilung4_Größe_D.Enabled = ch4;

            //Partion C: / D:
            _form.Label_Aufteilung5_C.Enabled = ch5;
            _form.Label_Aufteilung5_D.Enabled = ch5;
            _form.Textbox_Aufteilung5_Name_C.Enabled = ch5;
            _form.Textbox_Aufteilung5_Name_D.Enabled = ch5;
            _form.Textbox_Aufteilung5_Größe_C.Enabled = ch5;
            _form.Textbox_Aufteilung5_Größe_D.Enabled = ch5;

            _changeValueByInit = false;
        }
        void Init_Page02()
        {
            // Fills page 02: desktop icons, administrator account, standard user, DKI user and
            // domain logon. The standard-user and domain checkboxes are derived from the stored
            // data rather than kept as separate flags.
            _changeValueByInit = true;

            //Desktop  
            _form.CheckBox_Desktop_Benutzerdateien.Checked = _einstellungen.Einstellungen.Desktop_Benutzerdateien;
            _form.CheckBox_Desktop_Computer.Checked = _einstellungen.Einstellungen.Desktop_Computer;
            _form.CheckBox_Desktop_Netzwerk.Checked = _einstellungen.Einstellungen.Desktop_Netzwerk;
            _form.CheckBox_Desktop_Papierkorb.Checked = _einstellungen.Einstellungen.Desktop_Papierkorb;
            _form.CheckBox_Desktop_Systemsteuerung.Checked = _einstellungen.Einstellungen.Desktop_Systemsteuerung;


            //Administrator-Konto
            _form.CheckBox_AdminAktivieren.Checked = _einstellungen.Einstellungen.AdminKonto_Aktivieren;
            _form.TextBox_AdminKennwort.Text = _einstellungen.Logon_Admin.Password;

            // An empty stored user name means no standard user, so the checkbox starts unchecked;
            // any other name checks it.
            if (_einstellungen.Logon_StandardUser.User == string.Empty)
                _form.CheckBox_Standardbenutzer.Checked = false;
            else
                _form.CheckBox_Standardbenutzer.Checked = true;
            _form.TextBox_Standardbenutzer_Name.TextEnable = _einstellungen.Logon_StandardUser.User;
            _form.TextBox_Standardbenutzer_Kennwort.TextEnable =_einstellungen.Logon_StandardUser.Password;

            _form.TextBox_Standardbenutzer_Name.TextDisable = string.Empty;
            _form.TextBox_Standardbenutzer_Kennwort.TextDisable = string.Empty;

            _form.TextBox_DKI_BenutzerName.TextEnable = _einstellungen.Logon_DkiUser.User;
            _form.TextBox_DKI_BenutzerName.TextDisable = string.Empty;
            _form.TextBox_DKI_BenutzerKennwort.TextEnable = _einstellungen.Logon_DkiUser.Password;
            _form.TextBox_DKI_BenutzerKennwort.TextDisable = string.Empty;

            //Domaine-Benutzer  
            if (_einstellungen.Logon_Domain.Domain == string.Empty)
                _form.CheckBox_Domaine.Checked = false;
            else
                _form.CheckBox_Domaine.Checked = true;

            _form.TextBox_Domain_Name.TextEnable = _einstellungen.Logon_Domain.Domain;
            _form.TextBox_Domain_Benutzername.TextEnable = _einstellungen.Logon_Domain.User;
            _form.TextBox_Domain_Kennwort.TextEnable = _einstellungen.Logon_Domain.Password;

            _form.TextBox_Domain_Name.TextDisable = string.Empty;
            _form.TextBox_Domain_Benutzername.TextDisable = string.Empty;
            _form.TextBox_Domain_Kennwort.TextDisable = string.Empty;

            Init_Page02_Enable();
            _changeValueByInit = false;
        }
        /// <summary>
        /// Standard-user fields follow their checkbox and domain fields follow theirs;
        /// Set_Button_Weiter rechecks the page because Check_Page02_Main demands the fields only
        /// while the matching box is checked.
        /// </summary>
        void Init_Page02_Enable()
        {
            bool value = _form.CheckBox_Standardbenutzer.Checked;
            _form.Label_Standardbenutzer_Name.Enabled = value;
            _form.Label_Standardbenutzer_Kennwort.Enabled = value;
            _form.TextBox_Standardbenutzer_Name.Enabled = value;
            _form.TextBox_Standardbenutzer_Kennwort.Enabled = value;

            value = _form.CheckBox_Domaine.Checked;
            _form.Label_Domaine_Name.Enabled = value;
            _form.Label_Domaine_Benutzername.Enabled = value;
            _form.Label_Domaine_Kennwort.Enabled = value;
            _form.TextBox_Domain_Name.Enabled = value;
            _form.TextBox_Domain_Benutzername.Enabled = value;
            _form.TextBox_Domain_Kennwort.Enabled = value;

            Set_Button_Weiter();
        }

        /// <summary>
        /// Fills the Drive page. The setup paths come from the same Guard_SetupPathX86 and
        /// Guard_SetupPathX64 fields that page 04 shows, and each tooltip repeats the full path,
        /// which may be longer than the box.
        /// </summary>
        void Init_Page03_Main()
        {
            _changeValueByInit = true;
            _form.TextBox_Drive_Kennwort.TextDisable = string.Empty;
            _form.TextBox_Drive_Kennwort.TextEnable = _einstellungen.PcwPwd.Password;

            _form.CheckBox_Drive_DKDinstall.Checked = _einstellungen.Einstellungen.DKD_Install;
            _form.CheckBox_Drive_SchutzOn.Checked = _einstellungen.Einstellungen.Guard_Schutz;

            _form.TextBox_Drive_InstallX86.Text = _einstellungen.Einstellungen.Guard_SetupPathX86;
            _form.ToolTip_TextBox_Drive_InstallX86.SetToolTip(_form.TextBox_Drive_InstallX86,_form.TextBox_Drive_InstallX86.Text);

            _form.TextBox_Drive_InstallX64.Text = _einstellungen.Einstellungen.Guard_SetupPathX64;
            _form.ToolTip_TextBox_Drive_InstallX64.SetToolTip(_form.TextBox_Drive_InstallX64, _form.TextBox_Drive_InstallX64.Text);

            _form.TextBox_DKI_FreigabeVerzeichnis.TextDisable = string.Empty;
            _form.TextBox_DKI_FreigabeVerzeichnis.TextEnable = _einstellungen.DKI_Freigabe.Name;

            _form.TextBox_DKI_FreigabeBenutzer.TextDisable = string.Empty;
            _form.TextBox_DKI_FreigabeBenutzer.TextEnable = _einstellungen.DKI_Freigabe.User;

            _form.TextBox_DKI_FreigabeKennwort.TextDisable = string.Empty;
            _form.TextBox_DKI_FreigabeKennwort.TextEnable = _einstellungen.DKI_Freigabe.Password;

            _form.TextBox_DKI_Paketeverzeichnis.TextDisable = string.Empty;
            _form.TextBox_DKI_Paketeverzeichnis.TextEnable = _einstellungen.DKI_Freigabe.Pakete;

            _form.ComboBox_DKI_Gruppe.Items.Clear();
            // The group list comes from dbGruppe and the stored group is selected by prefix
            // through FindString, as for the image folder.
            var list = ti.dbGruppe.ListGesamt;
            foreach (var ds in list)
            {
                _form.ComboBox_DKI_Gruppe.Items.Add(ds.Gruppe.NameShow);
            }

            int findOK = _form.ComboBox_DKI_Gruppe.FindString(_einstellungen.Gruppe.NameShow);
            if (findOK == -1)
                _form.ComboBox_DKI_Gruppe.Text = string.Empty;
            else
                _form.ComboBox_DKI_Gruppe.SelectedIndex = findOK;


                // Both the install checkbox and the DKI checkbox start from Guard_Install, so a
                // record with Guard_Install true opens with both checked.
                _form.CheckBox_Drive_Install.Checked = _einstellungen.Einstellungen.Guard_Install;


            _form.CheckBox_DKI_Einrichten.Checked = _einstellungen.Einstellungen.Guard_Install;

            Init_Page03_Enable();
            _changeValueByInit = false;
        }
        /// <summary>
        /// Enables the Drive controls. Only the setup path matching the record's architecture is
        /// enabled, and neither when install is off. Example: install checked and Architektur64
        /// false enables only the X86 label, box and button.
        /// </summary>
        void Init_Page03_Enable()
        {
            bool value = _form.CheckBox_Drive_Install.Checked;
            bool enableX64 = _einstellungen.System.Architektur64;
            bool enableX86 = (!_einstellungen.System.Architektur64);
            if (value == false)
            {
                enableX64 = false;
                enableX86 = false;
            }

            //Drive
            _form.Label_Drive_Kennwort.Enabled = value;
            _form.TextBox_Drive_Kennwort.Enabled = value;
            _form.Label_Drive_InstallX86.Enabled = enableX86;
            _form.TextBox_Drive_InstallX86.Enabled = enableX86;
            _form.Button_Drive_InstallX86.Enabled = enableX86;
            _form.Label_Drive_InstallX64.Enabled = enableX64;
            _form.TextBox_Drive_InstallX64.Enabled = enableX64;
            _form.Button_Drive_InstallX64.Enabled = enableX64;
            _form.CheckBox_Drive_SchutzOn.Enabled = value;
            _form.CheckBox_DKI_Einrichten.Enabled = value;

            // Turning install off also unchecks DKI_Einrichten, so the DKI share, package, group
            // and user controls below switch off with it.
            if (value == false)
                _form.CheckBox_DKI_Einrichten.Checked = false;
            value = _form.CheckBox_DKI_Einrichten.Checked;

            _form.Label_DKI_FreigabeVerzeichnis.Enabled = value;
            _form.TextBox_DKI_FreigabeVerzeichnis.Enabled = value;
            _form.Label_DKI_FreigabeBenutzer.Enabled = value;
            _form.TextBox_DKI_FreigabeBenutzer.Enabled = value;
            _form.Label_DKI_FreigabeKennwort.Enabled = value;
            _form.TextBox_DKI_FreigabeKennwort.Enabled = value;
            _form.Label_DKI_Paketeverzeichnis.Enabled = value;
            _form.TextBox_DKI_Paketeverzeichnis.Enabled = value;
            _form.Label_DKI_Gruppe.Enabled = value;
            _form.ComboBox_DKI_Gruppe.Enabled = value;
            _form.Label_DKI_BenutzerName.Enabled = value;
            _form.Label_DKI_BenutzerKennwort.Enabled = value;
            _form.TextBox_DKI_BenutzerName.Enabled = value;
            _form.TextBox_DKI_BenutzerKennwort.Enabled = value;
            Set_Button_Weiter();
        }

        /// <summary>
        /// Fills the HDGUARD page. License and master lists are filled before the install checkbox
        /// is set, and Init_Page04_Enable runs last so the enabling matches the loaded values.
        /// </summary>
        void Init_Page04_Main()
        {
            _changeValueByInit = true;

            _form.TextBox_HDG_InstallX86.Text = _einstellungen.Einstellungen.Guard_SetupPathX86;
            _form.ToolTip_TextBox_HDG_InstallX86.SetToolTip(_form.TextBox_HDG_InstallX86, _form.TextBox_HDG_InstallX86.Text);

            _form.TextBox_HDG_InstallX64.Text = _einstellungen.Einstellungen.Guard_SetupPathX64;
            _form.ToolTip_TextBox_HDG_InstallX64.SetToolTip(_form.TextBox_HDG_InstallX64, _form.TextBox_HDG_InstallX64.Text);

            _form.TextBox_HDG_Kennwort.TextDisable = string.Empty;
            _form.TextBox_HDG_Kennwort.TextEnable = _einstellungen.PcwPwd.Password;

            _form.ComboBox_HDG_MasterName.TextDisable = string.Empty;
            _form.ComboBox_HDG_MasterName.TextEnable = _einstellungen.Master.Name;

            _form.TextBox_HDG_MasterPort.TextDisable = string.Empty;
            _form.TextBox_HDG_MasterPort.TextEnable = _einstellungen.Master.Port;

            // Init_Page04_ComboBoxMaster_Select overwrites the master name and port set just above
            // with the values of the stored master entry, or with the default port when none is
            // found.
            Init_Page04_ComboBoxLizenz();
            Init_Page04_ComboBoxMaster();
            _form.CheckBox_HDG_Install.Checked = _einstellungen.Einstellungen.Guard_Install;

            Init_Page04_Enable();
            _changeValueByInit = false;
        }
        /// <summary>
        /// Offers every stored license name and shows the record's license as the enabled-state
        /// text.
        /// </summary>
        void Init_Page04_ComboBoxLizenz()
        {
            var ds = ti.torveto_DB_Einstellungen.ListLizenz;
            _form.ComboBox_HDG_Lizenz.Items.Clear();
            foreach (var value in ds)
            {
                _form.ComboBox_HDG_Lizenz.Items.Add(value.Name);
            }

            _form.ComboBox_HDG_Lizenz.TextDisable = string.Empty;
            _form.ComboBox_HDG_Lizenz.TextEnable = _einstellungen.Lizenz.Name;
        }
        /// <summary>
        /// An empty first item lets the user choose no master; Save_TORVETO_GuardMaster skips
        /// saving when the master name is empty.
        /// </summary>
        void Init_Page04_ComboBoxMaster()
        {
            var ds = ti.torveto_DB_Einstellungen.ListMaster;

            _form.ComboBox_HDG_MasterName.Items.Clear();
            _form.ComboBox_HDG_MasterName.Items.Add(string.Empty);
            foreach (var value in ds)
                _form.ComboBox_HDG_MasterName.Items.Add(value.Name);

            Init_Page04_ComboBoxMaster_Select(_einstellungen.Master.Name);
        }
        void Init_Page04_ComboBoxMaster_Select(string name)
        {
            // ListMaster_GetDS returns the entry for the name. An entry with an empty name falls
            // back to the default port from Resource_IST; otherwise the stored port is written to
            // the port box.
            var ds = ti.torveto_DB_Einstellungen.ListMaster_GetDS(name);

            _form.ComboBox_HDG_MasterName.TextDisable = string.Empty;
            if (string.IsNullOrEmpty(ds.Name))
            {
                _form.ComboBox_HDG_MasterName.TextEnable = string.Empty;
                _form.TextBox_HDG_MasterPort.TextEnable = Resource_IST.String13_MasterPort_Default;
            }
            else
            {
                _form.ComboBox_HDG_MasterName.TextEnable = ds.Name;
                _form.TextBox_HDG_MasterPort.Text = ds.Port;
            }
        }

        /// <summary>
        /// Same pattern as Init_Page03_Enable for the HDGUARD controls: only the setup path of the
        /// record's architecture is enabled, none while install is off, and password, license and
        /// master fields follow the install checkbox. Example: install checked and Architektur64
        /// true enables the X64 path controls and leaves the X86 ones off.
        /// </summary>
        void Init_Page04_Enable()
        {
            _changeValueByInit = true;
            bool value = _form.CheckBox_HDG_Install.Checked;
            bool enableX64 = _einstellungen.System.Architektur64;
            bool enableX86 = (!_einstellungen.System.Architektur64);
            if (value == false)
            {
                enableX64 = false;
                enableX86 = false;
            }

            _form.Label_HDG_InstallX86.Enabled = enableX86;
            _form.TextBox_HDG_InstallX86.Enabled = enableX86;
            _form.Button_HDG_InstallX86.Enabled = enableX86;
            _form.Label_HDG_InstallX64.Enabled = enableX64;
            _form.TextBox_HDG_InstallX64.Enabled = enableX64;
            _form.Button_HDG_InstallX64.Enabled = enableX64;
            _form.CheckBox_HDG_Kennwort.Enabled = value;
            _form.Label_HDG_Kennwort.Enabled = value;
            _form.TextBox_HDG_Kennwort.Enabled = value;

            _form.Label_HDG_Lizenz.Enabled = value;
            _form.ComboBox_HDG_Lizenz.Enabled = value;
            _form.Label_HDG_MasterName.Enabled = value;
            _form.ComboBox_HDG_MasterName.Enabled = value;
            _form.Label_HDG_MasterPort.Enabled = value;
            _form.TextBox_HDG_MasterPort.Enabled = value;

            Set_Button_Weiter();
            _changeValueByInit = false;
        }


        void Init_Page03_Enable1()
        {
            _changeValueByInit = true;
            bool value = _form.CheckBox_Drive_Install.Checked;
            bool enableX64 = _einstellungen.System.Architektur64;
            bool enableX86 = (!_einstellungen.System.Architektur64);
            if (value == false)
            {
                enableX64 = false;
                enableX86 = false;
            }

            //Drive
            _form.Label_Drive_Kennwort.Enabled = value;
            _form.TextBox_Drive_Kennwort.Enabled = value;
            _form.Label_Drive_InstallX86.Enabled = enableX86;
            _form.TextBox_Drive_InstallX86.Enabled = enableX86;
            _form.Button_Drive_InstallX86.Enabled = enableX86;
            _form.Label_Drive_InstallX64.Enabled = enableX64;
            _form.TextBox_Drive_InstallX64.Enabled = enableX64;
            _form.Button_Drive_InstallX64.Enabled = enableX64;
            _form.CheckBox_Drive_SchutzOn.Enabled = value;
            _form.CheckBox_DKI_Einrichten.Enabled = value;

            if (value == false)
                _form.CheckBox_DKI_Einrichten.Checked = false;
            value = _form.CheckBox_DKI_Einrichten.Checked;

            _form.Label_DKI_FreigabeVerzeichnis.Enabled = value;
            _form.TextBox_DKI_FreigabeVerzeichnis.Enabled = value;
            _form.Label_DKI_FreigabeBenutzer.Enabled = value;
            _form.TextBox_DKI_FreigabeBenutzer.Enabled = value;
            _form.Label_DKI_FreigabeKennwort.Enabled = value;
            _form.TextBox_DKI_FreigabeKennwort.Enabled = value;
            _form.Label_DKI_Paketeverzeichnis.Enabled = value;
            _form.TextBox_DKI_Paketeverzeichnis.Enabled = value;
            _form.Label_DKI_Gruppe.Enabled = value;
            _form.ComboBox_DKI_Gruppe.Enabled = value;
            _form.Label_DKI_BenutzerName.Enabled = value;
            _form.Label_DKI_BenutzerKennwort.Enabled = value;
            _form.TextBox_DKI_BenutzerName.Enabled = value;
            _form.TextBox_DKI_BenutzerKennwort.Enabled = value;
            Set_Button_Weiter();
            _changeValueByInit = false;
        }

        #endregion

      

 

        /// <summary>
        /// Opens a file chooser for a guard setup file and returns true with path set to the chosen
        /// file, or false when nothing was chosen. The start directory is picked in this order: the
        /// folder of the current path if that file exists, the last used source folder, the default
        /// setup folder under the DKI directory, and finally the default path from Resource_Main.
        /// </summary>
        public bool GUARD_Setupdateien(string text, ref string path)
        {
            string d = string.Empty;
            string f = string.Empty;
            var dirDefault = Path.Combine(DKS_File.application_getVerzeichnisDKI(), Resource_Files.Directory02_Setups);

            //kleiner Trick
            if (!string.IsNullOrEmpty(path))
            {
                // A non-empty path whose file does not exist leaves both directory and file name
                // empty, because the other branches are tried only when path is empty.
                if (DKS_File.fileExists(path))
                {
                    d = Path.GetDirectoryName(path);
                    f = Path.GetFileName(path);
                }
            }
            else if (DKS_File.verzeichnisExists(ti.varEinstellung.LastGuardSetupQuelle))
            {
                d = ti.varEinstellung.LastGuardSetupQuelle;
            }
            else if (DKS_File.verzeichnisExists(dirDefault))
            {
                d = Path.Combine(dirDefault);
            }
            else
            {
                d = Resource_Main.String33_Default_Pfad;
            }
            // The filter offers .msi files first and all files second; an empty first entry of the
            // result means the user picked nothing.
            var values = DKS_File.getFile(text, d, f, "msi files (*.msi)|*.msi|All files (*.*)|*.*", 1, false);
            if (values[0] == string.Empty)
                return false;
            path = values[0];
            // The chosen folder is remembered and saved with Set_Settings, so the next chooser for
            // either architecture opens there.
            ti.varEinstellung.LastGuardSetupQuelle = Path.GetDirectoryName(path);
            ti.torvetoProgrammIni.Set_Settings();

            return true;
        }




        #region Anzeige
        /// <summary>
        /// Refreshes header and buttons for the current page. Both buttons are enabled first and
        /// then narrowed: Zurück by page, Weiter by the page check.
        /// </summary>
        public void Set_ButtonMain()
        {
            _form.Button_Zurück.Enabled = true;
            _form.Button_Weiter.Enabled = true;

            Init_Page_Main();

            Set_Button_Zurück();
            Set_Button_Weiter();
        }
        void Set_Button_Zurück()
        {
            // Only the first page disables Zurück; on the others it stays enabled from
            // Set_ButtonMain.
            string strPage = _form.AdvancedWizard.CurrentPage.Name;
            if (strPage == Resource_WizardBetriebssystem.Page00__Name_Installation)
            {
                _form.Button_Zurück.Enabled = false;
            }
        }
        /// <summary>
        /// Decides the Weiter button from the current page's check, which also rewrites the footer
        /// messages. A failing check disables the button and clears _beenden. On pages 03 and 04
        /// the caption becomes Beenden when _beenden is true and Speichern otherwise, so those
        /// pages save instead of moving on.
        /// </summary>
        public void Set_Button_Weiter()
        {
            _form.Button_Weiter.Text = Resource_WizardMain.String02_ButtonWeiter_Weiter;
            _form.Button_Weiter.Enabled = true;

            if (Check_Weiter() == false)
            {
                _form.Button_Weiter.Enabled = false;
                _beenden = false;
            }

            if (_form.AdvancedWizard.CurrentPage.Name == Resource_WizardBetriebssystem.Page04__Name_HDGUARD || _form.AdvancedWizard.CurrentPage.Name == Resource_WizardBetriebssystem.Page03__Name_Drive)
            {
                if (_beenden == true)
                    _form.Button_Weiter.Text = Resource_WizardMain.String02_ButtonWeiter_Beenden;
                else
                    _form.Button_Weiter.Text = Resource_WizardMain.String02_ButtonWeiter_Speichern;
            }


        }
        #endregion
        #region Buttons
        void Button_Zurück()
        {
            // Steps back one page; landing on the Drive page while ist is true steps back once
            // more, so the HDGUARD page leads straight to page 02.
            _form.AdvancedWizard.ClickBack();
            if (_form.AdvancedWizard.CurrentPage.Name == Resource_WizardBetriebssystem.Page03__Name_Drive)
            {
                if (ist == true)  //teilweise UNbenutzt
                _form.AdvancedWizard.ClickBack();
            }
            Set_ButtonMain();
        }
        /// <summary>
        /// Acts on the caption that Set_Button_Weiter last set: Weiter moves on, Speichern saves
        /// and rechecks, Beenden closes with OK. Set_ButtonMain runs after every branch to refresh
        /// header and caption.
        /// </summary>
        void Button_Weiter()
        {
            if (_form.Button_Weiter.Text == Resource_WizardBetriebssystem.String02_ButtonWeiter_Weiter)
            {
                // Moving forward onto the Drive page while ist is true moves once more, so page 02
                // leads straight to the HDGUARD page.
                _form.AdvancedWizard.ClickNext();
                if (_form.AdvancedWizard.CurrentPage.Name == Resource_WizardBetriebssystem.Page03__Name_Drive)
                {
                    if (ist == true)  //teilweise UNbenutzt
                        _form.AdvancedWizard.ClickNext();
                }
            }
            else if (_form.Button_Weiter.Text == Resource_WizardBetriebssystem.String02_ButtonWeiter_Speichern)
            {
                // After saving, the settings are checked again as a whole. Only if the save
                // succeeded and every page passes does the caption switch to Beenden, and the
                // next click closes the form with OK.
                Speichern_Main();
                // _beenden was set by Speichern_Main to the result of Save_Main; it stays true
                // only if Check_Gesamt passes as well.
                _beenden = _beenden && Check_Gesamt();
            }
            else if (_form.Button_Weiter.Text == Resource_WizardMain.String02_ButtonWeiter_Beenden)  //solange beenden möglich ist wird Programm beendet
            {
                // OK replaces the Abort set in Init_Main, so the caller can tell a saved and
                // finished wizard from a cancelled one.
                _form.DialogResult = DialogResult.OK;
                _form.Close();
            }
            Set_ButtonMain();
        }



        #endregion


        #region Info
        void Check_InfoClear()
        {
            // Page checks call this first, so the footer shows only the messages of the check that
            // ran last.
            _form.RichtTextBox_Fuß.Clear();
        }
        void Check_InfoWR(string str)
        {
            // Appends one message line and moves the caret to the end so the newest message
            // scrolls into view.
            _form.RichtTextBox_Fuß.Text = _form.RichtTextBox_Fuß.Text + str + Environment.NewLine;
            _form.RichtTextBox_Fuß.SelectionStart = _form.RichtTextBox_Fuß.Text.Length;
            _form.RichtTextBox_Fuß.ScrollToCaret();
        }
        /// <summary>
        /// Runs the page checks in page order and stops at the first failing page. Each check
        /// clears the footer first, except Check_Page03_Main while ist is true, so after a failure
        /// the footer holds the messages of that page only.
        /// </summary>
        bool Check_Gesamt()
        {
            if (Check_Page00_Main() == false)
                return false;
            if (Check_Page01_Main() == false)
                return false;
            if (Check_Page02_Main() == false)
                return false;
            if (Check_Page03_Main() == false)
                return false;
            if (Check_Page04_Main() == false)
                return false;
            return true;
        }
        bool Check_Weiter()
        {
            // Picks the check for the page shown; a page name that matches none of the five
            // returns false, which disables Weiter.
            string strPage = _form.AdvancedWizard.CurrentPage.Name;
            if (strPage == Resource_WizardBetriebssystem.Page00__Name_Installation)
                return Check_Page00_Main();
            if (strPage == Resource_WizardBetriebssystem.Page01__Name_Festplatte)
                return Check_Page01_Main();
            if (strPage == Resource_WizardBetriebssystem.Page02__Name_WindowsEinstellung)
                return Check_Page02_Main();
            if (strPage == Resource_WizardBetriebssystem.Page03__Name_Drive)
                return Check_Page03_Main();
            if (strPage == Resource_WizardBetriebssystem.Page04__Name_HDGUARD)
                return Check_Page04_Main();
            return false;
        }
        /// <summary>
        /// All failing rules add their own message, so one call can list several problems. The
        /// version and activation rules apply only while their controls are enabled, which
        /// Init_Page00_Enable ties to a filled name and image folder.
        /// </summary>
        bool Check_Page00_Main()
        {
            bool ok = true;
            Check_InfoClear();

            if (string.IsNullOrEmpty(_form.TextBox_Name.Text.Trim()))
            {
                ok = false;
                Check_InfoWR("- Der Name darf nicht leer sei");
            }

            //Imageordnr / Versionen
            if (string.IsNullOrEmpty(_form.ComboBox_ImageOrdner.Text.Trim()))
            {
                Check_InfoWR("- Der Imageordner darf nicht leer sein");
                ok = false;
            }

            if (_form.RadioButton_VersionImage.Enabled == true)
            {
                // Image mode needs a version text; manual mode needs version, edition and
                // architecture. Example: manual mode with version and edition set but architecture
                // empty fails with the single message about the version settings.
                if (_form.RadioButton_VersionImage.Checked == true && string.IsNullOrEmpty(_form.ComboBox_VersionenImage.Text) == true)
                {
                    Check_InfoWR("- Die Version darf nicht leer sein");
                    ok = false;
                }
                if (_form.RadioButton_VersionManuell.Checked == true &&
                    (string.IsNullOrEmpty(_form.ComboBox_WindowsEdition.Text) == true
                    || string.IsNullOrEmpty(_form.ComboBox_WindowsVersion.Text) == true
                    || string.IsNullOrEmpty(_form.ComboBox_WindowsArchitektur.Text) == true ))
                {
                    Check_InfoWR("- Die Einstellungen für die Version dürfen nicht leer sein");
                    ok = false;
                }
            }

            //Windows Reg
            if (_form.CheckBox_WindowsAktivierung.Enabled == true)
            {
                // With activation checked, product key, owner and organisation must all be
                // non-empty; these three are not trimmed, so spaces count as filled.
                if (_form.CheckBox_WindowsAktivierung.Checked == true && (string.IsNullOrEmpty(_form.ComboBox_WinReg_Produktschlüssel.Text) == true
                    || string.IsNullOrEmpty(_form.TextBox_WinReg_Besitzer.Text) == true
                    || string.IsNullOrEmpty(_form.TextBox_WinReg_Organisation.Text) == true))
                {
                    Check_InfoWR("- Die Einstellungen für die Windows Aktivierung dürfen nicht leer sein");
                    ok = false;
                }
            }

            //Beaudsichtigte Stamm
            if (_form.RadioButton_BeaufInstall_Stamm.Enabled == true && _form.RadioButton_BeaufInstall_Stamm.Checked == true && string.IsNullOrEmpty(_form.TextBox_BeaufInstall_Stamm.Text.Trim()))
            {
                // Reached only when the Stamm radio button is enabled and chosen and the stem is
                // blank after trimming; with individual names no stem is needed.
                Check_InfoWR("- Der Computerstamm darf nicht leer sein");
                ok = false;
            }

            return ok;
        }
        bool CCheck_Page00_Name(TabelleTorvetoEinstellungen ds)
        {
            int oldIDX = ds.IDX;

            ti.dbMain.Open();
            var get = Tabelle_TORVETO_Einstellungen.Select_Name(ti.dbMain.Command, ref ds);
            ti.dbMain.Close();

            if (get == false)
                return false;

            if (oldIDX == ds.IDX)
                return false;
            return true;
        }


        /// <summary>
        /// Checks only the fields of the layout stored in AufteilungHDD, matching the controls
        /// Init_Page01_Enable enabled. Example: layout 4 checks C name, D name and D size. All
        /// failures of one layout are reported together; an unknown layout passes with no message.
        /// </summary>
        bool Check_Page01_Main()
        {
            Check_InfoClear();

            bool ok = true;
            switch (_einstellungen.Einstellungen.AufteilungHDD)
            {
                case HDD_Aufteilung.IDX.AUFTEILUNG1:
                    if (Check_Page01_cName(_form.Textbox_Aufteilung1_Name_C.Text) == false)
                        ok = false;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG2:
                    if (Check_Page01_cName(_form.Textbox_Aufteilung2_Name_C.Text) == false)
                        ok = false;
                    if (Check_Page01_cSize(_form.Textbox_Aufteilung2_Größe_C.Text) == false)
                        ok = false;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG3:
                    if (Check_Page01_cName(_form.Textbox_Aufteilung3_Name_C.Text) == false)
                        ok = false;
                    if (Check_Page01_dName(_form.Textbox_Aufteilung3_Name_D.Text) == false)
                        ok = false;
                    if (Check_Page01_cSize(_form.Textbox_Aufteilung3_Größe_C.Text) == false)
                        ok = false;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG4:
                    if (Check_Page01_cName(_form.Textbox_Aufteilung4_Name_C.Text) == false)
                        ok = false;
                    if (Check_Page01_dName(_form.Textbox_Aufteilung4_Name_D.Text) == false)
                        ok = false;
                    if (Check_Page01_dSize(_form.Textbox_Aufteilung4_Größe_D.Text) == false)
                        ok = false;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG5:
                    if (Check_Page01_cName(_form.Textbox_Aufteilung5_Name_C.Text) == false)
                        ok = false;
                    if (Check_Page01_dName(_form.Textbox_Aufteilung5_Name_D.Text) == false)
                        ok = false;
                    if (Check_Page01_cSize(_form.Textbox_Aufteilung5_Größe_C.Text) == false)
                        ok = false;
                    if (Check_Page01_dSize(_form.Textbox_Aufteilung5_Größe_D.Text) == false)
                        ok = false;
                    break;
            }

            return ok;
        }
        /// <summary>
        /// Fails only for null or empty text; there is no trimming here, so a name of spaces counts
        /// as filled.
        /// </summary>
        bool Check_Page01_cName(string value)
        {
            if (!string.IsNullOrEmpty(value))
                return true;
            Check_InfoWR("- Der Name der Systempartion C: darf nicht leer sein");
            return false;
        }
        /// <summary>
        /// A size must be non-empty, parse as int and not be 0. Example: "120" passes, "12a" fails
        /// with the digits message and "0" with the zero message. Übernehmen_Page01 converts the
        /// same text with Convert.ToInt32, which throws on text this check rejects, so saving
        /// relies on this page having passed.
        /// </summary>
        bool Check_Page01_cSize(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Check_InfoWR("- Die Größe der Systempartion C: darf nicht leer sein");
                return false;
            }
            int val = 0;
            if (!int.TryParse(value, out val))
            {
                Check_InfoWR("- Die Größe Datenpartion C: darf nur Ziffern enthalten");
                return false;
            }
            if (val == 0)
            {
                Check_InfoWR("- Die Größe der Datenpartion C: darf nicht 0 sein");
                return false;
            }
            return true;
        }
        bool Check_Page01_dName(string value)
        {
            if (!string.IsNullOrEmpty(value))
                return true;
            Check_InfoWR("- Der Name der Systempartion D: darf nicht leer sein");
            return false;
        }
        /// <summary>
        /// Same rules as Check_Page01_cSize for the D partition size.
        /// </summary>
        bool Check_Page01_dSize(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Check_InfoWR("- Die Größe der Systempartion D: darf nicht leer sein");
                return false;
            }
            int val = 0;
            if (!int.TryParse(value, out val))
            {
                Check_InfoWR("- Die Größe Datenpartion D: darf nur Ziffern enthalten");
                return false;
            }
            if (val == 0)
            {
                Check_InfoWR("- Die Größe der Datenpartion D: darf nicht 0 sein");
                return false;
            }
            return true;
        }


        /// <summary>
        /// The administrator password is required in every case. Standard-user and domain fields
        /// are required only while their checkboxes are checked, and all of them are trimmed, so
        /// blank input fails.
        /// </summary>
        bool Check_Page02_Main()
        {
            bool ok = true;
            Check_InfoClear();
            if (string.IsNullOrEmpty(_form.TextBox_AdminKennwort.Text.Trim()))
            {
                Check_InfoWR("- Das Administratorkennwort darf nicht leer");
                ok = false;
            }

            if (_form.CheckBox_Standardbenutzer.Checked == true)
            {
                if (string.IsNullOrEmpty(_form.TextBox_Standardbenutzer_Name.Text.Trim()) || string.IsNullOrEmpty(_form.TextBox_Standardbenutzer_Kennwort.Text.Trim()))
                {
                    Check_InfoWR("- Die Einstellungen für den Standardbenutzer dürfen nicht leer sein");
                    ok = false;
                }
            }
            if (_form.CheckBox_Domaine.Checked == true)
            {
                if (string.IsNullOrEmpty(_form.TextBox_Domain_Name.Text.Trim()) || string.IsNullOrEmpty(_form.TextBox_Domain_Benutzername.Text.Trim()) || string.IsNullOrEmpty(_form.TextBox_Domain_Kennwort.Text.Trim()))
                {
                    Check_InfoWR("- Die Einstellungen für die Domäne dürfen nicht leer sein");
                    ok = false;
                }
            }
            return ok;
        }


        /// <summary>
        /// With ist true the method returns before clearing the footer, so the Drive page never
        /// blocks Weiter and the footer keeps the messages of the previous check.
        /// </summary>
        bool Check_Page03_Main()
        {
            //Drive
            if (ist == true)
                return true;

                Check_InfoClear();

            if (_form.CheckBox_Drive_Install.Checked == false)
                return true;

            bool ok = true;
            if (_form.TextBox_Drive_Kennwort.Text.Trim() == string.Empty)
            {
                Check_InfoWR("- Das Drive-Kennwort darf nicht leer sein");
                ok = false;
            }
            // Only the setup file of the record's architecture is checked: first for empty text,
            // then whether the file exists. Example: with Architektur64 true an empty X86 path is
            // not an error.
            if (_einstellungen.System.Architektur64 == true)
            {
                if (_form.TextBox_Drive_InstallX64.Text == string.Empty)
                {
                    Check_InfoWR("- Das 64Bit-Pfad darf nicht leer sein");
                    ok = false;
                }
                else if (DKS_File.fileExists(_form.TextBox_Drive_InstallX64.Text) == false)
                {
                    Check_InfoWR("- Der 64Bit-Pfad wurde nicht gefunden");
                    ok = false;
                }
            }
            else
            {
                if (_form.TextBox_Drive_InstallX86.Text == string.Empty)
                {
                    Check_InfoWR("- Das 32Bit-Pfad darf nicht leer sein");
                    ok = false;
                }
                else if (DKS_File.fileExists(_form.TextBox_Drive_InstallX86.Text) == false)
                {
                    Check_InfoWR("- Der 32Bit-Pfad wurde nicht gefunden");
                    ok = false;
                }
            }

            // A DKI group is required only when DKI_Einrichten is checked.
            if (_form.CheckBox_DKI_Einrichten.Checked == true)
            {
                if (_form.ComboBox_DKI_Gruppe.Text.Trim() == string.Empty)
                {
                    Check_InfoWR("- Die DKI-Gruppe darf nicht leer sein");
                    ok = false;
                }
            }



            return ok;
        }
        bool Speichern_CheckPCWSetup(string pathSetup)
        {
            if (DKS_File.verzeichnisExists(pathSetup) == false)
            {
                DksMBox.Hinweis_OK(ti.xxFormat(Resource_Main.Hinweis31_Das_Setupverzeichnis_existiert_nicht_Das_Speichern_wird_abgebrochen, pathSetup), Resource_Main.Action24_Datensatz_speichern);
                return false;
            }
            System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(pathSetup);
            System.IO.FileSystemInfo[] fileList = folder.GetFileSystemInfos("*.msi");
            if (fileList.Length == 0)
            {
                DksMBox.Hinweis_OK(ti.xxFormat(Resource_Main.Hinweis32_In_dem_Setupverzeichnis_wurden_keine_MSI_Dateien_gefunden__Das_Speichern_wird_abgebrochen, pathSetup), Resource_Main.Action24_Datensatz_speichern);
                return false;
            }
            //für die Installation unwichtig aber für DRIVE bzw. HDGUARD
            var pathLizenz = Path.Combine(pathSetup, "lizenz.dks");
            if (DKS_File.fileExists(pathLizenz) == false)
            {
                DksMBox.Hinweis_OK(ti.xxFormat(Resource_Main.Hinweis33_In_dem_Setupverzeichnis_wurden_die_PCW_Lizenzdatei_nicht_gefunden_Das_Speichern_wird_abgebrochen, pathSetup, "lizenz.dks"), Resource_Main.Action24_Datensatz_speichern);
                return false;
            }
            return true;
        }
        /// <summary>
        /// While ist is true this check runs. With install unchecked it passes after clearing the
        /// footer; otherwise the setup file of the record's architecture must be given and must
        /// exist.
        /// </summary>
        bool Check_Page04_Main()
        {
            //3.x 
            if (ist == false)
                return true;

            Check_InfoClear();
            bool ok = true;
            if (_form.CheckBox_HDG_Install.Checked == false)
                return true;

            if (_einstellungen.System.Architektur64 == true)
            {
                if (_form.TextBox_HDG_InstallX64.Text == string.Empty)
                {
                    Check_InfoWR("- Das 64Bit-Pfad darf nicht leer sein");
                    ok = false;
                }
                else if (DKS_File.fileExists(_form.TextBox_HDG_InstallX64.Text) == false)
                {
                    Check_InfoWR("- Der 64Bit-Pfad wurde nicht gefunden");
                    ok = false;
                }
            }
            else
            {
                if (_form.TextBox_HDG_InstallX86.Text == string.Empty)
                {
                    Check_InfoWR("- Das 32Bit-Pfad darf nicht leer sein");
                    ok = false;
                }
                else if (DKS_File.fileExists(_form.TextBox_HDG_InstallX86.Text) == false)
                {
                    Check_InfoWR("- Der 32Bit-Pfad wurde nicht gefunden");
                    ok = false;
                }
            }

            return ok;
        }

        #endregion


        #region Speichern
        /// <summary>
        /// Copies pages 00 to 02 and then either the Drive page or the HDGUARD page into
        /// _einstellungen, depending on ist, and writes everything with Save_Main.
        /// torveto_DB_Einstellungen.Init_Main runs afterwards whatever the result, and the
        /// Save_Main result becomes _beenden for Button_Weiter.
        /// </summary>
        void Speichern_Main()
        {
            Übernehmen_Page00_Main();
            Übernehmen_Page01();
            Übernehmen_Page02();
            if (ist == false)
                Übernehmen_Page03();
            else
                Übernehmen_Page04();
            bool ok = Save_Main(ref _einstellungen);
            ti.torveto_DB_Einstellungen.Init_Main();

            _beenden = ok;
        }
        void Übernehmen_Page00_Main()
        {
            // Name and folder are taken untrimmed, while the checks trimmed them.
            _einstellungen.Einstellungen.Name = _form.TextBox_Name.Text;
            _einstellungen.Einstellungen.ImageOrdner = _form.ComboBox_ImageOrdner.Text;
            _einstellungen.Einstellungen.System_Check = _form.CheckBox_VersionAnzeigen.Checked;
            Übernehmen_Page00_System();

            // The registration fields are cleared first and filled only while activation is
            // checked, so unchecking it saves an empty key, owner and organisation.
            _einstellungen.WinReg.Key = string.Empty;
            _einstellungen.WinReg.Besitzer = string.Empty;
            _einstellungen.WinReg.Organsiation = string.Empty;
            if (_form.CheckBox_WindowsAktivierung.Checked == true)
            {
                _einstellungen.WinReg.Key = _form.ComboBox_WinReg_Produktschlüssel.Text;
                _einstellungen.WinReg.Besitzer = _form.TextBox_WinReg_Besitzer.Text;
                _einstellungen.WinReg.Organsiation = _form.TextBox_WinReg_Organisation.Text;
            }

            // The stem is cleared first and saved, trimmed, only for the Stamm choice; individual
            // names store an empty stem.
            _einstellungen.Einstellungen.PcName_Stamm = string.Empty;
            _einstellungen.Einstellungen.PcName_Individuell = _form.RadioButton_BeaufInstall_Individuell.Checked;
            if (_einstellungen.Einstellungen.PcName_Individuell == false)
                _einstellungen.Einstellungen.PcName_Stamm = _form.TextBox_BeaufInstall_Stamm.Text.Trim();

        }
        /// <summary>
        /// Rebuilds the system part of the record from the version controls. Image mode stores the
        /// image IDX and takes the architecture from the image entry, clearing version and edition;
        /// manual mode stores IDX -1 and the three ComboBox texts. The event handlers call this
        /// too, so page 03 and 04 enabling follows the architecture immediately.
        /// </summary>
        void Übernehmen_Page00_System()
        {
            if (_form.RadioButton_VersionImage.Checked == true)
            {
                // The image entry is found in WinImageInfo by its Show text, so the ComboBox text
                // must equal the Show text of an entry.
                var key = _einstellungen.WinImageInfo.Find(p => p.Show == _form.ComboBox_VersionenImage.Text);
                _einstellungen.System.IDX_WinImageInfo = key.IDX;
                _einstellungen.System.Windows_Version = string.Empty;
                _einstellungen.System.Windows_Edition = string.Empty;
                _einstellungen.System.Windows_Architektur = key.Achitektur;
            }
            else
            {
                _einstellungen.System.IDX_WinImageInfo = -1;
                _einstellungen.System.Windows_Version = _form.ComboBox_WindowsVersion.Text;
                _einstellungen.System.Windows_Edition = _form.ComboBox_WindowsEdition.Text;
                _einstellungen.System.Windows_Architektur = _form.ComboBox_WindowsArchitektur.Text;
            }
            // Architektur64 becomes false only for the exact text "x86". Example: an image entry
            // with architecture "x86" gives false, while "x64" or an empty text gives true.
            _einstellungen.System.Architektur64 = true;
            if (_einstellungen.System.Windows_Architektur == "x86")
                _einstellungen.System.Architektur64 = false;

        }
        /// <summary>
        /// All partition fields are reset first, so values of other layouts are not kept. Example:
        /// layout 1 saves the C name and stores 0 for both sizes and an empty D name. The method
        /// returns true in every case.
        /// </summary>
        bool Übernehmen_Page01()
        {
            _einstellungen.Einstellungen.PartitonC_Name = string.Empty;
            _einstellungen.Einstellungen.PartitonD_Name = string.Empty;
            _einstellungen.Einstellungen.PartitonC_Groesse = 0;
            _einstellungen.Einstellungen.PartitonD_Groesse = 0;
            switch (_einstellungen.Einstellungen.AufteilungHDD)
            {
                case HDD_Aufteilung.IDX.AUFTEILUNG1:
                    _einstellungen.Einstellungen.PartitonC_Name = _form.Textbox_Aufteilung1_Name_C.Text;
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG2:
                    _einstellungen.Einstellungen.PartitonC_Name = _form.Textbox_Aufteilung2_Name_C.Text;
                    _einstellungen.Einstellungen.PartitonC_Groesse = Convert.ToInt32(_form.Textbox_Aufteilung2_Größe_C.Text);
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG3:
                    _einstellungen.Einstellungen.PartitonC_Name = _form.Textbox_Aufteilung3_Name_C.Text;
                    _einstellungen.Einstellungen.PartitonD_Name = _form.Textbox_Aufteilung3_Name_D.Text;
                    _einstellungen.Einstellungen.PartitonC_Groesse = Convert.ToInt32(_form.Textbox_Aufteilung3_Größe_C.Text);
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG4:
                    _einstellungen.Einstellungen.PartitonC_Name = _form.Textbox_Aufteilung4_Name_C.Text;
                    _einstellungen.Einstellungen.PartitonD_Name = _form.Textbox_Aufteilung4_Name_D.Text;
                    _einstellungen.Einstellungen.PartitonD_Groesse = Convert.ToInt32(_form.Textbox_Aufteilung4_Größe_D.Text);
                    break;
                case HDD_Aufteilung.IDX.AUFTEILUNG5:
                    _einstellungen.Einstellungen.PartitonC_Name = _form.Textbox_Aufteilung5_Name_C.Text;
                    _einstellungen.Einstellungen.PartitonD_Name = _form.Textbox_Aufteilung5_Name_D.Text;
                    _einstellungen.Einstellungen.PartitonC_Groesse = Convert.ToInt32(_form.Textbox_Aufteilung5_Größe_C.Text);
                    _einstellungen.Einstellungen.PartitonD_Groesse = Convert.ToInt32(_form.Textbox_Aufteilung5_Größe_D.Text);
                    break;
            }

            return true;
        }
        void Übernehmen_Page02()
        {
            _einstellungen.Einstellungen.Desktop_Benutzerdateien = _form.CheckBox_Desktop_Benutzerdateien.Checked;
            _einstellungen.Einstellungen.Desktop_Computer = _form.CheckBox_Desktop_Computer.Checked;
            _einstellungen.Einstellungen.Desktop_Netzwerk = _form.CheckBox_Desktop_Netzwerk.Checked;
            _einstellungen.Einstellungen.Desktop_Papierkorb = _form.CheckBox_Desktop_Papierkorb.Checked;
            _einstellungen.Einstellungen.Desktop_Systemsteuerung = _form.CheckBox_Desktop_Systemsteuerung.Checked;

            // The administrator logon always gets the fixed user name "Administrator"; only its
            // password comes from the form and is not trimmed, unlike the standard-user and domain
            // values below.
            _einstellungen.Logon_Admin.User = "Administrator";
            _einstellungen.Logon_Admin.Password = _form.TextBox_AdminKennwort.Text;
            _einstellungen.Einstellungen.AdminKonto_Aktivieren = _form.CheckBox_AdminAktivieren.Checked;

            _einstellungen.Logon_StandardUser.User = _form.TextBox_Standardbenutzer_Name.Text.Trim();
            _einstellungen.Logon_StandardUser.Password = _form.TextBox_Standardbenutzer_Kennwort.Text.Trim();
            _einstellungen.Logon_Domain.Domain = _form.TextBox_Domain_Name.Text.Trim();
            _einstellungen.Logon_Domain.User = _form.TextBox_Domain_Benutzername.Text.Trim();
            _einstellungen.Logon_Domain.Password = _form.TextBox_Domain_Kennwort.Text.Trim();
        }
        void Übernehmen_Page03()
        {
            // With install off only the flag is saved and the other guard fields keep their
            // previous values.
            _einstellungen.Einstellungen.Guard_Install = _form.CheckBox_Drive_Install.Checked;
            if (_einstellungen.Einstellungen.Guard_Install == false)
                return;

            _einstellungen.PcwPwd.Password = _form.TextBox_Drive_Kennwort.Text;
            _einstellungen.Einstellungen.Guard_SetupPathX86 = _form.TextBox_Drive_InstallX86.Text;
            _einstellungen.Einstellungen.Guard_SetupPathX64 = _form.TextBox_Drive_InstallX64.Text;
            _einstellungen.Einstellungen.Guard_Setupverzeichnis = null;

            _einstellungen.Einstellungen.DKD_Install = _form.CheckBox_Drive_DKDinstall.Checked;
            _einstellungen.Einstellungen.Guard_Schutz = _form.CheckBox_Drive_SchutzOn.Checked;

            // The license path is the directory of the setup file for the record's architecture,
            // joined with the Drive license file name from DrasaRo.
            string pathInstall = null;
            if (_einstellungen.System.Architektur64 == true)
                pathInstall = Path.GetDirectoryName(_einstellungen.Einstellungen.Guard_SetupPathX64);
            else
                pathInstall = Path.GetDirectoryName(_einstellungen.Einstellungen.Guard_SetupPathX86);

            _einstellungen.Lizenz.Name = Path.Combine(pathInstall, DrasaRo.Ressource.Dateinamen.DRIVE_LIZENZ);

            // The group is looked up by its shown name and its IDX is stored in the settings as
            // well.
            _einstellungen.Gruppe = ti.dbGruppe.GetDs_NameShow(_form.ComboBox_DKI_Gruppe.Text);
            _einstellungen.Einstellungen.IDX_Gruppe = _einstellungen.Gruppe.IDX;
        }
        void Übernehmen_Page04()
        {
            // As in Übernehmen_Page03, install off saves only the flag. Otherwise password,
            // license, master and both setup paths come from page 04 and the setup directory is
            // set to null.
            _einstellungen.Einstellungen.Guard_Install = _form.CheckBox_HDG_Install.Checked;
            if (_einstellungen.Einstellungen.Guard_Install == false)
                return;

            _einstellungen.PcwPwd.Password = _form.TextBox_HDG_Kennwort.Text;
            _einstellungen.Lizenz.Name = _form.ComboBox_HDG_Lizenz.Text;
            _einstellungen.Master.Name = _form.ComboBox_HDG_MasterName.Text;
            _einstellungen.Master.Port = _form.TextBox_HDG_MasterPort.Text;

            _einstellungen.Einstellungen.Guard_SetupPathX86 = _form.TextBox_HDG_InstallX86.Text;
            _einstellungen.Einstellungen.Guard_SetupPathX64 = _form.TextBox_HDG_InstallX64.Text;
            _einstellungen.Einstellungen.Guard_Setupverzeichnis = null;
        }
        /// <summary>
        /// Opens the database once for every step and closes it at the end. The sub-record steps
        /// run first because each writes an IDX reference into ds.Einstellungen, which
        /// Save_TORVETO_Einstellung saves last; only that final step decides the result.
        /// </summary>
        public bool Save_Main(ref ListTorvetoEinstellungen ds)
        {
            ti.dbMain.Open();
            //0.1.6 -> Globale Ersatzeinstellungen
            TabelleTorvetoGlobal torvetoGlobal = new TabelleTorvetoGlobal { IDX = 0 };
            // The global record with IDX 0 is read, written back unchanged by this code, and
            // handed to torveto_DB_Global.
            Tabelle_TORVETO_Global.Select_Idx(ti.dbMain.Command, ref torvetoGlobal);
            Tabelle_TORVETO_Global.Update(ti.dbMain.Command, torvetoGlobal);
            ti.torveto_DB_Global.DsTorveToGlobal = torvetoGlobal;

            Save_TORVETO_Admin(ref ds);
            Save_TORVETO_Standardbenutzer(ref ds);
            Save_TORVETO_Domain(ref ds);
            Save_TORVETO_System(ref ds);
            Save_TORVETO_WindowsReg(ref ds);

            Save_TORVETO_GuardKennwort(ref ds);
            Save_TORVETO_GuardLizenz(ref ds);
            Save_TORVETO_GuardMaster(ref ds);

            bool ok = Save_TORVETO_Einstellung(ref ds.Einstellungen);
            ti.dbMain.Close();
            return ok;
        }


        /// <summary>
        /// This is a lookup-or-insert step. After an insert, the same lookup runs again to read
        /// back the IDX the database assigned. The other Save_TORVETO helpers follow the same pattern.
        /// </summary>
        void Save_TORVETO_Admin(ref ListTorvetoEinstellungen ds)
        {
            //get IDX
            TabelleLogon db = ds.Logon_Admin;
            // The admin logon is looked up by name; a record that exists already is reused by IDX
            // and its stored password is not updated here.
            if (Tabelle_Logon_Global.Select_Name(ti.dbMain.Command, ref db) == true)
                ds.Einstellungen.IDX_Admin = db.IDX;
            else
            {
                Tabelle_Logon_Global.Insert(ti.dbMain.Command, ds.Logon_Admin);
                Tabelle_Logon_Global.Select_Name(ti.dbMain.Command, ref ds.Logon_Admin);
                ds.Einstellungen.IDX_Admin = ds.Logon_Admin.IDX;
            }
        }
        void Save_TORVETO_Standardbenutzer(ref ListTorvetoEinstellungen ds)
        {
            // An empty user name stores -1 as the reference and writes no logon record.
            // Save_TORVETO_Domain does the same for an empty domain.
            if (ds.Logon_StandardUser.User.Trim() == string.Empty)
            {
                ds.Einstellungen.IDX_Benutzer_Standard = -1;
                return;
            }

            TabelleLogon db = ds.Logon_StandardUser;
            // As for the admin logon, a user found by name is reused without writing the new
            // password.
            if (Tabelle_Logon_Global.Select_Name(ti.dbMain.Command, ref db) == true)
                ds.Einstellungen.IDX_Benutzer_Standard = db.IDX;
            else
            {
                Tabelle_Logon_Global.Insert(ti.dbMain.Command, ds.Logon_StandardUser);
                Tabelle_Logon_Global.Select_Name(ti.dbMain.Command, ref ds.Logon_StandardUser);
                ds.Einstellungen.IDX_Benutzer_Standard = ds.Logon_StandardUser.IDX;
            }
        }
        void Save_TORVETO_Domain(ref ListTorvetoEinstellungen ds)
        {
            if (ds.Logon_Domain.Domain.Trim() == string.Empty)
            {
                ds.Einstellungen.IDX_LogonDomain = -1;
                return;
            }

            TabelleLogon db = ds.Logon_Domain;
            if (Tabelle_Logon_Global.Select_Name(ti.dbMain.Command, ref db) == true)
                ds.Einstellungen.IDX_LogonDomain = db.IDX;
            else
            {
                Tabelle_Logon_Global.Insert(ti.dbMain.Command, ds.Logon_Domain);
                Tabelle_Logon_Global.Select_Name(ti.dbMain.Command, ref ds.Logon_Domain);
                ds.Einstellungen.IDX_LogonDomain = ds.Logon_Domain.IDX;
            }
        }
        /// <summary>
        /// The lookup key depends on how the version was chosen: by image IDX for image mode and by
        /// version text for manual mode, so two records with the same manual version share one
        /// system row.
        /// </summary>
        void Save_TORVETO_System(ref ListTorvetoEinstellungen ds)
        {
            TabelleTorvetoSystem db = ds.System;
            if (db.IDX_WinImageInfo != -1)
            {
                if (Tabelle_TORVETO_System.Select_IdxWinImageInfo(ti.dbMain.Command, ref db))
                    ds.Einstellungen.IDX_System = db.IDX;
                else
                {
                    Tabelle_TORVETO_System.Insert(ti.dbMain.Command, ds.System);
                    Tabelle_TORVETO_System.Select_IdxWinImageInfo(ti.dbMain.Command, ref ds.System);
                    ds.Einstellungen.IDX_System = ds.System.IDX;
                }
            }
            else
            {
                if (Tabelle_TORVETO_System.Select_Version(ti.dbMain.Command, ref db))
                    ds.Einstellungen.IDX_System = db.IDX;
                else
                {
                    Tabelle_TORVETO_System.Insert(ti.dbMain.Command, ds.System);
                    Tabelle_TORVETO_System.Select_Version(ti.dbMain.Command, ref ds.System);
                    ds.Einstellungen.IDX_System = ds.System.IDX;
                }
            }
        }
        void Save_TORVETO_WindowsReg(ref ListTorvetoEinstellungen ds)
        {
            TabelleWinReg db = ds.WinReg;

            // Looked up by product key; an existing key is updated with the current owner and
            // organisation. With activation off the key is empty, and that empty key is still
            // looked up or inserted.
            if (Tabelle_WinReg_Global.Select_Key(ti.dbMain.Command, ref db) == true)
            {
                ds.WinReg.IDX = db.IDX;
                Tabelle_WinReg_Global.Update(ti.dbMain.Command, ds.WinReg);
                ds.Einstellungen.IDX_WinReg = db.IDX;
            }
            else
            {
                Tabelle_WinReg_Global.Insert(ti.dbMain.Command, ds.WinReg);
                Tabelle_WinReg_Global.Select_Key(ti.dbMain.Command, ref ds.WinReg);
                ds.Einstellungen.IDX_WinReg = ds.WinReg.IDX;
            }
        }

        void Save_TORVETO_GuardLizenz(ref ListTorvetoEinstellungen ds)
        {
            // The lookup uses a new record that carries only the license name; on a miss the full
            // ds.Lizenz is inserted and read back for its IDX.
            var db = new TabelleLizenz { Name = ds.Lizenz.Name };
            if (Tabelle_Lizenz_Global.Select_Name(ti.dbMain.Command, ref db) == true)
             ds.Einstellungen.IDX_Lizenz = db.IDX;
            else
            {
                Tabelle_Lizenz_Global.Insert(ti.dbMain.Command, ds.Lizenz);
                Tabelle_Lizenz_Global.Select_Name(ti.dbMain.Command, ref ds.Lizenz);
                ds.Einstellungen.IDX_Lizenz = ds.Lizenz.IDX;
            }
        }
        void Save_TORVETO_GuardKennwort(ref ListTorvetoEinstellungen ds)
        {
            // Same pattern by password text: an existing password row is reused, a new one is
            // inserted and read back for its IDX.
            var db = new TabelleKennwort { Password = ds.PcwPwd.Password };
            if (Tabelle_Global_Password.Select_Name(ti.dbMain.Command, ref db) == true)
                ds.Einstellungen.IDX_Guard_Kennwort = db.IDX;
            else
            {
                Tabelle_Global_Password.Insert(ti.dbMain.Command, ds.PcwPwd);
                Tabelle_Global_Password.Select_Name(ti.dbMain.Command, ref ds.PcwPwd);
                ds.Einstellungen.IDX_Guard_Kennwort = ds.PcwPwd.IDX;
            }

        }
        void Save_TORVETO_GuardMaster(ref ListTorvetoEinstellungen ds)
        {
            var db = ds.Master;
            // With no master chosen nothing is written and IDX_Master keeps its previous value. A
            // found master is updated with the current port.
            if (ds.Master.Name == string.Empty)
                return;

            if (Tabelle_Master_Global.Select_Name(ti.dbMain.Command, ref db) == true)
            {
                ds.Master.IDX = db.IDX;
                Tabelle_Master_Global.Update(ti.dbMain.Command, ds.Master);
                ds.Einstellungen.IDX_Master = db.IDX;
            }
            else
            {
                Tabelle_Master_Global.Insert(ti.dbMain.Command, ds.Master);
                Tabelle_Master_Global.Select_Name(ti.dbMain.Command, ref ds.Master);
                ds.Einstellungen.IDX_Master = ds.Master.IDX;
            }

        }
        /// <summary>
        /// The settings row is matched by IDX. A miss inserts the row and reads it back by name to
        /// get the assigned IDX; a failed insert or read-back returns false. A hit updates the row
        /// and returns the result of Update.
        /// </summary>
        bool Save_TORVETO_Einstellung(ref TabelleTorvetoEinstellungen ds)
        {
            TabelleTorvetoEinstellungen db = ds;
            if (Tabelle_TORVETO_Einstellungen.Select_Idx(ti.dbMain.Command, ref db) == false)
            {
                if (Tabelle_TORVETO_Einstellungen.Insert(ti.dbMain.Command, ds) == false)
                    return false;
                if (Tabelle_TORVETO_Einstellungen.Select_Name(ti.dbMain.Command, ref ds) == false)
                    return false;
                return true;
            }
            return Tabelle_TORVETO_Einstellungen.Update(ti.dbMain.Command, ds);
        }
        #endregion

        #region Buttons
        void Abbrechen()
        {
            // Asks before closing; No keeps the wizard open with every value unchanged.
            if (DksMBox.Question_YesNo(Resource_Main.Question07_Die_Änderungen_werden_nicht_gespeichert_Möchten_Sie_wirklich_abbrechen, Resource_Main.Action06_Abbrechen) == DialogResult.No)
                return;

            _form.Close();
        }
        #endregion

        #region Code: Anzeige/Steuerung

        /// <summary>
        /// Called after every user edit: any change invalidates the last save, so the caption falls
        /// back to Speichern, and the current page is checked again.
        /// </summary>
        public void Change_Value()
        {
            _beenden = false;
            Set_Button_Weiter();
        }
        #endregion
        #region Buttons
        public void Button_Zurück_Click()
        {
            Button_Zurück();
        }

        public void Button_Weiter_Click()
        {
            Button_Weiter();
        }

        /// <summary>
        /// Closes without asking, leaving the Abort result set by Init_Main.
        /// </summary>
        public void Button_Abbrechen_Click()
        {
            _form.Close();
        }
        #endregion
        #region Form_TORVETO_WizardBetriebssystem
        public void Form_TORVETO_WizardBetriebssystem_FormClosed()
        {
        }
        #endregion
        #region Seite01

        /// <summary>
        /// Shows the record name in the title. Example: a base title "Wizard" and the name "PC1"
        /// give "Wizard: PC1"; an empty name shows the base title alone. Init_Page00_Enable follows
        /// because the name gates the rest of page 00.
        /// </summary>
        public void TextBox_Name_TextChanged()
        {
            if(string.IsNullOrEmpty(_form.TextBox_Name.Text))
                _form.IST_Label_Title.Text = textMain; 
            else
            _form.IST_Label_Title.Text = string.Format("{0}: {1}",textMain,_form.TextBox_Name.Text);

            Init_Page00_Enable();
            Change_Value();
        }
        /// <summary>
        /// The first call after Init_Page00_ComboBox_ImageOrdner only clears the flag. A later
        /// change stores the folder, reloads the image info of that folder, rebuilds the check
        /// list, and refills the version box before re-enabling the page.
        /// </summary>
        public void ComboBox_ImageOrdner_SelectedIndexChanged()
        {
            if (_changeVersionByInit == true)
            {
                _changeVersionByInit = false;
                 return;
            }


            var name = _form.ComboBox_ImageOrdner.Text;
            _einstellungen.Einstellungen.ImageOrdner = name;

            ti.torveto_DB_Einstellungen.ListWinImageInfo_Get_NameImageOrdner(name, ref _einstellungen.WinImageInfo);
            ti.torveto_DB_Einstellungen.ListWinImageInfo_Get_Check(ref _einstellungen);

    
            Init_Page00_ComboBox_ImageVersion();
            Init_Page00_Enable();


            Change_Value();
        }
        /// <summary>
        /// Choosing an image version updates the system part right away, so the architecture of the
        /// image decides which setup paths pages 03 and 04 enable. Example: an x86 image leaves
        /// only the X86 path enabled on page 04 while install is checked.
        /// </summary>
        public void ComboBox_ImageVersionen_SelectedIndexChanged()
        {
            if (_changeValueByInit == true)
                return;

            Übernehmen_Page00_System();
            Init_Page03_Enable();
            Init_Page04_Enable();
            Change_Value();
        }
        /// <summary>
        /// A new Windows version means a new edition list; edition and architecture are rebuilt,
        /// which in manual mode restores the stored edition and architecture texts.
        /// </summary>
        public void ComboBox_Windows_SelectedIndexChanged()
        {
            if (_changeValueByInit == true)
                return;

            Init_Page00_ComboBox_WindowsEdition();
            Init_Page00_ComboBox_WindowsArchitektur();
            Change_Value();
        }
        /// <summary>
        /// Same as the image version handler: the architecture drives the setup path enabling on
        /// pages 03 and 04.
        /// </summary>
        public void ComboBox_WindowsArchitektur_SelectedIndexChanged()
        {
            if (_changeValueByInit == true)
                return;

            Übernehmen_Page00_System();
            Init_Page03_Enable();
            Init_Page04_Enable();
            Change_Value();
        }
        public void ComboBox_RegistrierungKey_SelectedIndexChanged()
        {
            // Picking a key loads its stored organisation and owner into the form.
            var key = _form.ComboBox_WinReg_Produktschlüssel.Text;
            Init_Page00_ComboBox_WindowsKey_Select(key);
            Change_Value();
           


        }
        public void ComboBox_RegistrierungKey_KeyPress(KeyPressEventArgs e)
        {
            // Key input in the product key box is filtered by DKSLizenz.InputKey_Combobox with its
            // own parameters.
            DKSLizenz.InputKey_Combobox(e, _form.ComboBox_WinReg_Produktschlüssel, 29, 5);
        }
        /// <summary>
        /// Only rebuilds the version list; it does not call Change_Value, so _beenden and the
        /// caption stay as they were.
        /// </summary>
        public void CheckBox_VersionAnzeigen_CheckedChanged()
        {
            Init_Page00_ComboBox_ImageVersion();
        }

        public void CheckBox_WindowsRegistrierung_CheckedChanged()
        {
            Init_Page00_Enable_WindowsAktivierung();
        }
        /// <summary>
        /// Switching between image and manual mode recomputes the system part, swaps the enabled
        /// version controls and updates the enabling on pages 03 and 04.
        /// </summary>
        public void RadioButton_Version_CheckedChanged()
        {
            if (_changeValueByInit == true)
                return;

            Übernehmen_Page00_System();
            Init_Page00_EnableVersion();
            Init_Page03_Enable();
            Init_Page04_Enable();
            Change_Value();
        }
        public void RadioButton_BeaufInstall_CheckedChanged()
        {
            Init_Page00_Enable_BeaudsichtigteInstallation();
        }
        #endregion
        #region Seite02
        /// <summary>
        /// The layout is stored in the settings at once, because Init_Page01_Enable,
        /// Check_Page01_Main and Übernehmen_Page01 read AufteilungHDD and not the radio buttons.
        /// The other four Click handlers do the same for their layouts.
        /// </summary>
        public void RadioButton_Einteilung1_Click()
        {
            _einstellungen.Einstellungen.AufteilungHDD = HDD_Aufteilung.IDX.AUFTEILUNG1;
            Init_Page01_Enable();
            Change_Value();
        }
        public void RadioButton_Einteilung2_Click()
        {
            _einstellungen.Einstellungen.AufteilungHDD = HDD_Aufteilung.IDX.AUFTEILUNG2;
            Init_Page01_Enable();
            Change_Value();
        }
        public void RadioButton_Einteilung3_Click()
        {
            _einstellungen.Einstellungen.AufteilungHDD = HDD_Aufteilung.IDX.AUFTEILUNG3;
            Init_Page01_Enable();
            Change_Value();
        }
        public void RadioButton_Einteilung4_Click()
        {
            _einstellungen.Einstellungen.AufteilungHDD = HDD_Aufteilung.IDX.AUFTEILUNG4;
            Init_Page01_Enable();
            Change_Value();
        }
        public void RadioButton_Einteilung5_Click()
        {
            _einstellungen.Einstellungen.AufteilungHDD = HDD_Aufteilung.IDX.AUFTEILUNG5;
            Init_Page01_Enable();
            Change_Value();
        }
        /// <summary>
        /// Mirrors the typed C name into the C name boxes of all five layouts, so switching layouts
        /// keeps the name. While Init_Page01 fills the boxes the flag stops the mirroring.
        /// </summary>
        public void Textbox_Aufteilung_Name_C_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;
            _form.Textbox_Aufteilung1_Name_C.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung2_Name_C.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung3_Name_C.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung4_Name_C.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung5_Name_C.TextEnable = textBox.Text;
            Change_Value();
        }
        /// <summary>
        /// D names exist only in layouts 3 to 5, so only those three are mirrored.
        /// </summary>
        public void Textbox_Aufteilung_Name_D_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;
            _form.Textbox_Aufteilung3_Name_D.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung4_Name_D.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung5_Name_D.TextEnable = textBox.Text;
            Change_Value();
        }
        /// <summary>
        /// C sizes exist in layouts 2, 3 and 5 and are mirrored among them.
        /// </summary>
        public void Textbox_Aufteilung_Größe_C_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;
            _form.Textbox_Aufteilung2_Größe_C.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung3_Größe_C.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung5_Größe_C.TextEnable = textBox.Text;
            Change_Value();
        }
        /// <summary>
        /// D sizes exist in layouts 4 and 5 and are mirrored between them.
        /// </summary>
        public void Textbox_Aufteilung_Größe_D_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;
            _form.Textbox_Aufteilung4_Größe_D.TextEnable = textBox.Text;
            _form.Textbox_Aufteilung5_Größe_D.TextEnable = textBox.Text;
            Change_Value();
        }
        #endregion
        #region Seite03
        /// <summary>
        /// These checkbox handlers refresh the enabling of page 02 and recheck it, but do not call
        /// Change_Value, so _beenden is left as it was.
        /// </summary>
        public void CheckBox_Standardbenutzer_CheckedChanged()
        {
            Init_Page02_Enable();
        }
        /// <summary>
        /// The name and password handlers only reset _beenden and recheck, and do nothing while the
        /// page is being filled.
        /// </summary>
        public void TextBox_Standardbenutzer_Name_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;

            Change_Value();
        }
        public void TextBox_Standardbenutzer_Kennwort_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;

            Change_Value();
        }

        public void CheckBox_LoginBenutzer_CheckedChanged()
        {
            Init_Page02_Enable();
        }

        public void CheckBox_Domaine_CheckedChanged()
        {
            Init_Page02_Enable();
        }
        public void TextBox_Domaine_Name_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;

            Change_Value();
        }
        public void TextBox_Domaine_Benutzername_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;

            Change_Value();
        }
        public void TextBox_Domaine_Kennwort_TextChanged(TextBox textBox)
        {
            if (_changeValueByInit == true)
                return;

            Change_Value();
        }

        public void CheckBox_WindowsEinstellung_KennwortZeigen_CheckedChanged()
        {
            // Checking the show-password box sets UseSystemPasswordChar to false on the three
            // password boxes of page 02, so their text becomes readable.
            var check = !_form.CheckBox_WindowsEinstellung_KennwortZeigen.Checked;
            _form.TextBox_AdminKennwort.UseSystemPasswordChar = check;
            _form.TextBox_Standardbenutzer_Kennwort.UseSystemPasswordChar = check;
            _form.TextBox_Domain_Kennwort.UseSystemPasswordChar = check;

        }


        #endregion
        #region Seite04
        /// <summary>
        /// Both checkboxes redo the Drive page enabling; unchecking install also unchecks
        /// DKI_Einrichten there.
        /// </summary>
        public void CheckBox_Drive_Install_CheckedChanged()
        {
            Init_Page03_Enable();
        }
        public void CheckBox_DKI_Einrichten_CheckedChanged()
        {
            Init_Page03_Enable();
        }
        /// <summary>
        /// One checkbox controls the masking of all three Drive page password boxes.
        /// </summary>
        public void CheckBox_DKS_Kennwort_CheckedChanged()
        {
            _form.TextBox_Drive_Kennwort.UseSystemPasswordChar = !_form.CheckBox_Drive_KennwortZeigen.Checked;
            _form.TextBox_DKI_FreigabeKennwort.UseSystemPasswordChar = !_form.CheckBox_Drive_KennwortZeigen.Checked;
            _form.TextBox_DKI_BenutzerKennwort.UseSystemPasswordChar = !_form.CheckBox_Drive_KennwortZeigen.Checked;
        }
        public void Button_Drive_InstallX86_Click()
        {
            // The current text is the starting point for the chooser, and the box changes only
            // when a file was picked; the other three setup buttons work the same way.
            var d = _form.TextBox_Drive_InstallX86.Text;
            if (GUARD_Setupdateien(Resource_Main.Action30_DRIVE_Installationsdatei_32bit, ref d) == false)
                return;
            _form.TextBox_Drive_InstallX86.Text = d;
        }
        public void Button_Drive_InstallX64_Click()
        {
            var d = _form.TextBox_Drive_InstallX64.Text;
            if (GUARD_Setupdateien(Resource_Main.Action31_DRIVE_Installationsdatei_64bit, ref d) == false)
                return;
            _form.TextBox_Drive_InstallX64.Text = d;
        }

        public void ComboBox_HDG_Lizenz_KeyPress(KeyPressEventArgs e)
        {
            // Key input in the HDGUARD license box is filtered by the same DKSLizenz helper with
            // different parameters.
            DKSLizenz.InputKey_Combobox(e, _form.ComboBox_HDG_Lizenz, 23, 5);
        }
        public void CheckBox_HDG_Kennwort_CheckedChanged()
        {
            // Checked shows the HDGUARD password in plain text.
            _form.TextBox_HDG_Kennwort.UseSystemPasswordChar = !_form.CheckBox_HDG_Kennwort.Checked;
        }
        public void Button_HDG_SetupX86_Click()
        {
            var d = _form.TextBox_HDG_InstallX86.Text;
            if (GUARD_Setupdateien(Resource_Main.Action30_HDGUARD_Installationsdatei_32bit, ref d) == false)
                return;
            _form.TextBox_HDG_InstallX86.Text = d;
        }
        public void Button_HDG_SetupX64_Click()
        {
            var d = _form.TextBox_HDG_InstallX64.Text;
            if (GUARD_Setupdateien(Resource_Main.Action31_HDGUARD_Installationsdatei_64bit, ref d) == false)
                return;
            _form.TextBox_HDG_InstallX64.Text = d;
        }
        /// <summary>
        /// Redoes the HDGUARD page enabling and rechecks the page through Init_Page04_Enable.
        /// </summary>
        public void CheckBox_HDG_Install_CheckedChanged()
        {
            Init_Page04_Enable();
        }
        public void ComboBox_HDG_MasterName_SelectedIndexChanged()
        {
            // Picking a master loads its stored port, or the default port for the empty entry.
            var name = _form.ComboBox_HDG_MasterName.Text;
            Init_Page04_ComboBoxMaster_Select(name);

        }
        #endregion

        #endregion


        #region Code: CONST Ereignis


        /// <summary>
        /// Values of AufteilungHDD: 0 to 4 stand for the five layouts of page 01, in the order of
        /// RadioButton_Einteilung1 to RadioButton_Einteilung5. Layout 1 has only C, layouts 2 to 5
        /// add a D partition or sizes as described at Init_Page01_Enable.
        /// </summary>
        public class HDD_Aufteilung
        {
           public class IDX
            {
                public const int AUFTEILUNG1 = 0;
                public const int AUFTEILUNG2 = 1;
                public const int AUFTEILUNG3 = 2;
                public const int AUFTEILUNG4 = 3;
                public const int AUFTEILUNG5 = 4;
            }
        }
        #endregion

    }
}
