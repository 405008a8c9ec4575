/*
 * Loads the saved setup profiles from the main database and joins each one with its system, group,
 * logon, domain, password, registry, license, master and image records. Init_Main runs first: it
 * reads TORVETO_Systems.ini, loads the lookup lists, and then builds the profiles while the
 * connection is still open, because every fill helper queries through ti.dbMain.Command.
 * Init_ImageOrdner_Main brings the image folder table in line with the folders under images\isos
 * on the share, and then scans any folder that has no image info rows yet. The sorted lookup lists
 * serve the Find-based getters, and InitGridView shows the loaded profiles in a read-only grid.
 */
using System.Collections.Generic;
using SQL_Library;
using static SQL_Library.Const;
using static SQL_Library.Typ;
using System;
using static DKI_Library.TypDKI;
using LanriRia;
using System.IO;
using MiriLia;
using System.Windows.Forms;

namespace TORVETO {
    /// <summary>
    /// Holds the saved setup profiles and the lookup lists they are linked against. It also keeps
    /// the Windows names, editions and check flags read from TORVETO_Systems.ini.
    /// </summary>
    public class TORVETO_DB_Einstellungen {
        #region Felder
        private ListTorvetoEinstellungen _lastEinstellung;
        private List<ListTorvetoEinstellungen>
            _listEinstellungen;

        /// <summary>
        /// Names of the folders found directly under images\isos on the share.
        /// Init_ImageOrdner_CompareDatabase reads it and treats any stored folder missing from it
        /// as gone.
        /// </summary>
        private List<string> _listSystem_ImageOrdner;
        private List<TabelleWinImageOrdner> _listImageOrdner;
        private List<TabelleWinImageInfo> _listWinImageInfo;
        private List<TabelleWinImageInfo> _listWinImageInfoCheck;
        /// <summary>
        /// One entry per WINDOWS_VERSIONEN key that has a non-blank value in the ini.
        /// </summary>
        private List<WindowsName> _listSystem_Name;
        /// <summary>
        /// One entry per WINDOWS_VERSIONEN key, even one whose value is blank, each holding the
        /// edition names enabled in that key's own section.
        /// </summary>
        private List<WindowsEditions> _listSystem_Edition;
        /// <summary>
        /// Check flags from the WINDOWS_CHECK section, matched against image info names by
        /// ListWinImageInfo_Get_Check.
        /// </summary>
        private List<WindowsSystem> _listWinImageInfo_Check;
        private List<TabelleWinReg> _listWinReg;
        private List<TabelleLizenz> _listLizenz;
        private List<TabelleMaster> _listMaster;
        #endregion

        #region Properties
        public ListTorvetoEinstellungen LastEinstellung {
            get { return _lastEinstellung; }
            set { _lastEinstellung = value; }
        }
        public List<ListTorvetoEinstellungen> ListEinstellungen {
            get { return _listEinstellungen; }
            set { _listEinstellungen = value; }
        }
        public List<TabelleWinImageOrdner> ListImageOrdner {
            get { return _listImageOrdner; }
            set { _listImageOrdner = value; }
        }
        public List<TabelleWinImageInfo> ListWinImageInfo {
            get { return _listWinImageInfo; }
            set { _listWinImageInfo = value; }
        }
        public List<WindowsSystem> ListWinImageInfo_Check {
            get { return _listWinImageInfo_Check; }
            set { _listWinImageInfo_Check = value; }
        }
        public List<TabelleWinReg> ListWinReg {
            get { return _listWinReg; }
            set { _listWinReg = value; }
        }
        public List<TabelleLizenz> ListLizenz {
            get { return _listLizenz; }
            set { _listLizenz = value; }
        }

        public List<TabelleMaster> ListMaster {
            get { return _listMaster; }
            set { _listMaster = value; }
        }
        public List<WindowsName> ListSystem_Name {
            get { return _listSystem_Name; }
            set { _listSystem_Name = value; }
        }
        public List<WindowsEditions> ListSystem_Edition {
            get { return _listSystem_Edition; }
            set { _listSystem_Edition = value; }
        }

        #endregion


