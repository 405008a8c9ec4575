/*
 * Drives the unattended operating-system installation for a list of computers. It marks install
 * orders in the TORVETO order table and turns the current settings record into an
 * InstallationEintraege bundle. It writes per-computer and setup files to the TORVETO share, reads
 * installation logs back into the order rows, and resets or cleans up afterwards. The methods that
 * build or evaluate installations read the settings record held in DsTorvetoEinstellungen, so it
 * must be set before they run. Get_TorvetoEinstellungen rewrites that record, so Make_Bereinigen,
 * Make_Einrichten and Make_Computer_Main change what later calls see. Aktualisieren uses the
 * shared dbMain connection inside a transaction, while Zurücksetzen_Computer uses explicit Open
 * and Close.
 */
namespace TORVETO
{
    #region using
    using DrasaRo;
    using DrasaRo.Dateien;
    using DrasaRo.Hilfsklassen;
    using static DKI_Library.TypDKI;
    using LanriRia;
    using static SQL_Library.Typ;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using static ti;

    #endregion using

    /// <summary>
    /// Diese Klasse stellt die Verbindung zwischen dem Programm-Code und der Behälterklasse TORVETO.
    /// Daten aus der Datenbank in der Behälterklasse ListTorvetoEinstellungen gespeichert.
    /// Diese Klasse sammelt Einstellungen,Datenbanks-Verbindungen und Ini-Info's
    /// die aus ini.Datei
    /// </summary>
    public class DKI_TORVETO
    {
        /// <summary>
        /// Set by Init_Guard: true only when Guard_Install is on and formIST is false. It makes
        /// Make_Einrichten require a PCW password and a group, and it is passed to
        /// LogAuswerten.Main.
        /// </summary>
        private bool _setPCW;

        /// <summary>
        /// Counterpart of _setPCW: Init_Guard sets it from Guard_Install only when formIST is true,
        /// so at most one of the two flags is true.
        /// </summary>
        private bool _setHDGUARD;

        private DKI_Library.TypDKI.VarVersion verDrasaRo;

        private ListTorvetoEinstellungen _dsTorvetoEinstellungen;

        /// <summary>
        /// <see cref="Get_TorvetoEinstellungen"/>
        /// </summary>
        public DKI_Library.TypDKI.ListTorvetoEinstellungen DsTorvetoEinstellungen
        {
            get
            {
                return _dsTorvetoEinstellungen;
            }
            set
            {
                _dsTorvetoEinstellungen = value;
            }
        }

        private List<string> _listSystem_ImageOrdner;

        public List<SQL_Library.Typ.TabelleWinImageOrdner> ListImageOrdner { get => _listImageOrdner; set => _listImageOrdner = value; }

        /// <summary>
        /// Starts as an empty list, so ListImageOrdner is not null unless a caller assigns null.
        /// </summary>
        private List<SQL_Library.Typ.TabelleWinImageOrdner> _listImageOrdner = new List<SQL_Library.Typ.TabelleWinImageOrdner>();

        public DKI_TORVETO()
        {
        }

        /// <summary>
        /// Initializes the global TORVETO data before the main settings and returns true.
        /// </summary>
        public bool Init(ref bool einrichten)
        {
            torveto_DB_Global.Init();
            torveto_DB_Einstellungen.Init_Main();

            return true;
        }

        #region new

        /// <summary>
        /// Reads _dsTorvetoEinstellungen, so DsTorvetoEinstellungen must be set before any caller runs
        /// this.
        /// </summary>
        private void Init_Guard()
        {
            // Both flags are cleared first so that a value from an earlier settings record cannot
            // survive; then Guard_Install goes to exactly one of them, chosen by formIST.
            _setHDGUARD = false;
            _setPCW = false;
            if (!formIST)
                _setPCW = _dsTorvetoEinstellungen.Einstellungen.Guard_Install;
            else
                _setHDGUARD = _dsTorvetoEinstellungen.Einstellungen.Guard_Install;
        }

