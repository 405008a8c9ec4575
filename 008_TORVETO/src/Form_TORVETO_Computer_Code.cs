/*
 * Runs the edit dialog for a computer record. Init_Main loads a ListComputer into the controls of
 * Form_TORVETO_Computer and then enables or locks fields for one of three modes: a new record
 * (dsNeu), editing one record, or editing several records at once (more). The form forwards its
 * events to the public handlers. Saving builds a fresh ListComputer from the controls, and
 * Speicher_Test checks it. Only when that check passes is the fresh record stored in
 * DsComputerSave and the form closed with DialogResult.OK. Speichern_Main reads IDX and the MAC
 * list from DsComputerSave, so that property must hold the original record before the user can
 * save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORVETO.RESOURCE;
using static DKI_Library.TypDKI;
using LanriRia;
using static SQL_Library.Typ;

namespace TORVETO
{
    public class Form_TORVETO_Computer_Code
    {
        /// <summary>
        /// The dialog whose controls this class reads and writes; it is set once in the
        /// constructor.
        /// </summary>
        private Form_TORVETO_Computer _form;

        /// <summary>
        /// Holds the record that was handed in before a save and the newly built record after a
        /// successful save. Speichern_Main and Speicher_MAC copy the computer IDX and the stored
        /// MAC list from it.
        /// </summary>
        private ListComputer dsComputerSave;
        public ListComputer DsComputerSave
        {
            get { return dsComputerSave; }
            set { dsComputerSave = value; }
        }

        /// <summary>
        /// True for a new computer: it skips loading the MAC list and stored passwords, uses the
        /// lighter lock profile, and turns on the duplicate-name check when saving.
        /// </summary>
        private bool dsNeu;
        /// <summary>
        /// True when several computers are edited together: it locks name, description, MAC and
        /// group, and switches Speicher_Test to the multi-record checks.
        /// </summary>
        private bool more;

        /// <summary>
        /// Set to true only after Speicher_Test passes. FormClosing uses it to choose between
        /// DialogResult.OK and Cancel.
        /// </summary>
        private bool eingabeOK = false;
        /// <summary>
        /// Stays true for every close except the one that Speichern_Main starts after a successful
        /// check. While true, FormClosing asks the user for confirmation.
        /// </summary>
        private bool closeAbbrechen = true;

        // Constructors *******************************************************

        public Form_TORVETO_Computer_Code(Form_TORVETO_Computer form, bool dsNeu, bool more )
        {
            _form = form;
            this.dsNeu = dsNeu;
            this.more = more;
        } // Form_TORVETO_Computer_Code

        // Init ***************************************************************

        public void Init_Main(ListComputer dsComputer)
        {
            // The combo boxes are filled before the enable profile runs, so locked combos still
            // show the record's values.
            _form.TextBox_Name.Text = dsComputer.Computer.Name;
            _form.TextBox_Beschreibung.Text = dsComputer.Computer.Beschreibung;
            Init_ComboBox_Gruppe(dsComputer.Gruppe.Name);
            Init_ComboBox_MAC(dsComputer);
            Init_ComboBox_WinKey(dsComputer);
            Init_ComboBox_Lizenz(dsComputer);
            Init_ComboBox_Master(dsComputer);
            _form.TextBox_DkiBenutzerName.Text = dsComputer.LogonDKI.User;
            _form.TextBox_DKIBenutzerKennwort.Text = dsComputer.LogonDKI.Password;
            _form.TextBox_ShareName.Text = dsComputer.Share.Name;
            _form.TextBox_ShareUser.Text = dsComputer.Share.User;
            _form.TextBox_SharePassword.Text = dsComputer.Share.Password;

            // The PCW password and the standard logon are loaded only for existing records. A new
            // record leaves these boxes as the form had them.
            if (dsNeu == false )
            {
                _form.TextBox_PcwPwd.Text = dsComputer.PcwPwd.Password;
                _form.TextBox_StandardBenutzerName.Text = dsComputer.LogonStandard.User;
                _form.TextBox_StandardBenutzerKennwort.Text = dsComputer.LogonStandard.Password;
            } // if

            // Exactly one lock profile is applied: new, single edit (more false) or multi edit
            // (more true).
            if (dsNeu == true) Init_Enable_Neu();
            else
            { 
                if (!more) Init_Enable_Bearbeiten();
                else Init_Enable_Bearbeiten_More();
            } // if
            Init_Visbale();
            Init_Size();
            Button_Init();
        } // Init_Main

        private void Init_ComboBox_Gruppe(string defaultGruppe)
        {
            // When the group equals the String34_Verschieden resource value, the combo keeps its
            // current items and text unchanged.
            if (defaultGruppe== Resource_Main.String34_Verschieden)
                return;

            List<ListGruppe> db = ti.dbGruppe.ListGesamt;

            _form.ComboBox_Gruppe.Items.Clear();

            foreach (ListGruppe ds in db)
            {
                ListGruppe p = ds;
                _form.ComboBox_Gruppe.Items.Add(p.Gruppe.Name);
            } // for

            // This needs at least one group, because index 0 must exist. Setting Text afterwards
            // shows the record's group in place of the first entry.
            _form.ComboBox_Gruppe.SelectedIndex = 0;
            _form.ComboBox_Gruppe.Text = defaultGruppe;
        } // Init_ComboBox_Gruppe

        private void Init_ComboBox_MAC(ListComputer dsComputer)
        {
            // Any exception, such as a null MAC_Adresse reaching Split, is swallowed and leaves
            // the combo as far as it was filled.
            try
            {
                if (dsNeu) return;

                // MAC_Adresse holds a comma-separated list. For "A,B" with default B, the items
                // become the String19_Auswählen entry, then B, then A, because the default is
                // skipped in the loop and blank entries are dropped.
                string[] arr = dsComputer.Computer.MAC_Adresse.Split(',');
                // The String19_Auswählen prompt is added only when the stored list has more than
                // one entry.
                if (arr.Length > 1)
                    _form.ComboBox_MAC.Items.Add(Resource_Main.String19_Auswählen);
                if (dsComputer.Computer.MAC_Default != string.Empty && dsComputer.Computer.MAC_Default != null)
                    _form.ComboBox_MAC.Items.Add(dsComputer.Computer.MAC_Default);
      
                foreach (var item in arr)
                {
                    if (item == dsComputer.Computer.MAC_Default)
                        continue;

                    if (item.Trim() == string.Empty)
                        continue;

                    _form.ComboBox_MAC.Items.Add(item);
                } // foreach

                // Index 0 is selected first, so the combo shows the first entry. SelectedItem then
                // moves the selection to the stored default.
                _form.ComboBox_MAC.SelectedIndex = 0;
                _form.ComboBox_MAC.SelectedItem = dsComputer.Computer.MAC_Default;
            }
            catch { }
        }

        /// <summary>
        /// Fuellen der Combobox: WIn Lizenz
        /// </summary>
        /// <param name="dsComputer"></param>
        private void Init_ComboBox_Lizenz(ListComputer dsComputer)
        {
            List<TabelleLizenz> db = ti.torveto_DB_Einstellungen.ListLizenz;

            _form.ComboBox_Lizenz.Items.Clear();

            foreach (TabelleLizenz ds in db)
            {
                _form.ComboBox_Lizenz.Items.Add(ds.Name);
            } // foreach

            // Only the text is set, so a licence name that is not in ListLizenz is still shown as
            // typed.
            _form.ComboBox_Lizenz.Text = dsComputer.Lizenz.Name;
        } // Init_ComboBox_Lizenz

        /// <summary>
        /// Fuellen der Combobbox: Master
        /// </summary>
        /// <param name="dsComputer"></param>
        private void Init_ComboBox_Master(ListComputer dsComputer)
        {
            List<TabelleMaster> db = ti.torveto_DB_Einstellungen.ListMaster;

            _form.ComboBox_Master.Items.Clear();

            foreach (TabelleMaster ds in db)
            {
                _form.ComboBox_Master.Items.Add(ds.Name);
            } // foreach

            Init_ComboBoxMaster_Select(dsComputer.Master.Name);
        } // Init_ComboBox_Master

        /// <summary>
        /// Zeigt den gewählten Master und seinen Port an.
        /// </summary>
        /// <param name="name"></param>
        private void Init_ComboBoxMaster_Select(string name)
        {
            // For the String34_Verschieden value, only the combo text is set and the port box
            // keeps its content.
            if (name == Resource_Main.String34_Verschieden)
            {
                _form.ComboBox_Master.Text = name;
                return;
            } // if

            // Looks up the master by name in the settings so that its port can be shown beside it.
            TabelleMaster db = ti.torveto_DB_Einstellungen.ListMaster_GetDS(name);
            _form.ComboBox_Master.Text = db.Name;
            _form.TextBox_MasterPort.Text = db.Port;
        } // Init_ComboBoxMaster_Select

        /// <summary>
        /// Fuellen der Combobox: Windows Key
        /// </summary>
        /// <param name="dsComputer"></param>
        private void Init_ComboBox_WinKey(ListComputer dsComputer)
        {
            List<TabelleWinReg> db = ti.torveto_DB_Einstellungen.ListWinReg;

            _form.ComboBox_WinKey.Items.Clear();

            foreach (TabelleWinReg ds in db)
            {
                _form.ComboBox_WinKey.Items.Add(ds.Key);
            } // foreach

            Init_ComboBox_WindowsKey_Select(dsComputer.WinReg.Key);
        } // Init_ComboBox_WinKey

        /// <summary>
        /// Zeigt den gewählten Windows Key mit Organisation und Besitzer an.
        /// </summary>
        /// <param name="key"></param>
        private void Init_ComboBox_WindowsKey_Select(string key)
        {
            // For the String34_Verschieden value, only the combo text is set; organisation and
            // owner stay as they are.
            if (key == Resource_Main.String34_Verschieden){
                _form.ComboBox_WinKey.Text = key;
                return;
            } // if

            // Looks up the key in the settings to show its organisation and owner.
            TabelleWinReg db = ti.torveto_DB_Einstellungen.ListWinKey_GetDS(key);

            _form.ComboBox_WinKey.Text = db.Key;
            _form.TextBox_Organisation.Text = db.Organsiation;
            _form.TextBox_Besitzer.Text = db.Besitzer;
        } // Init_ComboBox_WindowsKey_Select

        /// <summary>
        /// A new record keeps name and group editable; only the DKI logon and share fields are
        /// locked.
        /// </summary>
        private void Init_Enable_Neu()
        {
            _form.TextBox_DkiBenutzerName.Enabled = false;
            _form.TextBox_DKIBenutzerKennwort.Enabled = false;
            _form.TextBox_ShareName.Enabled = false;
            _form.TextBox_ShareUser.Enabled = false;
            _form.TextBox_SharePassword.Enabled = false;
        } // Init_Enable_Neu

        /// <summary>
        /// Single edit locks name and group as well, so Speicher_Test can check the name without
        /// the user changing it.
        /// </summary>
        private void Init_Enable_Bearbeiten()
        {
            _form.TextBox_Name.Enabled = false;
            _form.TextBox_DkiBenutzerName.Enabled = false;
            _form.TextBox_DKIBenutzerKennwort.Enabled = false;
            _form.TextBox_ShareName.Enabled = false;
            _form.TextBox_ShareUser.Enabled = false;
            _form.TextBox_SharePassword.Enabled = false;
            _form.ComboBox_Gruppe.Enabled = false;
        } // Init_Enable_Bearbeiten

        /// <summary>
        /// Multi edit also locks description and MAC. This matches Speicher_Test, which skips the
        /// name and MAC checks when more is true.
        /// </summary>
        private void Init_Enable_Bearbeiten_More()
        {
            _form.TextBox_Name.Enabled = false;
            _form.TextBox_Beschreibung.Enabled = false;
            _form.TextBox_DkiBenutzerName.Enabled = false;
            _form.TextBox_DKIBenutzerKennwort.Enabled = false;
            _form.TextBox_ShareName.Enabled = false;
            _form.TextBox_ShareUser.Enabled = false;
            _form.TextBox_SharePassword.Enabled = false;
            _form.ComboBox_MAC.Enabled = false;
            _form.ComboBox_Gruppe.Enabled = false;
        } // Init_Enable_Bearbeiten_More

        private void Init_Visbale()
        {
            _form.Panel_DKI.Visible = false;
        }

        private void Init_Size()
        {
            // The height comes from a resource string; text that is not numeric makes
            // Convert.ToInt32 throw.
            _form.Height = Convert.ToInt32(Resource_IST.Form_TORVETO_Computer_Height);
        }

        private void Button_Init()
        {
            _form.Button_Abbrechen.Enabled = true;
            // Save stays disabled until Change_Value reports an edit.
            _form.Button_Speichern.Enabled = false;
        } // Button_Init

        // Funktionen *********************************************************

        private void Vorgabe_Main()
        {
            // Fills PCW password, licence, master, standard logon and Windows key fields from the
            // last stored settings (LastEinstellung), leaving name, MAC and share fields
            // untouched.
            ListTorvetoEinstellungen dsLastEinst = ti.torveto_DB_Einstellungen.LastEinstellung;

            _form.TextBox_PcwPwd.Text = dsLastEinst.PcwPwd.Password;
            _form.ComboBox_Lizenz.Text = dsLastEinst.Lizenz.Name;
            _form.ComboBox_Master.Text = dsLastEinst.Master.Name;
            _form.TextBox_StandardBenutzerName.Text = dsLastEinst.Logon_StandardUser.User;
            _form.TextBox_StandardBenutzerKennwort.Text = dsLastEinst.Logon_StandardUser.Password;
            _form.ComboBox_WinKey.Text = dsLastEinst.WinReg.Key;
            _form.TextBox_Organisation.Text = dsLastEinst.WinReg.Organsiation;
            _form.TextBox_Besitzer.Text = dsLastEinst.WinReg.Besitzer;
        } // Vorgabe_Main

        /// <summary>
        /// Speichert die Konfiguration des Computers im Datensatz
        /// </summary>
        private void Speichern_Main()
        {
            ListComputer dsComputer;

            // A new record is built instead of changing dsComputerSave, so a failed check leaves
            // the original record intact.
            dsComputer = new ListComputer();

            dsComputer.Computer.IDX = dsComputerSave.Computer.IDX;
            // Computer names are stored in upper case, for example "pc01" becomes "PC01".
            dsComputer.Computer.Name = _form.TextBox_Name.Text.ToUpper();
            dsComputer.Computer.Beschreibung = _form.TextBox_Beschreibung.Text;
            Speicher_MAC(ref dsComputer);

            dsComputer.Gruppe.Name = _form.ComboBox_Gruppe.Text;
            dsComputer.PcwPwd.Password = _form.TextBox_PcwPwd.Text;
            dsComputer.Lizenz.Name = _form.ComboBox_Lizenz.Text;
            dsComputer.Master.Name = _form.ComboBox_Master.Text;
            dsComputer.WinReg.Key = _form.ComboBox_WinKey.Text;
            dsComputer.WinReg.Organsiation = _form.TextBox_Organisation.Text;
            dsComputer.WinReg.Besitzer = _form.TextBox_Besitzer.Text;
            // Only the standard logon values are trimmed; the other text fields are stored as
            // typed.
            dsComputer.LogonStandard.User = _form.TextBox_StandardBenutzerName.Text.Trim();
            dsComputer.LogonStandard.Password = _form.TextBox_StandardBenutzerKennwort.Text.Trim();
            dsComputer.LogonDKI.User = _form.TextBox_DkiBenutzerName.Text;
            dsComputer.LogonDKI.Password = _form.TextBox_DKIBenutzerKennwort.Text;
            dsComputer.Share.Name = _form.TextBox_ShareName.Text;
            dsComputer.Share.User = _form.TextBox_ShareUser.Text;
            dsComputer.Share.Password = _form.TextBox_SharePassword.Text;

            if (Speicher_Test(dsComputer) == false )
            {
                // On failure the form stays open; Speicher_Test has already shown the reason.
                eingabeOK = false;
            } // if
            else
            {
                dsComputerSave = dsComputer;
                eingabeOK = true;
                // closeAbbrechen is cleared before Close, so FormClosing skips the confirmation
                // and sets DialogResult.OK.
                closeAbbrechen = false;
                _form.Close();
            } // if
        } // Speichern_Main

        private void Speicher_MAC(ref ListComputer dsComputer)
        {
            // The existing MAC list is kept. Only an empty list is replaced by the combo text; for
            // example, an empty list with "00:11:22:33:44:55" typed makes that value both the list
            // and the default.
            dsComputer.Computer.MAC_Adresse = dsComputerSave.Computer.MAC_Adresse;
            if (string.IsNullOrEmpty(dsComputer.Computer.MAC_Adresse))
                dsComputer.Computer.MAC_Adresse = _form.ComboBox_MAC.Text;
            // The default MAC is always the current combo text.
            dsComputer.Computer.MAC_Default = _form.ComboBox_MAC.Text;
        }

        private bool Speicher_Test( ListComputer dsComputer )
        {
            if (more)
            {
                // In multi edit, any of these four fields that still holds the
                // String34_Verschieden text blocks saving, so a shared value must be chosen first.
                if (dsComputer.Lizenz.Name.Trim() == Resource_Main.String34_Verschieden ||
                    dsComputer.Master.Name.Trim() == Resource_Main.String34_Verschieden ||
                    dsComputer.WinReg.Key.Trim() == Resource_Main.String34_Verschieden ||
                    dsComputer.LogonStandard.User.Trim() == Resource_Main.String34_Verschieden)
                {
                    DksMBox.Error_OK(Resource_Main.Error14_Min_ein_Feld_ist_verschieden,
                                                 Resource_Main.Action22_Computer_speichern);
                    return false;
                } // if

                if (dsComputer.PcwPwd.Password.Trim() == string.Empty)
                {
                    DksMBox.Error_OK(Resource_Main.Error09_Das_PCW_Kennwort_ist_leer_Speichern_wird_abgebrochen,
                                                 Resource_Main.Action22_Computer_speichern);
                    return false;
                } // if
            } // if

            if (!more)
            { 
                if (dsComputer.Computer.Name.Trim() == string.Empty)
                {
                    DksMBox.Error_OK(Resource_Main.Error06_Computername_ist_leer_Speichern_wird_abgebrochen,
                                                 Resource_Main.Action22_Computer_speichern);
                    return false;
                } // if

                // 17 characters is six two-digit hex groups joined by five colons, as in
                // "00:1A:2B:3C:4D:5E". Only the length is checked here; ComboBox_MAC_KeyPress
                // limits which characters can be typed.
                if (_form.ComboBox_MAC.Text.Length < 17)
                {
                    DksMBox.Error_OK(ti.xxFormat(Resource_Main.Error07_Die_MAC_Adresse__ist_nicht_vollständig__Speichern_wird_abgebrochen,
                                                 _form.ComboBox_MAC.Text),
                                                 Resource_Main.Action22_Computer_speichern);
                    return false;
                } // if

                if (dsComputer.PcwPwd.Password.Trim() == string.Empty)
                {
                    DksMBox.Error_OK(Resource_Main.Error09_Das_PCW_Kennwort_ist_leer_Speichern_wird_abgebrochen,
                                                 Resource_Main.Action22_Computer_speichern);
                    return false;
                } // if
            } // if

            // Only new records are checked for a duplicate name. The connection is closed on both
            // the rejecting path and the passing path.
            if (dsNeu)
            {
                ti.dbMain.Open();
                TabelleComputer suchen = dsComputer.Computer;
                bool ds = false;
                if (SQL_Library.Tabelle_Computer_Global.Select_Name(ti.dbMain.Command, ref suchen))
                    ds = SQL_Library.Tabelle_Computer_Global.Select_Name(ti.dbMain.Command, ref suchen);
                // A hit means a computer with this name already exists; the message shows the name
                // as returned in suchen.
                if (ds == true)
                {
                    ti.dbMain.Close();
                    DksMBox.Error_OK(ti.xxFormat(Resource_Main.Error10_Den_Computername__existiert_bereits_Speichern_wird_abgebrochen, suchen.Name),
                                                 Resource_Main.Action22_Computer_speichern);
                    return false;
                } // if
                ti.dbMain.Close();
            } // if
            return true;
        } // Speicher_Test

        /// <summary>
        /// Button enabled: wenn eine Änderung auf der Form ist
        /// </summary>
        private void Button_Change()
        {
            // Any reported change makes both buttons usable.
            _form.Button_Abbrechen.Enabled = true;
            _form.Button_Speichern.Enabled = true;
        } // Button_Change

        // private Verwaltung *************************************************

        /// <summary>
        /// legt die Zeichen für die Lizenz fest, welche eingegeben werden können.
        /// </summary>
        /// <param name="e"></param>
        public void ComboBox_Lizenz_KeyPress( KeyPressEventArgs e)
        {
            // Character filtering for the licence combo is delegated to
            // DKSLizenz.InputKey_Combobox.
            DKSLizenz.InputKey_Combobox( e, _form.ComboBox_Lizenz, 23, 5 );
        } // ComboBox_Lizenz_KeyPress

        public void ComboBox_WinKey_SelectedIndexChanged()
        {
            string neu = _form.ComboBox_WinKey.Text;
            // Selecting another key refreshes organisation and owner from the settings.
            Init_ComboBox_WindowsKey_Select(neu); }
        public void ComboBox_WinKey_KeyPress( KeyPressEventArgs e)
        {
            DKSLizenz.InputKey_Combobox( e, _form.ComboBox_WinKey, 29, 5 );
        } // ComboBox_WinKey_KeyPress

        public void ComboBox_Master_SelectedIndexChanged()
        { 
            string neu = _form.ComboBox_Master.Text;
            // Selecting another master refreshes the port box.
            Init_ComboBoxMaster_Select( neu ); 
        }

        /// <summary>
        /// wechselt die Anzeige der Passwörter
        /// </summary>
        public void CheckBox_KennwortSichtbar_CheckedChanged()
        {
            // Checked shows all four password boxes as plain text; unchecked masks them again.
            _form.TextBox_PcwPwd.UseSystemPasswordChar = !_form.CheckBox_KennwortSichtbar.Checked;
            _form.TextBox_StandardBenutzerKennwort.UseSystemPasswordChar = !_form.CheckBox_KennwortSichtbar.Checked;
            _form.TextBox_DKIBenutzerKennwort.UseSystemPasswordChar = !_form.CheckBox_KennwortSichtbar.Checked;
            _form.TextBox_SharePassword.UseSystemPasswordChar = !_form.CheckBox_KennwortSichtbar.Checked;
        } // CheckBox_KennwortSichtbar_CheckedChanged

        /// <summary>
        /// laden eine Vorgabe
        /// </summary>
        public void Button_Vorgabe_Click()
        {
            Vorgabe_Main();
        }

        /// <summary>
        /// Form abbrechen und schließen
        /// </summary>
        public void Button_Abbrechen_Click()
        {
            // Close goes through FormClosing, and because closeAbbrechen is still true there, the
            // user is asked to confirm.
            _form.Close();
        } // Button_Abbrechen_Click

        // Daten speichern oder ändern ****************************************
        /// <summary>
        /// prüft die Eingabe, zeigt evtl. eine MessageBox an und wenn alles okay ist dann
        /// werden die Daten in den Datensatz geschrieben
        /// </summary>
        public void Button_Speichern_Click()
        {
            Speichern_Main(); 
        } // Button_Speichern_Click


        public void Change_Value()
        {
            // Wired to the form's change events so that the save button becomes active.
            Button_Change();
        }

        // Form ***************************************************************
        /// <summary>
        /// Eingabe mit der Frage ob wirklich abgebroche werden darft.
        /// </summary>
        /// <param name="e"></param>
        public void Form_DS_ComputerTORVETO_FormClosing( FormClosingEventArgs e )
        {
            // Any close not started by a successful save asks Yes/No. No sets e.Cancel and keeps
            // the dialog open; Yes closes it without setting DialogResult here.
            if (this.closeAbbrechen == true)
            {
                if (DksMBox.Question_YesNo(Resource_Main.Question06_Möchten_Sie_wirklich_abbrechen,
                    Resource_Main.Action06_Abbrechen) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            } // if
            else
            {
                // In the shown code, eingabeOK is always true whenever closeAbbrechen is false, so
                // this branch sets OK.
                if (eingabeOK)
                    _form.DialogResult = DialogResult.OK;
                else
                    _form.DialogResult = DialogResult.Cancel;

            } // else
        } // Form_DS_ComputerTORVETO_FormClosing

        public void TextBox_Name_KeyPress(KeyPressEventArgs e)
        {
            // These characters are suppressed in the computer name; for example, typing '?' has no
            // effect.
            List<char> keyAusgabe = new List<char>() { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

            if (keyAusgabe.Find(c => c == e.KeyChar) == e.KeyChar)
                e.Handled = true;
        }

        public void ComboBox_MAC_KeyPress(KeyPressEventArgs e)
        {
            List<char> key = new List<char>() { (char)8, '0', '1', '2', '3', '4', '5', '6', '7', '8', '9','0',
                                                                     'a','b','c','d','e','f','A','B','C','D','E','F' };

            // Backspace passes through untouched and also skips the colon insertion below.
            if (e.KeyChar == 8) return;

            // Anything other than a hex digit is marked handled, which suppresses it.
            if (key.Find(c => c == e.KeyChar) != e.KeyChar)
                e.Handled = true;

            // Lowercase hex is turned into uppercase, so 'a' is entered as 'A'.
            e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());

            int len = _form.ComboBox_MAC.Text.Length;
            // The colon is appended before the new character lands. With "00" in the box, typing
            // '1' first gives "00:" and then "00:1". The caret moves to the end so the character
            // follows the colon.
            if (len == 2 || len == 5 || len == 8 || len == 11 || len == 14 )
            {
                _form.ComboBox_MAC.Text = _form.ComboBox_MAC.Text + ":";
                _form.ComboBox_MAC.SelectionStart = _form.ComboBox_MAC.Text.Length;
            }
        }

        public void TextBox_Aktivierungscode_KeyPress(KeyPressEventArgs e)
        {
        }

        // ====================================================================
    } // Form_TORVETO_Computer_Code
}