        #region Init
        /// <summary>
        /// Order matters: the image folder and image info lists must be loaded before
        /// ListEinstellung_Fill_Main, whose WinImageOrdner and WinImageInfo helpers search them.
        /// The ini must be read first, because the check flags feed WinImageInfoCheck.
        /// </summary>
        public void Init_Main() {
            Init_Read_SystemIni();
            ti.dbMain.Open();

            // Image Ordner aus der Datenbank einlesen
            _listImageOrdner = new List<TabelleWinImageOrdner>();
            Tabelle_OSD_WinImageOrdner.Select_All(ti.dbMain.Command, ref _listImageOrdner);

            // Windowsversionen aus der Datenbank einlesen
            _listWinImageInfo = new List<TabelleWinImageInfo>();
            Tabelle_OSD_WinImageInfo.Select_All(ti.dbMain.Command, ref _listWinImageInfo);


            // Globale Einstellung für Windows-Set einlesen
            _listWinReg = new List<TabelleWinReg>();
            Tabelle_WinReg_Global.Select_All(ti.dbMain.Command, ref _listWinReg);
            ListWinReg_Sort();

            // Globale Einstellung für Lizenz einlesen
            _listLizenz = new List<TabelleLizenz>();
            Tabelle_Lizenz_Global.Select_All(ti.dbMain.Command, ref _listLizenz);
            ListLizenz_Sort();

            // Globale Einstellung für Master einlesen
            _listMaster = new List<TabelleMaster>();
            Tabelle_Master_Global.Select_All(ti.dbMain.Command, ref _listMaster);
            ListMaster_Sort();

            // Einstellungen einlesen
            var list = new List<TabelleTorvetoEinstellungen>();
            // If the profile query fails, the connection is closed and _listEinstellungen keeps
            // its earlier value. On a first call that value is null.
            if (!Tabelle_TORVETO_Einstellungen.Select_All(ti.dbMain.Command, ref list)) {
                ti.dbMain.Close();
                return;
            }
            // Still inside the open connection, because the fill helpers run their own Select_Idx
            // queries.
            ListEinstellung_Fill_Main(list);
            ti.dbMain.Close();
        }
        /// <summary>
        /// Reads three ini sections. WINDOWS_VERSIONEN maps keys to display names. A section named
        /// after each of those keys lists edition keys with a 0 or other flag. WINDOWS_EDITIONEN
        /// maps edition keys to display names.
        /// </summary>
        private void Init_Read_SystemIni() {
            string systemIniFile, value;

            systemIniFile = Path.Combine(DKS_File.application_getVerzeichnisDKI(), "TORVETO_Systems.ini");
            var iniSystem = new DKSIniFile(systemIniFile);
            // The ini object is shared through ti.varTORVETO so other parts can read further sections
            // from it.
            ti.varTORVETO.IniSystems = iniSystem;

            // WINDOWS-VERSION-EDITION
            _listSystem_Name = new List<WindowsName>();
            // The same key array drives the name list and the edition list, so both follow the ini
            // key order.
            string[] keysWindowsName = iniSystem.IniReadKeys("WINDOWS_VERSIONEN");
            foreach (string keyWindowsName in keysWindowsName) {
                value = iniSystem.IniReadValue("WINDOWS_VERSIONEN", keyWindowsName, string.Empty).Trim();
                if (value != string.Empty) {
                    WindowsName ds = default(WindowsName);
                    ds.Key = keyWindowsName;
                    ds.Name = value;
                    _listSystem_Name.Add(ds);
                }
            }
            _listSystem_Edition = new List<WindowsEditions>();
            foreach (string keyWindowsName in keysWindowsName) {
                WindowsEditions dsWindows = default(WindowsEditions);
                var editions = new List<string>();
                // For example, if the W10 section holds PRO=1 and HOME=0 and WINDOWS_EDITIONEN
                // holds PRO=Professional, the edition list for W10 becomes ["Professional"]. HOME
                // is skipped because its flag is "0".
                string[] keysWindowsEdition = iniSystem.IniReadKeys(keyWindowsName);
                foreach (string keyWindowsEdition in keysWindowsEdition) {
                    value = iniSystem.IniReadValue(keyWindowsName, keyWindowsEdition, string.Empty).Trim();
                    // Only the exact value "0" disables an edition. An empty or missing value
                    // still adds the edition, looked up by name.
                    if (value == "0") continue;
                    value = iniSystem.IniReadValue("WINDOWS_EDITIONEN", keyWindowsEdition, string.Empty).Trim();
                    editions.Add(value);
                }
                dsWindows.Windows = keyWindowsName; // E.G. Windows 10
                dsWindows.Edition = editions;
                _listSystem_Edition.Add(dsWindows);
            }

            // Image
            _listWinImageInfo_Check = new List<WindowsSystem>();
            // The key array is reused here for WINDOWS_CHECK keys, which are image names rather
            // than version keys.
            keysWindowsName = iniSystem.IniReadKeys("WINDOWS_CHECK");
            foreach (string keyWindowsName in keysWindowsName) {
                value = iniSystem.IniReadValue("WINDOWS_CHECK", keyWindowsName, string.Empty).Trim();
                // A blank value drops the entry. Only a value of exactly "1" marks it for
                // checking, and any other text stores Check as false.
                if (string.IsNullOrWhiteSpace(value)) continue;

                WindowsSystem dsWindowsSystem = default(WindowsSystem);
                dsWindowsSystem.Name = keyWindowsName;
                dsWindowsSystem.Check = false;
                if (value.Trim() == "1") dsWindowsSystem.Check = true;

                _listWinImageInfo_Check.Add(dsWindowsSystem);
            }
        }