        public void Aktualisieren(List<DKI_Library.TypDKI.ListComputer> listComputerCheck)
        {
            // All order updates below share one transaction; if it cannot start, the user sees an
            // error and no order is touched.
            if (!dbMain.Transaction_Start())
            {
                DksMBox.Error_OK($"{RESOURCE.Resource_Main.Error02_Beim_Öffnen_der_Datenbank_ist_ein_Fehler_aufgetreten_Die_Aktion_wird_abgebrochen}", RESOURCE.Resource_Main.Action38_Aktualisieren);
                return;
            }

            foreach (var computer in listComputerCheck)
            {
                ListComputer dsComputer = computer;
                TabelleTorvetoAuftrag dsTorvetoAuftrag = new TabelleTorvetoAuftrag();
                dsTorvetoAuftrag.IDX_Computer = dsComputer.Computer.IDX;
                // Computers without an order row, or whose order is not planned (Planung_Soll
                // false), are skipped and keep their state.
                if (!SQL_Library.Tabelle_TORVETO_Auftrag.Select_IdxComputer(dbMain.Command, ref dsTorvetoAuftrag))
                    continue;

                if (!dsTorvetoAuftrag.Planung_Soll)
                    continue;

                // Called for each computer so that the guard flags follow the current settings
                // record before they are passed to the log evaluation below.
                Init_Guard();

                bool agentinstallation = true;
                // With IDX_LogonDomain equal to -1, the log evaluation is told not to expect the
                // agent installation.
                if (_dsTorvetoEinstellungen.Einstellungen.IDX_LogonDomain == -1)
                    agentinstallation = false;

                // Evaluates the installation log on the share for this computer name and returns
                // one of the LogAuswerten codes mapped below.
                int install = LogAuswerten.Main(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, dsComputer.Computer.Name, varEinstellung.UEFI, _setPCW, _setHDGUARD, agentinstallation);
                // The codes map as follows. Not finished sets Mode 1 and keeps Error. Finished OK
                // sets Mode 2 and Error 0. Finished with error sets Mode 2 and Error 1.
                // Undetermined sets Mode 1 and Error 2. Any other code leaves Mode and Error
                // unchanged, yet the row is still written back.
                if (install == LogAuswerten.CODE_NICHT_FERTIG)
                {
                    dsTorvetoAuftrag.Mode = 1;
                }
                else if (install == LogAuswerten.CODE_FERTIG_OK)
                {
                    dsTorvetoAuftrag.Mode = 2;
                    dsTorvetoAuftrag.Error = 0;
                }
                else if (install == LogAuswerten.CODE_FERTIG_ERROR)
                {
                    dsTorvetoAuftrag.Mode = 2;
                    dsTorvetoAuftrag.Error = 1;
                }
                else if (install == LogAuswerten.CODE_UNBESTIMMT)
                {
                    dsTorvetoAuftrag.Mode = 1;
                    dsTorvetoAuftrag.Error = 2;
                }
                SQL_Library.Tabelle_TORVETO_Auftrag.Update(dbMain.Command, dsTorvetoAuftrag);
            }

            // The order table is reloaded with initTable_SqlDb only after the transaction has
            // ended.
            dbMain.Transaction_End();
            torveto_DB_Auftrag.initTable_SqlDb();
        }

        /// <summary>
        /// HD_Guard_new.cs
        /// </summary>
        /// <param name="listComputerCheck"></param>
        /// <returns></returns>
        public bool Make(List<DKI_Library.TypDKI.ListComputer> listComputerCheck)
        {
            // Plans the listed computers for the current system record's IDX; the success notice
            // is shown only when Make_Computer_Main returns true.
            if (Make_Computer_Main(listComputerCheck, _dsTorvetoEinstellungen.Einstellungen.IDX))
            {
                DksMBox.Hinweis_OK($"{ti.xxRepaceNL(RESOURCE.Resource_Main.Hinweis06_Die_unbeaufsichtigte_Installation_ist_vorbereitet)}", RESOURCE.Resource_Main.Action14_Betriebssystem_installieren);
                return true;
            }
            else
                return false;
        }

