/*
 * Runs a chain of setup checks over the network share, the local program files, the WinPE images,
 * optional server roles and the selected operating system, and records the results for a wizard as
 * EinrichterCheck rows in a shared static list. Status 0 means passed, 1 failed, and 2
 * undetermined because a check it depends on did not pass. Check_Main adds up the summed statuses
 * and sets CheckStatusAll only when the total is zero. Missing or wrong files that have a URL are
 * queued as Download records and raise CheckDownload. Each nested check builds its own multi-line
 * message through Set_Info and reads shared state from ti, so Check_Main must initialise wimIni
 * and versionenIni before any check runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using DrasaRo.Dateien;
using static DKI_Library.TypDKI;
using LanriRia;
using TORVETO.RESOURCE;

namespace TORVETO
{
    /// <summary>
    /// Runs all setup checks in a fixed order. Each check appends one or more EinrichterCheck
    /// entries to a shared static list. Later checks read earlier CheckStatus values through
    /// ti.torvetoEinrichterCheck, so that instance must be the one running Check_Main.
    /// </summary>
    public class TORVETO_EinrichterCheck
    {
        #region Felder
        /// <summary>
        /// Set by whichever local file check queues a download; Check_Main resets it to false at
        /// the start of each run.
        /// </summary>
        private static bool _checkDownload;
        /// <summary>
        /// True only when the status sum of the last Check_Main run was zero; it is static, so
        /// every instance reports the same value.
        /// </summary>
        private static bool checkStatusAll;
        /// <summary>
        /// Gets one row per Set_Check call, in the order the checks ran, and each row carries the
        /// name of its wizard page. Static and cleared at the start of Check_Main.
        /// </summary>
        private static List<EinrichterCheck> _listEinrichterCheck = new List<EinrichterCheck>();
        /// <summary>
        /// Filled by Check_Lokal_AllFileExist and Check_Lokal_AllFilesVersion, and cleared at the
        /// start of each Check_Main run.
        /// </summary>
        private static List<Download> _listDownload = new List<Download>();

        /// <summary>
        /// Each check object keeps its status and message after Init returns, so callers can read
        /// the results of the last run through these fields.
        /// </summary>
        public Check_Freigabe_Pfad           check_Freigabe_Pfad           = new Check_Freigabe_Pfad();
        public Check_Freigabe_Zugriff        check_Freigabe_Zugriff        = new Check_Freigabe_Zugriff();
        public Check_WinServer               check_WinServer               = new Check_WinServer();
        /// <summary>
        /// Its status field is static, so every instance of Check_Lokal_AllFileExist shares one
        /// status.
        /// </summary>
        public Check_Lokal_AllFileExist      check_Programmverzeichnis_DateiExist       = new Check_Lokal_AllFileExist();     
        public Check_Lokal_PEimageLng        check_Programmverzeichnis_PEimageLng       = new Check_Lokal_PEimageLng();      
        public Check_Lokal_AllFilesVersion   check_Programmverzeichnis_AllFilesVersion  = new Check_Lokal_AllFilesVersion();
        public Check_Freigabe_AllFilesExist  check_Freigabe_AllFilesExist  = new Check_Freigabe_AllFilesExist();
        public Check_Freigabe_PEimage_FixShare check_Freigabe_PEimage_FixShare = new Check_Freigabe_PEimage_FixShare();
        public Check_Betriebssystem          check_Betriebssystem          = new Check_Betriebssystem();

        #endregion

        #region Properties
        public bool CheckDownload
        { get { return _checkDownload; } set { _checkDownload = value; } }

        public bool CheckStatusAll
        { get { return checkStatusAll; } set { checkStatusAll = value; } }

        /// <summary>
        /// The setter replaces the static list for all instances, and Set_Check then adds to
        /// whichever list is current.
        /// </summary>
        public List<EinrichterCheck> ListEinrichterCheck
        { get { return _listEinrichterCheck; } set { _listEinrichterCheck = value; } }

        /// <summary>
        /// As with the check list, the setter swaps the shared static queue that the file checks
        /// add to.
        /// </summary>
        public List<Download> ListDownload
        { get { return _listDownload; } set { _listDownload = value; } }

       

        #endregion
        #region Methoden oeffentlich

        /// <summary>
        /// Builds the download record for one file: Quelle is the file's URL, Ziel the local path
        /// from PfadVorlage under the program directory, and Freigabe the share path from Pfad. For
        /// example, share \\srv\share and Pfad boot\a.wim give Freigabe \\srv\share\boot\a.wim.
        /// </summary>
        public static Download Get_DownloadDS(Datei ds)
        {           
            string target = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), ds.PfadVorlage);
            string source = Path.Combine(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, ds.Pfad);

            Download download = new Download()
            {
                Quelle = ds.Url,
                Ziel = target,
                Freigabe = source,
            };
            return download;
        }

        /// <summary>
        /// Appends one result row without checking for duplicates, so calling a check's Init twice
        /// in one run yields two rows. Status follows the convention 0 ok, 1 error, 2 undetermined.
        /// </summary>
        public static void Set_Check(string text, int status, string nameWizardPage)
        {
            EinrichterCheck check = default(EinrichterCheck);
            check.Text = text;
            check.Status = status;
            check.NameWizardPage = nameWizardPage;
            _listEinrichterCheck.Add(check);
        }

        /// <summary>
        /// Maps a status to a message box: 0 shows an OK notice, 1 an error box, and any other
        /// value, such as 2, a notice titled as undetermined.
        /// </summary>
        public static void Message_Show(string text, int status)
        {
            if (status == 0)
            {
                DranodorMBox.Hinweis_OK(text, "Status OK");
            }
            else if (status == 1)
            {
                DranodorMBox.Error_OK(text, "Status Error");
            }
            else
            {
                DranodorMBox.Hinweis_OK(text, "Status Unbestimmt");
            }
        }

        /// <summary>
        /// Appends text as one line to the caller's message, prefixed with '! ' for errors and '- '
        /// otherwise. For example, text Servername: srv on an empty message leaves '- Servername:
        /// srv' plus a newline. A null message also works, because string concatenation treats null
        /// as empty.
        /// </summary>
        public static void Set_Info (string text, ref string message , bool error = false)
        {
            if (error)
                text = "! " + text;
            else
                text = "- " + text;

            message += text + Environment.NewLine;
        }


        /// <summary>
        /// Reduces a multi-line error text to its last non-empty line, wrapped in parentheses. For
        /// example, Access denied, newline, Code 5, newline gives (Code 5). Null or empty input
        /// returns an empty string, so callers can append the result unconditionally.
        /// </summary>
        public static string Set_ErrorMessage(string message)
        {
            if (string.IsNullOrEmpty(message))
                return string.Empty;
            string[] separatingChars = { Environment.NewLine };
            string[] lines = message.Split(separatingChars, StringSplitOptions.RemoveEmptyEntries);
            return $"({lines[lines.Length-1]})";
        }

        /// <summary>
        /// Runs the whole check chain once. setWinServer adds the server-role checks, whose
        /// statuses go into the result list but not into the sum.
        /// </summary>
        public void Check_Main(bool setWinServer = false)
        {

            // wimIni must be read first, because versionenIni is initialised from its local and
            // share WinPE image data.
            ti.wimIni.Init(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, out _);
            ti.versionenIni.Init(ti.wimIni.VarImagePE_Local, ti.wimIni.VarImagePE_Share);           
            // Resets the shared results so that the list and the download queue describe only this
            // run.
            _listEinrichterCheck.Clear();
            _listDownload.Clear();
            _checkDownload = false;

            // Summed statuses are 0, 1 or 2, so the sum stays zero only when every summed check
            // passed. For example, one error (1) plus one dependent undetermined check (2) gives
            // 3.
            int checkStatusSumme = 0;

            #region Freigabe-Check
            // The path check runs first because it parses the share into server and share name in
            // ti.varWinServer, which the access check and the TFTP check read later.
            check_Freigabe_Pfad.Init();
            checkStatusSumme += check_Freigabe_Pfad.CheckStatus;

            // Reads check_Freigabe_Pfad.CheckStatus, so it must follow the path check.
            check_Freigabe_Zugriff.Init();
            checkStatusSumme += check_Freigabe_Zugriff.CheckStatus;

            if (setWinServer)
            {
                // Not summed: its three statuses only appear as rows in the result list.
                check_WinServer.Init();
            }

            #endregion


            #region Programmverzeichnis
            // Init_WinPE inside this call refreshes the WinPE lengths and flags.
            // check_Programmverzeichnis_DateiExist calls Init_WinPE again itself, so it does not
            // depend on the state left by this call.
            check_Programmverzeichnis_PEimageLng.Init(check_Programmverzeichnis_DateiExist.CheckStatus);
            checkStatusSumme += check_Programmverzeichnis_PEimageLng.CheckStatus;

            // Queues downloads for missing files and sets the status that the version check and
            // the share file check depend on.
            check_Programmverzeichnis_DateiExist.Init();
            checkStatusSumme += check_Programmverzeichnis_DateiExist.CheckStatus;

            // Compares versions only if the existence check just above passed; otherwise it
            // records status 2.
            check_Programmverzeichnis_AllFilesVersion.Init();
            checkStatusSumme += check_Programmverzeichnis_AllFilesVersion.CheckStatus;
            #endregion


            #region  Dateien auf der Freigabe Kontrolle
            // Depends on both the access check and the local existence check, so it must stay
            // after both of them.
            check_Freigabe_AllFilesExist.Init();
            checkStatusSumme += check_Freigabe_AllFilesExist.CheckStatus;

            // Reads the status of check_Freigabe_AllFilesExist, so it must run right after that
            // check.
            check_Freigabe_PEimage_FixShare.Init();
            checkStatusSumme += check_Freigabe_PEimage_FixShare.CheckStatus;
            #endregion

            #region Betriebssystem Kontrollel
            check_Betriebssystem.Init();
            // The OS check adds two statuses. The image-folder status is 2 when no OS is selected,
            // so such a run adds 3 to the sum.
            checkStatusSumme = checkStatusSumme + check_Betriebssystem.CheckStatus_LastOS + check_Betriebssystem.CheckStatus_Imageordner;
            #endregion

            CheckStatusAll = false;
            if (checkStatusSumme == 0)
                CheckStatusAll = true;
        }
        #endregion



        #region FREIGABE Pfad OK

        /// <summary>
        /// Validates the configured share path: it parses the path, works out whether the share's
        /// server is this machine, and tests that the path is reachable, either directly or through
        /// a temporary net use connection with the stored credentials.
        /// </summary>
        public class Check_Freigabe_Pfad
        {
            private       int checkStatus;
            /// <summary>
            /// True when the share's server name matches this machine's name or one of its IPs;
            /// recomputed on every Init.
            /// </summary>
            private       bool checkWinServer;
            private       string message;
            private       string checkText = Resource_WizardMain.Check01_Text_Freigabe_Pfad;

            public int CheckStatus
            { get { return checkStatus; } set { checkStatus = value; } }

            public bool CheckWinServer
            { get { return checkWinServer; } set { checkWinServer = value; } }

            public string Message
            { get { return message; } set { message = value; } }

            #region oeffentlich
            /// <summary>
            /// Starts as error (1) and becomes 0 only when parsing succeeded and the share was
            /// reached. A parse failure leaves status 1, with the parse error text in message.
            /// </summary>
            public void Init()
            {
                message = string.Empty;
                checkStatus = 1;

                string share = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
                string user = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
                string password = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort;

                // The return value is not needed here: on failure Get_TeilShare leaves
                // Share_ServerName or Share_Name empty, and the condition below tests exactly
                // that.
                Get_TeilShare(share);

                #region ServerCheck
                // Must follow Get_TeilShare, because it compares against the freshly parsed
                // Share_ServerName.
                checkWinServer = Check_WinServer();
                #endregion

                if (!string.IsNullOrEmpty(ti.varWinServer.Share_ServerName) && !string.IsNullOrEmpty(ti.varWinServer.Share_Name))
                {

                    string message1 = null;

                    // A path that is already visible counts as found without opening a connection.
                    if (DRANODOR_File.verzeichnisExists(share))
                    {
                        SetMessage(string.Format("Die Freigabe <{0}> wurde gefunden", share), false);
                        checkStatus = 0;
                    }
                    else
                    {
                        // Otherwise a temporary connection with the stored user and password is
                        // tried. A return code of 0 means success, and the connection is
                        // disconnected again right after.
                        if (DRANODOR_Freigabe.NetUse_Connect(share, user, password, ref message1) == 0) //Netzlaufwerk-Verbindung herstellen
                        {

                            SetMessage(string.Format("Die Freigabe <{0}> wurde gefunden", share), false);
                            DRANODOR_Freigabe.NetUse_DisConnect(share, ref message1);  //Netzlaufwerkverbindung löschen
                            checkStatus = 0;
                        }

                        else
                            SetMessage(string.Format("Die Freigabe <{0}> wurde nicht gefunden", share), true);

                    }

                  
                }

               
               

                // Reached on every path through Init, so each run adds exactly one row for this
                // check.
                TORVETO_EinrichterCheck.Set_Check(checkText, checkStatus,  Resource_WizardMain.Page00_Name_SetFreigabe);
            }
            #endregion

            #region privat

            /// <summary>
            /// Splits a UNC path into server and share and stores both in ti.varWinServer. Both are
            /// cleared first, so a failed parse leaves them empty. For example, \\srv\share\sub
            /// splits into '', '', 'srv', 'share', 'sub', which gives server srv and share name
            /// share\sub, because the share name is everything after the server and its separator.
            /// </summary>
            private bool Get_TeilShare(string path)
            {

                ti.varWinServer.Share_ServerName = string.Empty;
                ti.varWinServer.Share_Name = string.Empty;


                string[] teile = path.Split('\\');

                // Fewer than three parts cannot hold two leading backslashes plus a server
                // segment; for example, srv\share splits into only two parts.
                if (teile.Length < 3)
                {
                    SetMessage("Das Freigabeverzeichnis muss mit '\\\\' beginnen ", true);
                    return false;
                }


                // Both leading parts are empty only when the path starts with two backslashes.
                if (teile[0] != "" || teile[1] != "")
                {
                    SetMessage("Das Freigabeverzeichnis muss mit '\\\\' beginnen ", true);
                    return false;
                }

                string serverName = teile[2].Trim();
                if (serverName == "")
                {
                    SetMessage("Der Servername darf nicht leer sein", true);
                    return false;
                }

                SetMessage($"Servername: {serverName}", false);
                ti.varWinServer.Share_ServerName = serverName;
                // Exactly three parts, as in \\srv, means no share segment follows the server.
                if (teile.Length == 3)
                {
                    SetMessage("Der Freigabename darf nicht leer sein", true);
                    return false;
                }

                // The offset skips the two leading backslashes, the server name and the separator
                // after it: for \\srv\share that is 2 + 3 + 1 = 6, leaving 'share'.
                string shareName = path.Substring(serverName.Length + 3).Trim();

                // Catches a trailing separator with nothing after it: \\srv\ splits into four
                // parts but leaves an empty remainder.
                if (shareName == "")
                {
                    SetMessage("Der Freigabename darf nicht leer sein", true);
                    return false;
                }
                else
                {
                    SetMessage($"Freigabename: {shareName}", false);
                    ti.varWinServer.Share_Name = shareName;
                    // Share_LokalerOrdner is combined from Share_Root and the share name; the TFTP
                    // check later compares it with the configured TFTP root.
                    ti.varWinServer.Share_LokalerOrdner = Path.Combine(ti.varWinServer.Share_Root, ti.varWinServer.Share_Name);
                    return true;
                }

            }

            /// <summary>
            /// Compares names case-insensitively, then compares each known IP as an exact string,
            /// so a share addressed by an IP listed in ti.varWinServer.IPs also counts as this
            /// server.
            /// </summary>
            private bool Check_WinServer()
            {
                // Without this machine's name or a parsed share server there is nothing to
                // compare, so the result is false.
                if (string.IsNullOrEmpty(ti.varWinServer.Name) || string.IsNullOrEmpty(ti.varWinServer.Share_ServerName))
                    return false;
                if (ti.varWinServer.Name.ToUpper() == ti.varWinServer.Share_ServerName.ToUpper())
                    return true;


                foreach (var x in ti.varWinServer.IPs)
                {
                    if (x == ti.varWinServer.Share_ServerName)
                        return true;
                }
                return false;
            }


            private void SetMessage(string text, bool error = false)
            {
               Set_Info(text, ref message, error);
            }
            #endregion
        }
        #endregion
        #region Freigabe Benutzerzugriff

        #region Freigabe Rechteabfragen DOS

        /// <summary>
        /// Tests that the share is writable by creating and deleting a probe file. When enabled in
        /// the settings, it also tests that the configured user can open a connection to the share.
        /// Status is 2 when the path check did not pass.
        /// </summary>
        public class Check_Freigabe_Zugriff
        {
            private       int         checkStatus;
            private string message_Connect;
            private string message_DisConnect;
            private string message;
            private string checkText   = Resource_WizardMain.Check02_Text_Freigabe_Zugriff;
            /// <summary>
            /// Copied from ti.varEinstellung.Check_NetUse at the start of Init; false skips the
            /// credential connection test.
            /// </summary>
            private bool   checkNetUse;

            public int CheckStatus
            { get { return checkStatus; } set { checkStatus = value; } }

            public string Message_Connect
            { get { return message_Connect; } set { message_Connect = value; } }

            public string Message_DisConnect
            { get { return message_DisConnect; } set { message_DisConnect = value; } }

            public string Message
            { get { return message; } set { message = value; } }

            public bool CheckNetUse
            { get { return checkNetUse; } set { checkNetUse = value; } }

            #region oeffentlich  
            /// <summary>
            /// Alternative flow that drops any existing connection and connects with the stored
            /// credentials. On success it runs the write probe; the status follows the connect
            /// return code.
            /// </summary>
            public void Init_ORG()
            {
                message = string.Empty;
                int checkStatusPfad =  ti.torvetoEinrichterCheck.check_Freigabe_Pfad.CheckStatus;
                checkStatus = 1;

                if (checkStatusPfad != 0)
                    checkStatus = 2;

                else
                {
                    string share = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
                    // The account name passed to net use is built by ti.Share_User_Set from the
                    // stored domain and user.
                    string user = ti.Share_User_Set(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Domäne, ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer);                    
                    string password = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort;
                    message_Connect = null;

                    if (!string.IsNullOrEmpty(ti.varWinServer.Share_ServerName) && !string.IsNullOrEmpty(ti.varWinServer.Share_Name))
                    {
                        string message1 = null;
                        DRANODOR_Freigabe.NetUse_DisConnect(share, ref message1);  //Netzlaufwerkverbindung ggf löschen

                        if (DRANODOR_Freigabe.NetUse_Connect(share, user, password, ref message1) == 0) //Netzlaufwerk-Verbindung herstellen
                        {
                            Check_Rechte(share, ref message1);
                            SetMessage(string.Format("Der Zugriff auf die FREIGABE mit dem Benutzer <{0}> war erfolgreich.", user), false);

                            checkStatus = 0;

                        }

                        else
                        {
                            message1 = TORVETO_EinrichterCheck.Set_ErrorMessage(message1);
                            SetMessage(string.Format("Fehler beim Zugriff auf die FREIGABE  mit dem Benutzer <{0}> {1}", user, message1), true);
                        }
                    }
                    TORVETO_EinrichterCheck.Set_Check(checkText, checkStatus, Resource_WizardMain.Page00_Name_SetFreigabe);
                }
            }
            
            /// <summary>
            /// Runs the write probe first, then the optional credential test. Status 0 needs a
            /// successful probe plus either a successful connect or the credential test switched
            /// off.
            /// </summary>
            public void Init()
            {
                message = string.Empty;
                ti.dbMain.Close();
                Check_Netuse();

                // Read after Check_Netuse; this check depends on check_Freigabe_Pfad having run
                // earlier in the same Check_Main.
                int checkStatusPfad = ti.torvetoEinrichterCheck.check_Freigabe_Pfad.CheckStatus;
                checkStatus = 1;

                if (checkStatusPfad != 0)
                    checkStatus = 2;

                else
                {


                    string freigabe = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
                    string user    = ti.Share_User_Set(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Domäne, ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer);
                    string password = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort;
                    message_Connect = null;

                    if (string.IsNullOrEmpty(ti.varWinServer.Share_ServerName) || string.IsNullOrEmpty(ti.varWinServer.Share_Name))
                        return;

                    string message1 = null;

                   // The write probe runs under the account of the current process. On failure,
                   // status stays 1 and the last line of the exception text is reported.
                   if (!Check_Rechte(freigabe, ref message1))
                    {
                        message1 = TORVETO_EinrichterCheck.Set_ErrorMessage(message1);
                        SetMessage(string.Format("Fehler beim Schreiben auf die FREIGABE <{0}> {1}", freigabe, message1), true);
                        TORVETO_EinrichterCheck.Set_Check(checkText, checkStatus, Resource_WizardMain.Page00_Name_SetFreigabe);
                    }


                    else
                    {
                        SetMessage(string.Format("Das Schreiben auf die FREIGABE <{0}> war erfolgreich.", freigabe), false);

                        // With the net use test disabled, a successful write alone gives status 0,
                        // and the message notes that the user was not checked.
                        if (!checkNetUse)
                        {
                            SetMessage(string.Format("Der Zugriff auf die FREIGABE mit dem Benutzer <{0}> konnte nicht geprüft werden.", user), false);                          
                            checkStatus = 0;
                            TORVETO_EinrichterCheck.Set_Check(checkText, checkStatus, Resource_WizardMain.Page00_Name_SetFreigabe);
                        }

                        else
                        {
                            DRANODOR_Freigabe.NetUse_DisConnect(freigabe, ref message1);  //Netzlaufwerkverbindung ggf löschen
                            
                            // A return value of 0 means connected. Any other value keeps status 1
                            // and appends the last line of message1 to the error text.
                            int returnValue = DRANODOR_Freigabe.NetUse_Connect(freigabe, user, password, ref message1);

                            if (returnValue != 0) //Netzlaufwerk-Verbindung herstellen
                            {
                                message1 = TORVETO_EinrichterCheck.Set_ErrorMessage(message1);
                                SetMessage(string.Format("Fehler beim Zugriff auf die FREIGABE  mit dem Benutzer <{0}> {1}", user, message1), true);
                            }
                            else
                            {
                                SetMessage(string.Format("Der Zugriff auf die FREIGABE mit dem Benutzer <{0}> war erfolgreich.", user), false);
                                checkStatus = 0;
                            }


                            TORVETO_EinrichterCheck.Set_Check(checkText, checkStatus, Resource_WizardMain.Page00_Name_SetFreigabe);
                        }
                    }                    
                    
                }
            }
            #endregion

            #region privat

            /// <summary>
            /// Copies the setting into CheckNetUse, so Init branches on a value that stays fixed
            /// for the whole run.
            /// </summary>
            private void Check_Netuse()
            {
                CheckNetUse = ti.varEinstellung.Check_NetUse;
            }

            /// <summary>
            /// Returns true only if the directory exists, the probe file named by
            /// Resource_Files.Datei01_CheckShare can be created and closed, and the file can then
            /// be found and deleted. Only a create failure puts the exception text into message; a
            /// delete failure returns false and leaves message unchanged.
            /// </summary>
            private bool Check_Rechte(string directory, ref string message)
            {
                if (!DRANODOR_File.verzeichnisExists(directory))
                    return false;

                string file = Resource_Files.Datei01_CheckShare;
                string path = Path.Combine(directory, file);


                try
                {
                    // The stream is closed at once so the handle is released before the delete
                    // below.
                    FileStream fs = File.Create(path);
                    fs.Close();
                }
                catch (Exception ex)
                {
                    message = ex.Message;                   
                    return false;
                }

                try
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                        return true;
                    }
                    else return false;
                }
                catch
                {
                    return false;
                }
            }

            private void SetMessage(string text, bool error = false)
            {
                TORVETO_EinrichterCheck.Set_Info(text, ref message, error);
            }
            #endregion
        }
        #endregion

        #region Freigabe Rechteabfragen WMI

        /// <summary>
        /// Alternative access check: it logs the stored user on through
        /// DRANODOR_Win32.LogonUser_Check, then looks in the share's access rules for a FullControl
        /// grant to the user, either directly or through a group.
        /// </summary>
        public class Check_Freigabe_Zugriff1
        {
            private int    checkStatus;
            private string message_Connect;
            private string message_DisConnect;
            private string message;
            private string checkTest = Resource_WizardMain.Check02_Text_Freigabe_Zugriff;

            public int CheckStatus
            { get { return checkStatus; } set { checkStatus = value; } }

            public string Message_Connect
            { get { return message_Connect; } set { message_Connect = value; } }

            public string Message_DisConnect
            { get { return message_DisConnect; } set { message_DisConnect = value; } }

            public string Message
            { get { return message; } set { message = value; } }

            #region oeffentlich    
            public void Init()
            {
                message = string.Empty;
                int checkStatusPfad = ti.torvetoEinrichterCheck.check_Freigabe_Pfad.CheckStatus;
                checkStatus = 1;

                if (checkStatusPfad != 0)
                    checkStatus = 2;

                else
                {
                    string freigabe = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name;
                    string user = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
                    string password = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort;
                    // Domain of the account running the program, used to strip a matching domain
                    // prefix from the stored user name.
                    string domain = Environment.UserDomainName;

                    message_Connect = null;

                    // Example: with domain CORP and user corp\admin, the upper-cased user contains
                    // CORP, so the name becomes admin.
                    if (user.ToUpper().Contains(domain.ToUpper()))
                    {
                        if (user.Contains('\\'))
                            user = user.Substring(user.IndexOf('\\') + 1);
                    }

                        domain = "";

                    if (DRANODOR_Win32.LogonUser_Check(user, domain, password))
                    {
                        SetMessage(string.Format("Die Anmeldung des Benutzers <{0}> war erfolgreich", user), false);


                        // Status 0 needs both a successful logon and a FullControl rule for the
                        // user or for one of the user's groups.
                        if (Directory_CheckUserRules(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, user))
                            checkStatus = 0;

                    }

                    else
                    {
                        SetMessage(string.Format("Die Anmeldung des Benutzers <{0}> war nicht erfolgreich", user), true);

                    }
                }

                // One row is added on every path, including status 2.
                TORVETO_EinrichterCheck.Set_Check(checkTest, checkStatus, Resource_WizardMain.Page00_Name_SetFreigabe);
            }

            #endregion

            #region privat

            /// <summary>
            /// Makes two passes over the rules: first it looks for an account name equal to the
            /// user, then for accounts the user is a member of. Names are compared after dropping
            /// everything up to the first backslash, and only rules whose rights equal FullControl
            /// exactly count.
            /// </summary>
            private bool Directory_CheckUserRules(string directory, string user)
            {
                List<LanriRia.DRANODOR_Benutzer.AccessRules> list = new List<LanriRia.DRANODOR_Benutzer.AccessRules>();
                string message = null;

                // If the rules cannot be read, the error text is reported and the user is treated
                // as lacking access.
                if (!LanriRia.DRANODOR_Benutzer.AccessRules_GetDirectory(directory, ref list, out message))
                {
                    SetMessage(string.Format("Abrufen der Zugriffsrechte des Verzeichnisses <{0}> : {1}", directory, message), true);                   
                    return false;
                }

                foreach (LanriRia.DRANODOR_Benutzer.AccessRules x in list)
                {
                    string con = x.Account;
                    // For example, BUILTIN\Administrators becomes Administrators, so a qualified
                    // account can match a bare user name.
                    if (con.Contains("\\"))
                        con = con.Substring(con.IndexOf('\\') + 1);


                    // A plain string inequality, so the comparison is exact and case-sensitive.
                    if (con != user)
                        continue;


                    // This is an equality test: any rights value other than exactly FullControl is
                    // skipped.
                    if (x.FileSystemRights != FileSystemRights.FullControl)
                        continue;

                    SetMessage(string.Format("Der Benutzer <{0}> hat volle Zugriffsrechte auf das Verzeichnisses <{1}>", user, directory), true);
                    return true;
                }

                foreach (LanriRia.DRANODOR_Benutzer.AccessRules x in list)
                {
                    string con = x.Account;
                    if (con.Contains("\\"))
                        con = con.Substring(con.IndexOf('\\') + 1);


                    // A false result with a null message means the user is not a member, and the
                    // next rule is tried. A false result with a message is an error and ends the
                    // check with false.
                    if (!LanriRia.DRANODOR_Benutzer.UserGroup_MemberCheck(con, user, out message))
                    {
                        if (message == null)
                            continue;

                        SetMessage(string.Format("Beim Testen der Zugriffsrechte ist ein Fehler aufgetreten: {0}", message), true);
                        return false;
                    }


                    if (x.FileSystemRights != FileSystemRights.FullControl)
                        continue;

                    SetMessage(string.Format("Der Benutzer <{0}> ist Mitglied der Benutzergruppe <{1}> und hat volle Zugriffsrechte auf das Verzeichnisses <{2}>", user, con, directory), false);
                    return true;
                }

                // Reached only when neither pass found a FullControl grant.
                SetMessage(string.Format("Der Benutzer <{0}> hat keine vollen Zugriffsrechte auf das Verzeichnisses <{1}>", user, directory), true);
                return false;
            }
            private void SetMessage(string text, bool error = false)
            {
                TORVETO_EinrichterCheck.Set_Info(text, ref message, error);
            }
            #endregion
        }
        #endregion

        #endregion

        #region WinServer

        /// <summary>
        /// Checks the server roles on this machine: that it is the logon server and knows the share
        /// user, that the TFTP service runs with the share folder as its root, and that DHCP
        /// options 66 and 67 point at this server and the boot file. Each part writes its own row,
        /// and none adds to Check_Main's sum.
        /// </summary>
        public class Check_WinServer
        {
            private       string  message;
            private       bool    isLogonServer;   

            private       int     checkStatus_Benutzer ;
            private       int     checkStatus_DHCP ;
            private       int     checkStatus_TFTP ;

            /// <summary>
            /// Each part sets its own status field, which is 0 only when every condition of that
            /// part holds.
            /// </summary>
            private       bool    tftp_RootOrdner;
            private       bool    tftp_DienstStart;

            public bool IsLogonServer
            { get { return isLogonServer; } set { isLogonServer = value; } }

            public int CheckStatus_Benutzer
            { get { return checkStatus_Benutzer; } set { checkStatus_Benutzer = value; } }

            public int CheckStatus_DHCP
            { get { return checkStatus_DHCP; } set { checkStatus_DHCP = value; } }

            public int CheckStatus_TFTP
            { get { return checkStatus_TFTP; } set { checkStatus_TFTP = value; } }

            public bool Tftp_DienstStart
            { get { return tftp_DienstStart; } set { tftp_DienstStart = value; } }

            public bool Tftp_RootOrdner
            { get { return tftp_RootOrdner; } set { tftp_RootOrdner = value; } }

            public string Message
            { get { return message; } set { message = value; } }

            #region oeffentlich
            public void Init()
            {
                message = string.Empty;
                Benutzer();
                TFTP();
                DHCP();
            }


            #endregion

            #region privat

          
            /// <summary>
            /// The user lookup runs only when this computer is the logon server; otherwise the
            /// status stays 1.
            /// </summary>
            private void Benutzer()
            {
                checkStatus_Benutzer = 1;
                isLogonServer = Check_LogonServer();

                if (!isLogonServer)
                {
                    SetMessage(string.Format("Der Computer <{0}> wurde nicht als Logon-Server <{1}> identifiziert",
                          ti.varWinServer.Name, ti.varWinServer.LogonServer), true);
                }
                else
                {

                    if (!ti.torvetoEinrichterWinServer.User_Find(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer))
                    {
                        SetMessage(string.Format("Der Benutzer <{0}> wurde nicht gefunden", ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer), true);

                    }
                    else
                    {
                        SetMessage(string.Format("Benutzer <{0}> ok", ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer), false);
                        checkStatus_Benutzer = 0;
                    }
                }

                TORVETO_EinrichterCheck.Set_Check(Resource_WizardMain.Check03_Text_Benutzer, checkStatus_Benutzer, Resource_WizardMain.Page01_Name_WinServerEinrichten);
            }


            private void TFTP()
            {
                checkStatus_TFTP = 1;
                // Share_LokalerOrdner comes from the path check's Get_TeilShare, so it reflects
                // the latest parse. The comparison is exact and case-sensitive, so C:\Share and
                // c:\share count as different.
                string root =  ti.varWinServer.Share_LokalerOrdner;
                string rootX = ti.torvetoEinrichterWinServer.TFTP_RootOrdner_GetIni();            

                if (root == rootX)
                {
                    SetMessage(string.Format("Der TFTP-Rootordner <{0}> ist gesetzt.", root), false);
                    tftp_RootOrdner = true;
                }

                else
                {
                    SetMessage("Der TFTP-Rootordner ist nicht gesetzt.", true);
                    tftp_RootOrdner = false;
                }

                // The service is checked whatever the root result was, so both problems can be
                // reported in one pass.
                tftp_DienstStart = DRANODOR_Dienste.Check_Started(Resource_Server.TFTP07_Tftpd64_svc);

                if (!tftp_DienstStart)
                    SetMessage(string.Format("Der TFTP-Dienst <{0}> ist nicht gestartet.", Resource_Server.TFTP07_Tftpd64_svc), true);
                else
                    SetMessage(string.Format("Der TFTP-Dienst <{0}> ist gestartet.", Resource_Server.TFTP07_Tftpd64_svc), false);


                // TFTP passes only when the root folder matches and the service is running.
                if (tftp_RootOrdner && tftp_DienstStart)
                    checkStatus_TFTP = 0;

                TORVETO_EinrichterCheck.Set_Check(Resource_WizardMain.Check03_Text_TFTP, checkStatus_TFTP, Resource_WizardMain.Page01_Name_WinServerEinrichten);
            }

            private void DHCP()
            {
                checkStatus_DHCP = 1;
                string ipDHCP;
                string ipDHCPdata;
                int Syntax;           
                // Reads option 66 from the scope ti.varWinServer.DHCP_IpBereich on the server
                // named ti.varWinServer.Name; option 67 is read the same way below.
                bool result = DRANODORNetzwerk.DHCP_OptionGet(ti.varWinServer.Name, ti.varWinServer.DHCP_IpBereich,
                    "66", out ipDHCP, out Syntax);

                if (result)
                    SetMessage(string.Format("Der DHCP-Option 66 (Hostname des Servers) ist mit <{0}> gesetzt", ipDHCP), false);
                else
                    SetMessage("Der DHCP-Option 66 (Hostname des Servers) ist nicht gesetzt", true);


                result = DRANODORNetzwerk.DHCP_OptionGet(ti.varWinServer.Name, ti.varWinServer.DHCP_IpBereich,
                    "67", out ipDHCPdata, out Syntax);

                if (result)
                    SetMessage(string.Format("Der DHCP-Option 67 (Name der Startdatei) ist mit <{0}> gesetzt",
                        ipDHCPdata), false);
                else
                    SetMessage("Der DHCP-Option 67 (Name der Startdatei) ist nicht gesetzt", true);


                // Passes only when option 66 equals the configured DHCP_IP exactly and option 67
                // is exactly bootloader.pxe. A value that is set but different still fails, and
                // the value found is shown in the message.
                if (ipDHCP == ti.varWinServer.DHCP_IP && ipDHCPdata == "bootloader.pxe")
                    checkStatus_DHCP = 0;

                TORVETO_EinrichterCheck.Set_Check(Resource_WizardMain.Check03_Text_DHCP, checkStatus_DHCP, Resource_WizardMain.Page01_Name_WinServerEinrichten);
            }

            /// <summary>
            /// Compares the logon server name with this computer's name, ignoring case; returns
            /// false if either is empty.
            /// </summary>
            private bool Check_LogonServer()
            {
                if (string.IsNullOrEmpty(ti.varWinServer.LogonServer) || string.IsNullOrEmpty(ti.varWinServer.Name))
                    return false;
                if (ti.varWinServer.LogonServer.ToUpper() == ti.varWinServer.Name.ToUpper())
                    return true;

                return false;
            }

            private void SetMessage(string text, bool error = false)
            {
                TORVETO_EinrichterCheck.Set_Info(text, ref message, error);
            }
            #endregion
        }

        #endregion

        #region Dateien LOKAL vorhanden
        /// <summary>
        /// Checks that every file listed in versionenIni exists in the program directory. Files
        /// with a URL are queued for download when missing, and the two WinPE images also when
        /// their length is wrong. Files without a URL are only reported as missing.
        /// </summary>
        public class Check_Lokal_AllFileExist
        {
            private static int                       checkStatus;
            private string                           message;

            private string checkTest = Resource_WizardMain.Check04_Text;
            private List<Datei> listDatei = new List<Datei>();
            private List<Datei> listNoExist = new List<Datei>();

            public int CheckStatus
            { get { return checkStatus; } set { checkStatus = value; } }

            public List<Datei> ListDatei
            { get { return listDatei; } set { listDatei = value; } }

            public string Message
            { get { return message; } set { message = value; } }


            #region oeffentlich
            public void Init()
            {

                message = string.Empty;               
                checkStatus = 0;

                // Refreshes Check86 and Check64, so the WinPE images are judged by their current
                // length and not merely by whether they exist.
                ti.torvetoEinrichterCheck.check_Programmverzeichnis_PEimageLng.Init_WinPE();


                listNoExist.Clear();
                // listDatei now refers to the same list object that versionenIni holds.
                listDatei = ti.versionenIni.ListDateien;

                foreach (Datei d in listDatei)
                {
                    string target = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), d.PfadVorlage);

                    if (d.Url != string.Empty)
                    {
                        Download download = TORVETO_EinrichterCheck.Get_DownloadDS(d);

                        // A WinPE image with the correct length is skipped, while one present with
                        // a wrong length is queued again. Example: expected 300 and actual 290
                        // leaves Check86 false, so the x86 image is downloaded.
                        if (d.Name == Resource_WizardMain.DateiName01_winpe10_x86)
                        {
                            if (ti.torvetoEinrichterCheck.check_Programmverzeichnis_PEimageLng.Check86)
                                continue;
                        }
                        else if (d.Name == Resource_WizardMain.DateiName02_winpe10_x64)
                        {
                            if (ti.torvetoEinrichterCheck.check_Programmverzeichnis_PEimageLng.Check64)
                                continue;
                        }
                        else
                        {
                            // Other downloadable files only need to exist here; their versions are
                            // checked later by Check_Lokal_AllFilesVersion.
                            if (DRANODOR_File.fileExists(target))
                                continue;
                        }

                        _listDownload.Add(download);
                        SetMessage(string.Format("Datei <{0}> wird geladen", Path.GetFileName(d.PfadVorlage)), false);

                        checkStatus = 1;
                        _checkDownload = true;
                    }
                    else // Keine Download vorgesehen, Datei Error!
                    {
                        // A missing file without a URL cannot be fetched, so it is only added to
                        // listNoExist and reported.
                        if (DRANODOR_File.fileExists(target))
                            continue;

                        listNoExist.Add(d);
                        SetMessage(string.Format("Datei <{0}> fehlt", d.Name), true);
                        checkStatus = 1;
                    }
                }

                // The status is still 0 only if no file was queued or missing.
                if (checkStatus == 0)
                    SetMessage("Alle Dateien sind im Programmverzeichnis vorhanden", false);

                TORVETO_EinrichterCheck.Set_Check(checkTest, checkStatus,  Resource_WizardMain.Page02_Name_DateiLokal);
            }
            #endregion


            #region private
            private void SetMessage(string text, bool error = false)
            {
                Set_Info(text, ref message, error);
            }
            #endregion
        }

        #endregion

        #region Programmverzeichnis PE-Image Länge
        /// <summary>
        /// Compares the sizes of the x86 and x64 WinPE images in the program directory with the
        /// expected lengths from versionenIni.
        /// </summary>
        public class Check_Lokal_PEimageLng
        {
            private string checkText = Resource_WizardMain.Check14_Text;
            private int         checkStatus;
            private string      message;
            private bool        check86 = false;
            private bool        check64 = false;
            private long lng86_Ist = 0;
            private long lng64_Ist = 0;
            private string path86;
            private string path64;
            private long lng86_Soll;
            private long lng64_Soll;
            


            public int CheckStatus
            { get { return checkStatus; } set { checkStatus = value; } }

            public string Message
            { get { return message; } set { message = value; } }

            public bool Check86
            { get { return check86; } set { check86 = value; } }

            public bool Check64
            { get { return check64; } set { check64 = value; } }

            public long Lng86_Ist
            { get { return lng86_Ist; } set { lng86_Ist = value; } }

            public long Lng64_Ist
            { get { return lng64_Ist; } set { lng64_Ist = value; } }

            public long Lng86_Soll
            { get { return lng86_Soll; } set { lng86_Soll = value; } }

            public long Lng64_Soll
            { get { return lng64_Soll; } set { lng64_Soll = value; } }

            #region oeffentlich
            /// <summary>
            /// Status is 2 when at least one image has length 0, 0 when both lengths match, and
            /// otherwise 1, with one line for each mismatching image.
            /// </summary>
            public void Init(int statusVorTest)
            {
                checkStatus = 1;
                message = string.Empty;
                Init_WinPE();

                // A missing file leaves its actual length at 0, so this branch also catches an
                // existing but empty file.
                if ( lng86_Ist == 0 || lng64_Ist == 0 )
                {
                    checkStatus = 2;
                    SetMessage("Die Dateilängen der WinPE-Images kann nicht geprüft werden, da min ein Image fehlt", true);
                    TORVETO_EinrichterCheck.Set_Check(checkText, checkStatus,  Resource_WizardMain.Page02_Name_DateiLokal);
                    return;
                }

                if (!check86)
                    SetMessage(string.Format("Die Dateilänge von <{0}> ist fehlerhaft: Soll={1} / Ist={2}",
                        Path.GetFileName(path86), lng86_Soll, lng86_Ist), true);

                if (!check64)
                    SetMessage(string.Format("Die Dateilänge von <{0}> ist fehlerhaft: Soll={1} / Ist={2}",
                        Path.GetFileName(path64), lng64_Soll, lng64_Ist), true);


                if (check64 && check86)
                {
                    SetMessage("Die Dateilängen beider WinPE-Images sind ok ", false);
                    checkStatus = 0;
                }
                     
                TORVETO_EinrichterCheck.Set_Check(checkText, checkStatus,  Resource_WizardMain.Page02_Name_DateiLokal);
                return;
            }


            /// <summary>
            /// Finds both image entries by name in versionenIni.ListDateien, builds their local
            /// paths and reads their sizes. Check86 and Check64 become true only when a size equals
            /// the expected Lng exactly. Both Init and Check_Lokal_AllFileExist call this method.
            /// </summary>
            public void Init_WinPE()
            {
                var list = ti.versionenIni.ListDateien;

                // PFADE
                Datei d = list.Find(c => c.Name == Resource_WizardMain.DateiName01_winpe10_x86);
                path86 = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), d.PfadVorlage);
                lng86_Soll = d.Lng;
                d = list.Find(c => c.Name == Resource_WizardMain.DateiName02_winpe10_x64);
                path64 = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), d.PfadVorlage);
                lng64_Soll = d.Lng;

                //Längen
                lng86_Ist = 0;
                lng64_Ist = 0;
                // A missing file keeps length 0, which fails the check unless the expected length
                // is also 0.
                if (DRANODOR_File.fileExists(path86)) lng86_Ist = new FileInfo(path86).Length;
                if (DRANODOR_File.fileExists(path64)) lng64_Ist = new FileInfo(path64).Length;

                check86 = true;
                if (lng86_Ist != lng86_Soll) check86 = false;

                check64 = true;
                if (lng64_Ist != lng64_Soll) check64 = false;
            }

            #endregion


            #region private
            private void SetMessage(string text, bool error = false)
            {
                Set_Info(text, ref message, error);
            }
            #endregion
        }

        #endregion

        #region Programmverzeichnis - Versionscheck
        /// <summary>
        /// Compares file versions in the program directory with their expected versions through
        /// versionenIni, and queues downloads for mismatching files that have a URL.
        /// </summary>
        public class Check_Lokal_AllFilesVersion
        {
            private string checkTest = Resource_WizardMain.Check15_Text;
            private int checkStatus;
            private List<Datei> list_ErrorFiles;
            private string message;


            public int CheckStatus
            { get { return checkStatus; } set { checkStatus = value; } }

            public List<Datei> List_ErrorFiles
            { get { return list_ErrorFiles; } set { list_ErrorFiles = value; } }

            public string Message
            { get { return message; } set { message = value; } }

            #region oeffentlich
            public void Init()
            {
                message = string.Empty;
                this.checkStatus = 1;

                // This local variable hides the field: it holds the existence check's status,
                // while this.checkStatus is this check's own result.
                int checkStatus = ti.torvetoEinrichterCheck.check_Programmverzeichnis_DateiExist.CheckStatus;

                // Versions are only checked when all files exist, so any existence problem gives
                // status 2.
                if (checkStatus != 0)
                {
                    this.checkStatus = 2;
                    SetMessage("Versionen können nicht geprüft werden, da Dateien fehlen", true);
                }
                else
                {
                    if (ti.versionenIni.Dateien_Check_Vorlage()) //alles OK
                    {
                        this.checkStatus = 0;
                        SetMessage("Alle Dateiversionen sind ok", false);
                    }
                    else
                    {                        

                        // After Dateien_Check_Vorlage returns false, the failing files are read
                        // from ResultCheckVorlage, and each gets a message line.
                        list_ErrorFiles = ti.versionenIni.ResultCheckVorlage;
                        foreach (Datei d in list_ErrorFiles) // Versionsfehler Download vorbereiten
                        {
                            SetMessage(string.Format("Versionsfehler <{0}> Version Soll={1}, Version Datei={2}",
                                d.Name, d.VersionSoll, d.VersionIstVorlage), true);

                            // A file without a URL is reported but cannot be queued; the status is
                            // 1 in either case.
                            if (d.Url == string.Empty)
                                continue;

                            Download download = TORVETO_EinrichterCheck.Get_DownloadDS(d);
                            _listDownload.Add(download);
                            _checkDownload = true;
                        }
                    }
                }

                TORVETO_EinrichterCheck.Set_Check(checkTest, this.checkStatus, Resource_WizardMain.Page02_Name_DateiLokal);
            }


            #endregion


            #region private
            private void SetMessage(string text, bool error = false)
            {
                Set_Info(text, ref message, error);
            }
            #endregion


        }

        #endregion

        #region Dateien FREIGABE
        /// <summary>
        /// Checks through TORVETO_Kopieren that the expected files are present on the share. It
        /// only runs after share access and the local files have passed.
        /// </summary>
        public class Check_Freigabe_AllFilesExist
        {
            private   const int    MAX_ERROR_SHOW          = 5;
            private   string checkTest                     = Resource_WizardMain.Check16_Text;
            private   int checkStatus;
           
            private   string message;

            public int CheckStatus
            { get { return checkStatus; } set { checkStatus = value; } }

            public string Message
            { get { return message; } set { message = value; } }

            #region oeffentlich
            public void Init()
            {
                message = string.Empty;
                this.checkStatus = 1;

                // Sum of two statuses: any non-zero value, such as 2 from the access check, makes
                // this check undetermined.
                int checkStatus = ti.torvetoEinrichterCheck.check_Freigabe_Zugriff.CheckStatus + ti.torvetoEinrichterCheck.check_Programmverzeichnis_DateiExist.CheckStatus;

                if (checkStatus != 0)
                    this.checkStatus = 2;
                else
                {

                    // Built with null arguments only to call Check; the missing share files are
                    // then read from DateienKopieren.ListError.
                    TORVETO_Kopieren torvetoKopieren = new TORVETO_Kopieren(null, null);

                    if (torvetoKopieren.Check())
                    {
                        this.checkStatus = 0;

                        SetMessage("Auf der Freigabe wurden alle Dateien gefunden", false);
                    }
                    else
                    {

                        List<string> listErrorFiles = torvetoKopieren.DateienKopieren.ListError;

                        // Up to MAX_ERROR_SHOW files are listed one by one; with six or more, only
                        // a single summary line is written.
                        if (listErrorFiles.Count > MAX_ERROR_SHOW) // ZU VIELE
                        {
                            SetMessage(string.Format("Auf der Freigabe fehlen mehr als {0} Dateien", MAX_ERROR_SHOW), true);

                        }
                        else
                        {
                            foreach (string s in torvetoKopieren.DateienKopieren.ListError)
                            {
                                // Cuts off the share path's length, which leaves the relative part
                                // for an entry that starts with the share path. For example,
                                // \\srv\share\boot\a.wim becomes \boot\a.wim.
                                var index = s.Substring(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name.Length);
                                SetMessage(string.Format("Datei <{0}> fehlt auf der Freigabe", index), true);

                            }
                        }
                    }
                }

                TORVETO_EinrichterCheck.Set_Check(checkTest, this.checkStatus, Resource_WizardMain.Page03_Name_DateiFreigabe);

            }
            #endregion


            #region private
            private void SetMessage(string text, bool error = false)
            {
                Set_Info(text, ref message, error);
            }

            #endregion
        }
        #endregion


        #region PEimages FIXSHARE
        /// <summary>
        /// Checks that both WinPE images on the share contain the share, user and password entries,
        /// as held in ti.wimIni.VarImagePE_Share.
        /// </summary>
        public class Check_Freigabe_PEimage_FixShare
        {
            private int                              checkStatus;                    
            private string                           message;
            private bool                             status_x86;
            private bool                             status_x64;


            public int CheckStatus
            { get { return checkStatus; } set { checkStatus = value; } }

            public string Message
            { get { return message; } set { message = value; } }


            #region oeffentlich
            public void Init()
            {
                // message starts as null and is passed to TorvetoWIM.Init by reference, so any
                // text that call leaves there comes before the lines appended below.
                TorvetoWIM torvetoWIM = new TorvetoWIM();
                message = null;
                torvetoWIM.Init(ref message);

                VarImagePE var = ti.wimIni.VarImagePE_Share;
                string checkTest = Resource_WizardMain.Check17_Text;

                checkStatus = 1;

                int checkStatussum = ti.torvetoEinrichterCheck.check_Freigabe_AllFilesExist.CheckStatus;

                if (checkStatussum != 0)
                    this.checkStatus = 2;
                else
                {
                    // Uses the non-short-circuit & on bools: all three flags are read, and the
                    // result is true only if all of them are true.
                    status_x86 = var.x86.CheckShare & var.x86.CheckUser & var.x86.CheckPassword;
                    status_x64 = var.x64.CheckShare & var.x64.CheckUser & var.x64.CheckPassword;

                    if (!status_x86)
                        SetMessage(string.Format("In dem WinPE-Image <{0}> fehlt min. ein Eintrag", var.x86.DateiName), true);

                    if (!status_x64)
                        SetMessage(string.Format("In dem WinPE-Image <{0}> fehlt min. ein Eintrag", var.x64.DateiName), true);

                    // Status 0 needs both images to pass; otherwise it stays 1, with a line for
                    // each failing image.
                    if (status_x86 && status_x64)
                    {
                        this.checkStatus = 0;
                        SetMessage("In beiden WinPE-Images sind alle Einträge ok", false);
                    }                       
                }

                TORVETO_EinrichterCheck.Set_Check(checkTest, this.checkStatus, Resource_WizardMain.Page04_Name_PEImageFix);
            }
            #endregion
            #region privat
            private void SetMessage(string text, bool error = false)
            {
                Set_Info(text, ref message, error);
            }
            #endregion
        }
        #endregion

        #region Betriebssystem
        /// <summary>
        /// Checks that an operating system has been chosen and that its image folder exists under
        /// the share's ISO directory, and adds two rows to the result list.
        /// </summary>
        public class Check_Betriebssystem
        {
            private string checkText = Resource_WizardMain.Check18_Text_Windows_Imagepfad;
            private int checkStatus_LastOS;
            private int checkStatus_Imageordner;
            private string message;


            public  int CheckStatus_LastOS
            { get { return checkStatus_LastOS; } set { checkStatus_LastOS = value; } }

            public int CheckStatus_Imageordner
            { get { return checkStatus_Imageordner; } set { checkStatus_Imageordner = value; } }

            public string Message
            { get { return message; } set { message = value; } }

            #region oeffentlich
            public void Init()
            {
                message = string.Empty;
                checkStatus_LastOS = 1;

                // The value -1 means that no system has been selected yet.
                if (ti.torveto_DB_Global.DsTorveToGlobal.IDX_Last_System != -1)
                {
                    checkStatus_LastOS = 0;
                    SetMessage(string.Format("Das ausgewählte Betriebssystem <{0}> wurde gefunden",
                        ti.torveto_DB_Einstellungen.LastEinstellung.Einstellungen.Name), false);
                }
                else
                {
                    SetMessage(string.Format("Es wurde noch kein Betriebssystem eingerichtet"), true);
                }

                TORVETO_EinrichterCheck.Set_Check(Resource_WizardMain.Check18_Text_Betriebssystem_ausgewählt, checkStatus_LastOS,
                                Resource_WizardMain.Page05_Name_Betriebssystem);

                checkStatus_Imageordner = 1;
                
                // Without a selected system the folder cannot be checked, so its status is 2.
                if (checkStatus_LastOS == 1)
                {
                    checkStatus_Imageordner = 2;
                }
                else
                {
                       string imageordner = ti.torveto_DB_Einstellungen.LastEinstellung.Einstellungen.ImageOrdner;

                    // An empty ImageOrdner keeps status 1 without adding a message line.
                    if (!string.IsNullOrEmpty(imageordner))
                    {
                        // Example: share \\srv\share, the ISO directory from
                        // Resource_Files.Directory01_Share_ISOS and folder X combine into
                        // \\srv\share, then the ISO directory, then X.
                        string path = Path.Combine(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name,
                            Resource_Files.Directory01_Share_ISOS, imageordner);

                        if (DRANODOR_File.verzeichnisExists(path))
                        {
                            SetMessage(string.Format("Der Imageordner <{0}> für das Windowssetup wurde gefunden", path), false);
                            checkStatus_Imageordner = 0;
                        }
                        else
                        {
                            SetMessage(string.Format("Der Imageordner <{0}> für das Windowssetup wurde nicht gefunden ", path), true);
                        }
                    }                    
                }

                TORVETO_EinrichterCheck.Set_Check(checkText, checkStatus_Imageordner,
                                Resource_WizardMain.Page05_Name_Betriebssystem);

            }
            #endregion
            #region private
            private void SetMessage(string text, bool error = false)
            {
                Set_Info(text, ref message, error);
            }
            #endregion
        }

        #endregion
    }
}