        /// <summary>
        /// Returns false if the share folder is missing, if images\isos is missing, or if reading
        /// it throws. If the share exists but images\isos does not, the folder list is emptied and
        /// the database sync still runs. The sync then deletes every stored folder and its image
        /// info rows.
        /// </summary>
        public bool Init_ImageOrdner_Main() {
            // Überprüfen ob Freigabe, sowie Ordner 'images/isos' vorhanden ist
            if (!DKS_File.verzeichnisExists(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name)) return false;
            string pathIsos = Path.Combine(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, "images\\isos");
            if (!DKS_File.verzeichnisExists(pathIsos)) {
                // Ordner images/isos ist nicht vorhanden.
                _listSystem_ImageOrdner = new List<string>();
                // Vergleichen mit WinImageOrdner in der Datenbank und ggf. eine neuen anlegen oder veraltete löschen
                Init_ImageOrdner_CompareDatabase();

                // Prüfen ob diese WimImageInfo-Ordner im System bereits vorhanden sind.
                Init_WinImageInfo();
                return false;
            }
            // Alle Ordner im Ordner Isos lesen
            if (!Init_ImageOrdner_GetShare(pathIsos)) return false;

            // Vergleichen mit WinImageOrdner in der Datenbank und ggf. eine neuen anlegen oder veraltete löschen
            Init_ImageOrdner_CompareDatabase();

            // Prüfen ob diese WimImageInfo-Ordner im System bereits vorhanden sind.
            Init_WinImageInfo();

            return true;
        }
        /// <summary>
        /// Lists only the direct subfolders and skips the Konfiguration folder. Any exception, such
        /// as an unreachable share, turns into a false return, and the folder list may be left
        /// partly filled.
        /// </summary>
        private bool Init_ImageOrdner_GetShare(string pathIsos) {
            try {
                _listSystem_ImageOrdner = new List<string>();

                string pathKonfiguration = Path.Combine(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name,
                    @"images\isos\Konfiguration");
                var di = new List<string>(Directory.EnumerateDirectories(pathIsos)); // Normale Ordner

                foreach (string d in di) {
                    // The exact string comparison works because pathKonfiguration is built from
                    // the same share name and separator that the enumerated paths start with.
                    if (d == pathKonfiguration) continue;
                    // Drops the parent path and its separator. For example, with pathIsos
                    // "\\srv\torveto\images\isos", the folder "\\srv\torveto\images\isos\Win10" gives
                    // "Win10".
                    string folderName = d.Substring(pathIsos.Length + 1);
                    _listSystem_ImageOrdner.Add(folderName);
                }
                return true;
            } catch {
                return false;
            }
        }
        /// <summary>
        /// Syncs the folder table with the share. Each share folder is found by name or inserted
        /// with its full path. The working list _listImageOrdner is rebuilt from the result, and
        /// every stored folder that was not matched is deleted together with its image info rows.
        /// </summary>
        private void Init_ImageOrdner_CompareDatabase() {
            ti.dbMain.Open();

            // Ordner aus dem Share mit denen in der Datenbank vergleichen
            _listImageOrdner = new List<TabelleWinImageOrdner>();
            var listImageOrdnerDel = new List<TabelleWinImageOrdner>();
            // This starts as a copy of all stored folders. Matched folders are removed from it, so
            // only folders no longer on the share are left.
            Tabelle_OSD_WinImageOrdner.Select_All(ti.dbMain.Command, ref listImageOrdnerDel);

            // Ordner in die Datenbank, wenn diese nicht bereits vorhanden ist.
            foreach (string nameImageOrdner in _listSystem_ImageOrdner) {
                var ds = default(TabelleWinImageOrdner);
                ds.Ordner = nameImageOrdner;
                if (!Tabelle_OSD_WinImageOrdner.Select_Ordner(ti.dbMain.Command, ref ds)) {
                    ds.Path = Path.Combine(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, @"images\isos", nameImageOrdner);
                    ds.Ordner = nameImageOrdner;
                    Tabelle_OSD_WinImageOrdner.Insert(ti.dbMain.Command, ds);

                    // The row is read back after the insert so that ds holds the record as stored.
                    // That record is what gets added to the list and removed from the delete list.
                    Tabelle_OSD_WinImageOrdner.Select_Ordner(ti.dbMain.Command, ref ds);
                }
                _listImageOrdner.Add(ds);

                // Nichtveraltete Ordner aus der DB in der Liste löschen
                listImageOrdnerDel.Remove(ds);
            }

            // Ordner und WinImageInfo aus der DB löschen, die nicht mehr im Share vorhanden sind
            foreach (var item in listImageOrdnerDel) {
                Tabelle_OSD_WinImageOrdner.Delete(ti.dbMain.Command, item.IDX);
                // The image info rows are deleted by folder IDX, so no info rows stay tied to a
                // folder that was removed.
                Tabelle_OSD_WinImageInfo.Delete_IdxImageOrdner(ti.dbMain.Command, item.IDX);
            }
            ti.dbMain.Close();
        }