        public bool Make_Bereinigen(ref List<string> clearDateien)
        {
            // The share connection uses name, user and password from the settings record as
            // stored, unlike Make_Einrichten, which first passes the user through Share_User_Set.
            Nas nas = new Nas(_dsTorvetoEinstellungen.TORVETO_Freigabe.Name, _dsTorvetoEinstellungen.TORVETO_Freigabe.User, _dsTorvetoEinstellungen.TORVETO_Freigabe.Password);

            InstallationEintraege installation = Get_TorvetoEinstellungen();

            // Names of cleaned files are appended to the caller's list, which therefore collects
            // the results of all three cleanup steps.
            ti.versionenIni.Dateien_Bereinigen(ref clearDateien);

            // Only the bundle and the share are passed; the template and script folder arguments
            // are null here.
            Install_Einrichten_DKS installEinrichten_IST = new Install_Einrichten_DKS(installation, nas, null, null);

            List<Datei> listDateien = ti.versionenIni.ListDateien;
            installEinrichten_IST.Bereinigen(listDateien);

            // An empty entry separates each group of reported files in clearDateien. The list
            // holds the version cleanup names, a blank, the removed unattended files, a blank,
            // then the removed computer ini files.
            clearDateien.Add(string.Empty);
            Install_WriteFiles.Delete_Unattended_All(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, ref clearDateien);

            clearDateien.Add(string.Empty);
            Install_WriteFiles.Delete_ComputerIni_All(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, ref clearDateien);
            // Returns true whatever the cleanup steps did.
            return true;
        }

        public bool Make_Einrichten()
        {
            string user = torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
            string domain = torveto_DB_Global.DsTorveToGlobal.Freigabe_Domäne;
            // Share_User_Set derives the share account from domain and user; the password still
            // comes from the settings record.
            user = Share_User_Set(domain, user);
            Nas nas = new Nas(_dsTorvetoEinstellungen.TORVETO_Freigabe.Name, user, _dsTorvetoEinstellungen.TORVETO_Freigabe.Password);

            // Templates come from VORLAGEN and scripts from SERVER\SCRIPTS below the DKI
            // application directory.
            string ordnerVorlage = Path.Combine(DKS_File.application_getVerzeichnisDKI(), "VORLAGEN");
            string ordnerScript = Path.Combine(DKS_File.application_getVerzeichnisDKI(), @"SERVER\SCRIPTS");

            InstallationEintraege installation = Get_TorvetoEinstellungen();

            // The guard flags are derived only now; the PCW checks below apply only when _setPCW
            // is true, that is, when formIST is false and Guard_Install is set.
            Init_Guard();
            if (_setPCW)
            {
                // A password of only blanks counts as missing; the notice names the system and the
                // setup stops before any file is written.
                if (installation.SetOS.PcwPwd.Password.Trim() == string.Empty)
                {
                    DksMBox.Hinweis_OK($"{ti.xxFormat(RESOURCE.Resource_Main.Hinweis07_Für_das_Betriebssystem_wurde_kein_PCW_Kennwort_vergeben_Die_Installation_wird_abgebrochen, ti.dkiTORVETO.DsTorvetoEinstellungen.Einstellungen.Name)}", RESOURCE.Resource_Main.Action15_Beaufsichtigte_Installation);
                    return false;
                }
                // Only a null group name aborts; an empty name passes this check.
                if (installation.SetOS.Gruppe.Name == null)
                {
                    DksMBox.Hinweis_OK($"{ti.xxFormat(RESOURCE.Resource_Main.Hinweis08_Für_das_Betriebssystem_wurde_kein_DKI_Gruppe_ausgewählt_Die_Installation_wird_abgebrochen, ti.dkiTORVETO.DsTorvetoEinstellungen.Einstellungen.Name)}", RESOURCE.Resource_Main.Action15_Beaufsichtigte_Installation);
                    return false;
                }
            }
            // Adds the non-empty PARAMETER_OPTIONAL entries from TORVETO.ini to the bundle before
            // the files are created.
            Einrichten_Set_Optional(ref installation);

            string message = null;
            // On failure, message holds the exception text caught in Einrichten_Erstellen and is
            // shown as an error.
            if (!Einrichten_Erstellen(installation, nas, ordnerVorlage, ordnerScript, ref message))
            {
                DksMBox.Error_OK($"{message}", RESOURCE.Resource_Main.Action37_Einrichten);
                return false;
            }

            // Stores this system as the last one used and reloads the global record, so
            // DsTorveToGlobal reflects the change before the computer files are written.
            torveto_DB_Global.Set_IdxLastSystem(_dsTorvetoEinstellungen.Einstellungen.IDX);
            torveto_DB_Global.Init();
            // Rewrites the files of computers whose orders are planned in Mode 1, using the new
            // bundle.
            Einrichten_Set_Computer(installation);
            return true;
        }