        /// <summary>
        /// Scans only folders that have no image info rows. A folder is read again only after its
        /// rows are gone, for example after CompareDatabase deleted and then re-inserted it.
        /// </summary>
        public void Init_WinImageInfo() {
            // Vergleichen mit WinImageInfo in der Datenbank
            ti.dbMain.Open();
            var list = new List<TabelleWinImageOrdner>();
            Tabelle_OSD_WinImageOrdner.Select_All(ti.dbMain.Command, ref list);
            foreach (TabelleWinImageOrdner item in list) {
                var listWinImageInfo = new List<TabelleWinImageInfo>();
                Tabelle_OSD_WinImageInfo.Select_idxImageOrdner(ti.dbMain.Command, item.IDX, ref listWinImageInfo);
                if (listWinImageInfo.Count > 0) continue;
                ti.StatusMain_Set(@"Lese Windowsversionen: " + item.Ordner);
                // Check_ISO reads the Windows images from the folder path. Each result is then
                // tied to the folder by IDX and stored.
                Check_ISO.Get_WinImageInfo(ref listWinImageInfo, item.Path);
                foreach (TabelleWinImageInfo item2 in listWinImageInfo) {
                    TabelleWinImageInfo ds = item2;
                    ds.IDX_ImageOrdner = item.IDX;
                    // Builds the display text, for example "Windows 10 Pro (10.0.19041) x64" from
                    // those three fields.
                    ds.Show = $"{item2.Name} ({item2.Version}) {item2.Achitektur}";
                    Tabelle_OSD_WinImageInfo.Insert(ti.dbMain.Command, ds);
                }
            }
            ti.dbMain.Close();
            // Clears the status text that was set for each scanned folder.
            ti.StatusMain_Set(string.Empty);
        }

        /// <summary>
        /// Builds one combined record per profile row. The helpers run in a fixed order:
        /// WinImageInfo must be filled before WinImageInfoCheck, which filters that list.
        /// </summary>
        private void ListEinstellung_Fill_Main(List<TabelleTorvetoEinstellungen> list) {
            _listEinstellungen = new List<ListTorvetoEinstellungen>();
            foreach (TabelleTorvetoEinstellungen item in list) {
                ListTorvetoEinstellungen ds = default(ListTorvetoEinstellungen);
                ds.Einstellungen = item;
                ListEinstellung_Fill_System(ref ds);
                ListEinstellung_Fill_Gruppe(ref ds);
                ListEinstellung_Fill_Share(ref ds);
                ListEinstellung_Fill_Logon(ref ds);
                ListEinstellung_Fill_Domain(ref ds);
                ListEinstellung_Fill_PcwPW(ref ds);
                ListEinstellung_Fill_WinReg(ref ds);
                ListEinstellung_Fill_WinImageOrdner(ref ds);
                ListEinstellung_Fill_WinImageInfo(ref ds);
                ListEinstellung_Fill_WinImageInfoCheck(ref ds);
                ListEinstellung_Fill_Lizenz(ref ds);
                ListEinstellung_Fill_HDGmaster(ref ds);

                _listEinstellungen.Add(ds);
            }
        }
        /// <summary>
        /// If the system lookup fails, ds.System stays default and Architektur64 is not set.
        /// </summary>
        private void ListEinstellung_Fill_System(ref ListTorvetoEinstellungen ds) {
            // ds.Einstellungen.IDX_System
            TabelleTorvetoSystem dsSystem = default(TabelleTorvetoSystem);
            dsSystem.IDX = ds.Einstellungen.IDX_System;
            if (!Tabelle_TORVETO_System.Select_Idx(ti.dbMain.Command, ref dsSystem)) return;
            ds.System = dsSystem;
            // Only the exact text "x86" counts as 32-bit. Any other value, including an empty one,
            // is treated as 64-bit.
            ds.System.Architektur64 = true;
            if (ds.System.Windows_Architektur == @"x86") ds.System.Architektur64 = false;
        }
        private void ListEinstellung_Fill_Gruppe(ref ListTorvetoEinstellungen ds) {
            // ds.Einstellungen.IDX_Gruppe
            TabelleGruppe dsGruppe =
                ti.dbGruppe.GetDs_IDX(ds.Einstellungen.IDX_Gruppe);
            ds.Gruppe = dsGruppe;
        }
        private void ListEinstellung_Fill_PcwPW(ref ListTorvetoEinstellungen ds) {
            // ds.Einstellungen.IDX_Guard_Kennwort
            TabelleKennwort dsPwd = default(TabelleKennwort);
            dsPwd.IDX = ds.Einstellungen.IDX_Guard_Kennwort;
            // If the lookup fails, ds.PcwPwd keeps its default value. The same pattern applies to
            // WinReg, Lizenz and Master below.
            if (Tabelle_Global_Password.Select_Idx(ti.dbMain.Command, ref dsPwd)) ds.PcwPwd = dsPwd;
        }
        private void ListEinstellung_Fill_WinReg(ref ListTorvetoEinstellungen ds) {
            // ds.Einstellungen.IDX_WinReg
            TabelleWinReg dsWinReg = default(TabelleWinReg);
            dsWinReg.IDX = ds.Einstellungen.IDX_WinReg;
            if (Tabelle_WinReg_Global.Select_Idx(ti.dbMain.Command, ref dsWinReg)) ds.WinReg = dsWinReg;
        }
        private void ListEinstellung_Fill_Lizenz(ref ListTorvetoEinstellungen ds) {
            // ds.Einstellungen.IDX_Lizenz
            TabelleLizenz dsLizenz = default(TabelleLizenz);
            dsLizenz.IDX = ds.Einstellungen.IDX_Lizenz;
            if (Tabelle_Lizenz_Global.Select_Idx(ti.dbMain.Command, ref dsLizenz)) ds.Lizenz = dsLizenz;
        }
        private void ListEinstellung_Fill_HDGmaster(ref ListTorvetoEinstellungen ds) {
            // ds.Einstellungen.IDX_Master
            TabelleMaster dsMaster = default(TabelleMaster);
            dsMaster.IDX = ds.Einstellungen.IDX_Master;
            if (Tabelle_Master_Global.Select_Idx(ti.dbMain.Command, ref dsMaster)) ds.Master = dsMaster;
        }
        /// <summary>
        /// Copies the share name and credentials from the global settings objects and runs no
        /// query, so it needs no open connection.
        /// </summary>
        public void ListEinstellung_Fill_Share(ref ListTorvetoEinstellungen ds) {
            ds.DKI_Freigabe = ti.dbGlobal.DsGlobal.DkiShare;

            ds.TORVETO_Freigabe.Name = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
            ds.TORVETO_Freigabe.User = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
            ds.TORVETO_Freigabe.Password = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort;
        }

        public void ListEinstellung_Fill_Logon(ref ListTorvetoEinstellungen ds) {
            // ds.Einstellungen.IDX_Admin
            TabelleLogon dsLogon = default(TabelleLogon);
            dsLogon.IDX = ds.Einstellungen.IDX_Admin;
            // The same dsLogon struct is reused below with IDX 0. If the admin lookup fills it and
            // the IDX 0 lookup then fails, Logon_DkiUser is not assigned.
            if (Tabelle_Logon_Global.Select_Idx(ti.dbMain.Command, ref dsLogon)) ds.Logon_Admin = dsLogon;

            ds.Logon_StandardUser.IDX = ds.Einstellungen.IDX_Benutzer_Standard;
            // User and password are set to empty strings before the lookup, so a failed lookup
            // leaves empty strings rather than nulls.
            ds.Logon_StandardUser.User = string.Empty;
            ds.Logon_StandardUser.Password = string.Empty;
            Tabelle_Logon_Global.Select_Idx(ti.dbMain.Command, ref ds.Logon_StandardUser);

            dsLogon.IDX = 0;
            // The record with IDX 0 is loaded as the DKI user for every profile, whatever the
            // profile's own settings are.
            if (Tabelle_Logon_Global.Select_Idx(ti.dbMain.Command, ref dsLogon)) ds.Logon_DkiUser = dsLogon;
        }