        private void Einrichten_Set_Computer(InstallationEintraege Inst)
        {
            List<ListComputer> computerListAll = new List<ListComputer>();

            // Make_Computer_Main runs the same loop over Mode 0 orders instead.
            List<ListTorvetoAuftrag> SoftOrder = torveto_DB_Auftrag.GetList_SollMode(true, 1);

            foreach (var item in SoftOrder)
            {
                ListTorvetoAuftrag order = item;

                ListComputer listComputer = new ListComputer();

                listComputer.Computer.IDX = order.Auftrag.IDX_Computer;
                // Orders whose computer record cannot be loaded are skipped without notice.
                if (!dbComputer.GetDsList(ref listComputer))
                {
                    continue;
                }

                // RTF70882: Nach Wiederaufnahme wegen des User-Kennwortes
                listComputer.LogonStandard.User = SetBenuter_Sonderzeichen(listComputer.LogonStandard.User);
                // User and password of both logons are escaped in the same way as the system
                // credentials before they go into the files.
                listComputer.LogonStandard.Password = SetBenuter_Sonderzeichen(listComputer.LogonStandard.Password);
                listComputer.LogonDKI.User = SetBenuter_Sonderzeichen(listComputer.LogonDKI.User);
                listComputer.LogonDKI.Password = SetBenuter_Sonderzeichen(listComputer.LogonDKI.Password);

                computerListAll.Add(listComputer);
            }

            // Writes the files for all collected computers in one call, passing
            // varEinstellung.NoCrypt through.
            Install_WriteFiles.Computer_Main_IST(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, computerListAll, Inst, varEinstellung.NoCrypt);
        }

        /// <summary>
        /// Changes _dsTorvetoEinstellungen in place: credentials get escaped and partition sizes turn
        /// from GB into MB. Calling it twice escapes twice (a % becomes %%%%) and multiplies the
        /// sizes by 1024 again.
        /// </summary>
        public InstallationEintraege Get_TorvetoEinstellungen()
        {
            // Bundles the adjusted settings record as SetOS and the global varEinstellung as
            // SetGlobal.
            InstallationEintraege installation = new InstallationEintraege();

            DKI_Library.TypDKI.ListTorvetoEinstellungen settings = _dsTorvetoEinstellungen;

            // Each credential goes through SetBenuter_Sonderzeichen; a Domain value of "50%&"
            // becomes "50%%^&".
            settings.Logon_Domain.Domain = SetBenuter_Sonderzeichen(settings.Logon_Domain.Domain);
            settings.Logon_Domain.User = SetBenuter_Sonderzeichen(settings.Logon_Domain.User);
            settings.Logon_Domain.Password = SetBenuter_Sonderzeichen(settings.Logon_Domain.Password);

            settings.Logon_DkiUser.User = SetBenuter_Sonderzeichen(settings.Logon_DkiUser.User);
            settings.Logon_DkiUser.Password = SetBenuter_Sonderzeichen(_dsTorvetoEinstellungen.Logon_DkiUser.Password);

            settings.Logon_StandardUser.User = SetBenuter_Sonderzeichen(settings.Logon_StandardUser.User);
            settings.Logon_StandardUser.Password = SetBenuter_Sonderzeichen(settings.Logon_StandardUser.Password);
            // The standard user's domain is always cleared, so that logon is written without a
            // domain.
            settings.Logon_StandardUser.Domain = string.Empty;

            // Sizes are converted after the credentials, on the same record that becomes SetOS.
            Get_TorvetoEinstellungen_PartitionGroesse(ref settings);

            installation.SetOS = settings;
            installation.SetGlobal = varEinstellung;

            return installation;
        }