        public void ListEinstellung_Fill_Domain(ref ListTorvetoEinstellungen ds) {
            // Globale Einstellung für Domain einlesen
            ds.Logon_Domain.IDX = ds.Einstellungen.IDX_LogonDomain;
            // These fields are cleared first so that a failed lookup leaves empty strings in every
            // text field.
            ds.Logon_Domain.Domain = string.Empty;
            ds.Logon_Domain.User = string.Empty;
            ds.Logon_Domain.Password = string.Empty;
            Tabelle_Logon_Global.Select_Idx(ti.dbMain.Command, ref ds.Logon_Domain);
        }

        public void ListEinstellung_Fill_WinImageOrdner(ref ListTorvetoEinstellungen ds) {
            ListWinImageOrdner_Get_Name(ds.Einstellungen.ImageOrdner, ref ds.WinImageOrdner);
        }

        public void ListEinstellung_Fill_WinImageInfo(ref ListTorvetoEinstellungen ds) {
            ListWinImageInfo_Get_NameImageOrdner(ds.Einstellungen.ImageOrdner, ref ds.WinImageInfo);
        }
        private void ListEinstellung_Fill_WinImageInfoCheck(ref ListTorvetoEinstellungen dsEinstellung) {
            ListWinImageInfo_Get_Check(ref dsEinstellung);
        }

        /// <summary>
        /// Struct search: when no folder has the given name, Find yields a default record, and the
        /// method still reports true.
        /// </summary>
        public bool ListWinImageOrdner_Get_Name(string nameOrdner, ref TabelleWinImageOrdner dsImageOrdner) {
            dsImageOrdner = _listImageOrdner.Find(p => p.Ordner == nameOrdner);
            return true;
        }
        public bool ListWinImageInfo_Get_NameImageOrdner(string nameOrdner, ref List<TabelleWinImageInfo> list) {
            // Durch den Ordner suchen
            var dsImageOrdner = _listImageOrdner.Find(p => p.Ordner == nameOrdner);
            // Find returns a default struct on a miss, so a name mismatch is the only way to
            // detect one. In that case the caller's list stays untouched, which for a profile
            // means null.
            if (dsImageOrdner.Ordner != nameOrdner) return false;
            // Selects from the in-memory list loaded in Init_Main, not from the database, so rows
            // added later by Init_WinImageInfo appear only after a reload.
            list = _listWinImageInfo.FindAll(p => p.IDX_ImageOrdner == dsImageOrdner.IDX);
            return true;
        }

        public void ListWinImageInfo_Get_Check(ref ListTorvetoEinstellungen dsEinstellung) {
            // Setzt die Liste der Windowsversionen, die in der TORVETO_Systems.ini zur Prüfung markiert sind
            var list = new List<TabelleWinImageInfo>();
            // A profile whose image folder was not found has no info list. Its check list then
            // stays default.
            if (dsEinstellung.WinImageInfo == null) return;

            foreach (TabelleWinImageInfo dsWinImageInfo in dsEinstellung.WinImageInfo) {
                WindowsSystem dsWindows = _listWinImageInfo_Check.Find(p => p.Name == dsWinImageInfo.Name);
                // A default struct from a failed Find has a null Name, which never equals a real
                // name, so images without a WINDOWS_CHECK entry are skipped.
                if (dsWindows.Name != dsWinImageInfo.Name) continue;
                if (!dsWindows.Check) continue;
                list.Add(dsWinImageInfo);
            }
            dsEinstellung.WinImageInfoCheck = list;
        }