        /// <summary>
        /// Berechnet die Gr¿¿¿¿e der Partitionen anhand vom der Dropdown AufteilungHD
        /// </summary>
        /// <param name="einstellungen"></param>
        public void Get_TorvetoEinstellungen_PartitionGroesse(ref DKI_Library.TypDKI.ListTorvetoEinstellungen einstellungen)
        {
            // Gr¿¿¿en der Partitionen im MB
            int sizeC = -1;
            int sizeD = -1;

            // Take PartitonC_Groesse 60 and PartitonD_Groesse 100 as an example. AufteilungHDD 4
            // gives 61440 and 102400, 2 gives 61440 and 0, and 3 gives 0 and 102400.
            switch (einstellungen.Einstellungen.AufteilungHDD)
            {
                case 0:
                    // Alles  --> 0
                    sizeC = 0;
                    break;

                // Only C is sized; D keeps -1.
                case 1:

                    sizeC = einstellungen.Einstellungen.PartitonC_Groesse * 1024;
                    break;

                case 2:
                    //C und 2. Partition ohne Formatierung
                    sizeC = einstellungen.Einstellungen.PartitonC_Groesse * 1024;
                    sizeD = 0;
                    break; ;

                case 3:
                    //2. Partiton ohne Formatierung und 3. Partition

                    sizeC = 0;
                    sizeD = einstellungen.Einstellungen.PartitonD_Groesse * 1024;
                    break;

                case 4:
                    // C und 3. Partition
                    sizeC = einstellungen.Einstellungen.PartitonC_Groesse * 1024;
                    sizeD = einstellungen.Einstellungen.PartitonD_Groesse * 1024;
                    break;
            }
            // Any AufteilungHDD outside 0 to 4 leaves both sizes at -1; the GB values are
            // overwritten in every case.
            einstellungen.Einstellungen.PartitonC_Groesse = sizeC;
            einstellungen.Einstellungen.PartitonD_Groesse = sizeD;
        }

        ///    # ####
        ///* Im Attributt "OptinonalParameters" der Klasee InstallationEintraege
        ///* werden die Param_XX = Inhalt aus der 'TORVETO.ini gespeichert
        ///
        /// #### optional Parameter
        /// Param_01=XXXXX
        /// Param_02=YYYYYYYYY
        public void Einrichten_Set_Optional(ref InstallationEintraege installation)
        {
            // The ini file is read again from the DKI application directory on every call.
            string iniDatei = Path.Combine(DKS_File.application_getVerzeichnisDKI(), "TORVETO.ini");
            DKSIniFile dKSIniFile = new DKSIniFile(iniDatei);

            string[] arrayKeys = dKSIniFile.IniReadKeys("PARAMETER_OPTIONAL");

            foreach (string key in arrayKeys)
            {
                // Values are trimmed and keys with empty or blank values are left out. For
                // example, Param_02 with only spaces is ignored, while Param_01=XXXXX is added
                // with the value XXXXX.
                string value = dKSIniFile.IniReadValue("PARAMETER_OPTIONAL", key, string.Empty).Trim();

                if (value == string.Empty)
                    continue;
                else
                    installation.OptionalParameters.Add(key, value);
            }
            dKSIniFile = null;
        }