        public void ListWinReg_Sort() {
            _listWinReg.Sort(new Compare_WinReg());
        }
        public TabelleWinReg ListWinReg_GetDS(int idx) {
            TabelleWinReg ds = _listWinReg.Find(p => p.IDX == idx);
            return ds;
        }
        public TabelleWinReg ListWinKey_GetDS(string key) {
            TabelleWinReg ds = _listWinReg.Find(p => p.Key == key);
            return ds;
        }
        /// <summary>
        /// Orders by Key using Array.Sort on the two strings, which applies the default string
        /// comparer. For example, with x.Key "B" and y.Key "A", the sorted array is ["A","B"] and
        /// the result is 1.
        /// </summary>
        private class Compare_WinReg : IComparer<TabelleWinReg> {
            public int Compare(TabelleWinReg x, TabelleWinReg y) {
                // Equal keys return 0 at once, which keeps Compare consistent when an element is
                // compared with itself.
                if (x.Key == y.Key) return 0;
                var xx = new[] { x.Key, y.Key };
                Array.Sort(xx);
                if (xx[0] == x.Key) return -1;
                return 1;
            }
        }


        public void ListLizenz_Sort() {
            _listLizenz.Sort(new Compare_Lizenz());
        }
        /// <summary>
        /// Same two-element sort scheme as Compare_WinReg, keyed on Name.
        /// </summary>
        private class Compare_Lizenz : IComparer<TabelleLizenz> {
            public int Compare(TabelleLizenz x, TabelleLizenz y) {
                if (x.Name == y.Name) return 0;
                var xx = new[] { x.Name, y.Name };
                Array.Sort(xx);
                if (xx[0] == x.Name) return -1;
                return 1;
            }
        }


        public void ListMaster_Sort() {
            _listMaster.Sort(new Compare_Master());
        }
        /// <summary>
        /// Same two-element sort scheme as Compare_WinReg, keyed on Name.
        /// </summary>
        private class Compare_Master : IComparer<TabelleMaster> {
            public int Compare(TabelleMaster x, TabelleMaster y) {
                if (x.Name == y.Name) return 0;
                var xx = new[] { x.Name, y.Name };
                Array.Sort(xx);
                if (xx[0] == x.Name) return -1;
                return 1;
            }
        }
        /// <summary>
        /// On a miss, these getters return the default struct rather than null, so callers must
        /// check a field such as IDX or Name.
        /// </summary>
        public TabelleMaster ListMaster_GetDS(int idx) {
            TabelleMaster ds = _listMaster.Find(p => p.IDX == idx);
            return ds;
        }
        public TabelleMaster ListMaster_GetDS(string name) {
            TabelleMaster ds = _listMaster.Find(p => p.Name == name);
            return ds;
        }

        /// <summary>
        /// Searches the in-memory profile list built by Init_Main, so that must have run first, or
        /// _listEinstellungen is null.
        /// </summary>
        public ListTorvetoEinstellungen GetDs_List(int idx) {
            ListTorvetoEinstellungen ds = _listEinstellungen.Find(p => p.Einstellungen.IDX == idx);
            return ds;
        }
        public ListTorvetoEinstellungen GetDs_List(string name) {
            ListTorvetoEinstellungen ds = _listEinstellungen.Find(p => p.Einstellungen.Name == name);
            return ds;
        }
        #endregion

        #region GridView