        private bool Einrichten_Erstellen(InstallationEintraege installation, Nas nas, string ordnerVorlage, string ordnerScript, ref string message)
        {
            // HdgOS is set on the bundle before the setup class receives it.
            installation.HdgOS = true;
            Install_Einrichten_IST klassenInstallation = new Install_Einrichten_IST(installation, nas, ordnerVorlage, ordnerScript);

            // Status events go to c_StatusChanged, which ignores them.
            klassenInstallation.StatusChanged += c_StatusChanged;
            try
            {
                // Any exception from file creation is caught and turned into a false result, with
                // its message for the caller.
                klassenInstallation.Erstellen_Main(ti.versionenIni.ListDateien, varEinstellung.NoCrypt);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        private static void c_StatusChanged(object sender, DrasaRo.UpdateStatusBarEventArgs e)
        {
        }

        /// <summary>
        /// Marks each listed computer as planned for idxSystem, refreshes the order data and
        /// license status, then writes files for every planned order still in Mode 0. The step
        /// counter reports progress as 1 of n, 2 of n, and so on.
        /// </summary>
        public bool Make_Computer_Main(List<DKI_Library.TypDKI.ListComputer> listComputerCheck, int idxSystem)
        {
            int step = 1;
            foreach (var computer in listComputerCheck)
            {
                ListComputer dsComputer = computer;
                StatusMain_StrVerarbeiteComputer(step++, listComputerCheck.Count, dsComputer.Computer.Name);

                torveto_DB_Auftrag.SetDs_Soll(dsComputer.Computer.IDX, idxSystem);
            }
            // These reload steps run after all orders are set and before the Mode 0 query below.
            torveto_DB_Auftrag.FillList();

            StatusMain_SetLizenz();

            torveto_DB_Auftrag.initTable_SqlDb();

            List<ListComputer> computerListAll = new List<ListComputer>();

            List<ListTorvetoAuftrag> SoftOrder = torveto_DB_Auftrag.GetList_SollMode(true, 0);

            foreach (var item in SoftOrder)
            {
                ListTorvetoAuftrag order = item;

                ListComputer listComputer = new ListComputer();

                listComputer.Computer.IDX = order.Auftrag.IDX_Computer;
                if (!dbComputer.GetDsList(ref listComputer))
                {
                    continue;
                }

                // RTF70882: Nach Wiederaufnahme wegen des User-Kennwortes
                listComputer.LogonStandard.User = SetBenuter_Sonderzeichen(listComputer.LogonStandard.User);
                listComputer.LogonStandard.Password = SetBenuter_Sonderzeichen(listComputer.LogonStandard.Password);
                listComputer.LogonDKI.User = SetBenuter_Sonderzeichen(listComputer.LogonDKI.User);
                listComputer.LogonDKI.Password = SetBenuter_Sonderzeichen(listComputer.LogonDKI.Password);

                computerListAll.Add(listComputer);
            }

            // Builds the bundle the same way Make_Einrichten does, then writes all computer files
            // in one call.
            InstallationEintraege installation = Get_TorvetoEinstellungen();

            Install_WriteFiles.Computer_Main_IST(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, computerListAll, installation, varEinstellung.NoCrypt);

            // The order table is reloaded again after the files are written.
            torveto_DB_Auftrag.initTable_SqlDb();

            return true;
        }

        public void Zurücksetzen_Computer(DKI_Library.TypDKI.ListComputer dsComputer)
        {
            // Uses plain Open and Close rather than a transaction; each early return closes the
            // connection itself.
            dbMain.Open();

            TabelleTorvetoAuftrag dsAuftrag = new TabelleTorvetoAuftrag();
            dsAuftrag.IDX_Computer = dsComputer.Computer.IDX;
            if (!SQL_Library.Tabelle_TORVETO_Auftrag.Select_IdxComputer(dbMain.Command, ref dsAuftrag))
            {
                dbMain.Close();
                return;
            }

            // Only planned orders are reset; for others the share files stay untouched.
            if (!dsAuftrag.Planung_Soll)
            {
                dbMain.Close();
                return;
            }

            List<ListComputer> computerListAll = new List<ListComputer>();
            computerListAll.Add(dsComputer);
            // Removes this computer's PXE boot menu, log and computer ini on the share before the
            // order row is cleared.
            Install_WriteFiles.Delete_PxeBootMenu(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, computerListAll);
            Install_WriteFiles.Log_Delete(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, computerListAll);

            Install_WriteFiles.Delete_ComputerIni(torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, dsComputer.Computer.Name);

            // Resets the order to unplanned, Mode 0, no error and no install time.
            dsAuftrag.Planung_Soll = false;
            dsAuftrag.Mode = 0;
            dsAuftrag.Error = 0;
            dsAuftrag.Install_Time = string.Empty;

            SQL_Library.Tabelle_TORVETO_Auftrag.Update(dbMain.Command, dsAuftrag);
            dbMain.Close();
        }

        /// <summary>
        /// Converts each ListComputer with Fill_DrasaRoDS, keeping the order of the input list.
        /// </summary>
        private List<Computer> Fill_DrasaRoList(List<ListComputer> listComputer)
        {
            List<Computer> listComputerTORVETO = new List<Computer>();
            foreach (var computer in listComputer)
            {
                listComputerTORVETO.Add(Fill_DrasaRoDS(computer));
            }
            return listComputerTORVETO;
        }

        private Computer Fill_DrasaRoDS(ListComputer ds)
        {
            // Logon users and passwords are escaped; share data, group and PCW password are copied
            // unchanged.
            Computer dsComputerTORVETO = new Computer();
            dsComputerTORVETO.Name = ds.Computer.Name;
            dsComputerTORVETO.MacAdresse = ds.Computer.MAC_Default;
            dsComputerTORVETO.DkiEinstellungen = new DrasaRo.DKI();
            dsComputerTORVETO.DkiEinstellungen.DkiGruppe = ds.Gruppe.Name;
            dsComputerTORVETO.DkiEinstellungen.DkiLogonStandardBenutzer = SetBenuter_Sonderzeichen(ds.LogonStandard.User);
            dsComputerTORVETO.DkiEinstellungen.DkiLogonStandardPasswort = SetBenuter_Sonderzeichen(ds.LogonStandard.Password);
            dsComputerTORVETO.DkiEinstellungen.DkiLogonDkiBenutzer = SetBenuter_Sonderzeichen(ds.LogonDKI.User);
            dsComputerTORVETO.DkiEinstellungen.DkiLogonDkiPasswort = SetBenuter_Sonderzeichen(ds.LogonDKI.Password);
            dsComputerTORVETO.DkiEinstellungen.DkiFreigabe = ds.Share.Name;
            dsComputerTORVETO.DkiEinstellungen.DkiFreigabeBenutzer = ds.Share.User;
            dsComputerTORVETO.DkiEinstellungen.DkiFreigabePasswort = ds.Share.Password;
            dsComputerTORVETO.DkiEinstellungen.DkiPcwPasswort = ds.PcwPwd.Password;

            return dsComputerTORVETO;
        }

        private string SetBenuter_Sonderzeichen(string str)
        {
            // Null and blank strings come back unchanged. Otherwise % is doubled, every ^ is
            // removed and & gains a leading ^; removing ^ before adding it keeps the new carets.
            // For example, "a%b^c&d" becomes "a%%bc^&d".
            if (str == null)
                return str;

            if (str.Trim() == string.Empty)
                return str;

            str = str.Replace("%", "%%");
            str = str.Replace("^", string.Empty);
            str = str.Replace("&", "^&");
            return str;
        }

        #endregion new

        #region Dateien

        /// <summary>
        /// Runs the check with a list the caller never sees, so only the bool result counts.
        /// </summary>
        public bool CheckDateien_withoutList(string imageOrdner = null)
        {
            List<DrasaRo.Dateien.Datei> listDatei = new List<DrasaRo.Dateien.Datei>();
            return CheckDateien_withList(ref listDatei, imageOrdner);
        }

        public bool CheckDateien_withList(ref List<DrasaRo.Dateien.Datei> listDatei, string imageName = null)
        {
            // The share path is set on every call, but the image name only when one is given;
            // otherwise the value from an earlier call stays in versionenIni.
            versionenIni.PfadTORVETOFreigabe = torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
            if (!string.IsNullOrEmpty(imageName))
                versionenIni.ImageName = imageName;

            versionenIni.Init(wimIni.VarImagePE_Local, wimIni.VarImagePE_Share);

            // On failure the caller's list is replaced by the check result; on success it is left
            // as passed in.
            if (!versionenIni.Dateien_Check_Freigabe(formIST))
            {
                listDatei = versionenIni.ResultCheckFreigabe;

                return false;
            }

            return true;
        }

        #endregion Dateien
    }
}