        public void InitGridView(DataGridView dgv) {
            dgv.Columns.Clear();
            // Columns are added in the same order as the values passed to Rows.Add below, so a new
            // column needs a matching value at the same position.
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoEinstellungFN.IDX, "Idx", ti.debug, true);
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoEinstellungFN.NAME, "Name", true, true);
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoSystemFN.WINDOWS_VERSION, "Version", true, true);
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoSystemFN.WINDOWS_ARCHITEKTUR, "Architektur", true, true);
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoEinstellungFN.IMAGE_ORDNER, "Image Ordner", true, true);
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoEinstellungFN.PATITION_C_NAME, "Partition-System Name", true,
                true);
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoEinstellungFN.PATITION_C_GROESSE, "Partition-System Größe",
                true, true);
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoEinstellungFN.PATITION_D_NAME, "Partition-Daten Name", true,
                true);
            ti.dkiDataGridView.ColumnAdd_TextBox(dgv, torvetoEinstellungFN.PATITION_D_GROESSE, "Partition-Daten Größe",
                true, true);

            foreach (ListTorvetoEinstellungen ds in _listEinstellungen) {
                string partitonC_Groesse = null, partitonD_Groesse = null, windowsName;

                // The fallback label is built from version and edition. It is replaced only when
                // the profile points at a concrete image info record.
                windowsName = $"Windows {ds.System.Windows_Version}/{ds.System.Windows_Edition}";
                if (ds.System.IDX_WinImageInfo != -1 && ds.WinImageInfo != null) {
                    // If no image info entry has that IDX, Find yields a default record whose Name
                    // is null, and the cell stays empty.
                    windowsName = ds.WinImageInfo.Find(p => p.IDX == ds.System.IDX_WinImageInfo).Name;
                }

                InitGridView_GetGroesse(ds.Einstellungen, ref partitonC_Groesse, ref partitonD_Groesse);
                int rowIdx = dgv.Rows.Add(ds.Einstellungen.IDX, ds.Einstellungen.Name,
                    windowsName,
                    ds.System.Windows_Architektur,
                    ds.Einstellungen.ImageOrdner,
                    ds.Einstellungen.PartitonC_Name, partitonC_Groesse,
                    ds.Einstellungen.PartitonD_Name, partitonD_Groesse);
                // The profile IDX is kept on the row so a selected row can be matched back to its
                // record with GetDs_List.
                dgv.Rows[rowIdx].Tag = ds.Einstellungen.IDX;
            }

            dgv.ReadOnly = true;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        /// <summary>
        /// Maps the partition layout code to the two size texts. For example, code 2 with
        /// PartitonC_Groesse 120 gives "120 GB" for C and the rest-of-disk text for D. Codes
        /// outside 0 to 4 leave both strings null, so the cells stay empty.
        /// </summary>
        private void InitGridView_GetGroesse(TabelleTorvetoEinstellungen ds, ref string partitonC_Groesse,
            ref string partitonD_Groesse) {
            switch (ds.AufteilungHDD) {
                // Komplette Festplatte
                case 0:
                    partitonC_Groesse = RESOURCE.Resource_Main.String28_Gesamte_Festplatte;
                    partitonD_Groesse = RESOURCE.Resource_Main.String30_Keine;
                    break;

                // Partiton C: Aufteilung
                case 1:
                    partitonC_Groesse = $"{ds.PartitonC_Groesse} GB";
                    partitonD_Groesse = RESOURCE.Resource_Main.String30_Keine;
                    break;

                // Partiton C: + restliche Kapazität
                case 2:
                    partitonC_Groesse = $"{ds.PartitonC_Groesse} GB";
                    partitonD_Groesse = RESOURCE.Resource_Main.String29_Rest_der_Festplatte;
                    break;


                // restliche Kapazität
                case 3:
                    partitonC_Groesse = RESOURCE.Resource_Main.String29_Rest_der_Festplatte;
                    partitonD_Groesse = $"{ds.PartitonD_Groesse} GB";
                    break;

                // Partiton C + D:
                case 4:
                    partitonC_Groesse = $"{ds.PartitonC_Groesse} GB";
                    partitonD_Groesse = $"{ds.PartitonD_Groesse} GB";
                    break;
            }
        }

        #endregion
        /// <summary>
        /// Builds a new unsaved profile with preset partition names and sizes and the desktop and
        /// install flags turned on. The share and logon data are loaded the same way as for stored
        /// profiles.
        /// </summary>
        public ListTorvetoEinstellungen SetDS_Default() {
            ListTorvetoEinstellungen ds = default(ListTorvetoEinstellungen);
            ds.WinReg.Key = string.Empty;
            ds.Einstellungen.PartitonC_Name = "System";
            ds.Einstellungen.PartitonC_Groesse = 120;
            ds.Einstellungen.PartitonD_Name = "Daten";
            ds.Einstellungen.PartitonD_Groesse = 40;
            ds.Einstellungen.Desktop_Benutzerdateien = true;
            ds.Einstellungen.Desktop_Papierkorb = true;
            ds.Einstellungen.Desktop_Computer = true;
            ds.Einstellungen.Guard_Install = true;
            // The admin and standard user IDX are -1, not the default 0, so these lookups avoid
            // the IDX 0 record that Fill_Logon loads separately as the DKI user.
            ds.Einstellungen.IDX_Admin = -1;
            ds.Einstellungen.AdminKonto_Aktivieren = true;
            ds.Einstellungen.PcName_Individuell = true;
            ds.Einstellungen.IDX_Benutzer_Standard = -1;
            // The connection is opened only for the logon and domain lookups.
            // ListEinstellung_Fill_Share itself runs no query.
            ti.dbMain.Open();

            // Share
            ListEinstellung_Fill_Share(ref ds);

            // Logon
            ListEinstellung_Fill_Logon(ref ds);

            // Logon Domain
            ListEinstellung_Fill_Domain(ref ds);
            ti.dbMain.Close();

            return ds;
        }
    }
}
