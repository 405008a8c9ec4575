/*
 * Sets up this Windows machine as a network boot server in three independent sequences: a file
 * share with a local user and NTFS rights, a TFTP service with its ini root folder and firewall
 * rule, and DHCP options 066/067. Each *_Main method runs its steps in a fixed order and returns
 * false at the first failing step. Every step reports into the wizard form's rich text box through
 * writeRtb, so Init must hand over the form before any logging method runs. Names, paths and
 * credentials come from the shared ti globals (varWinServer, torveto_DB_Global), and Share_Main
 * also reads the local folder from a form textbox.
 */
using TORVETO.RESOURCE;
using System;
using System.DirectoryServices;
using System.IO;
using System.Windows.Forms;

namespace TORVETO
{
    public class TORVETO_EinrichterWinServer
    {
        /// <summary>
        /// Wizard form that receives all log output and supplies the share's local folder; null
        /// until Init is called, and writeRtb dereferences it without a check.
        /// </summary>
        public Form_TORVETO_WizardMain _form = null;

        public TORVETO_EinrichterWinServer() { }

        #region SHARE
        /// <summary>
        /// Returns the local path of an existing share, or null when "net share" exits non-zero or
        /// its output cannot be parsed.
        /// </summary>
        public string Share_GetPath(string shareName)
        {
            try
            {
                string args = string.Format("share {0}", shareName);
                if (LanriRia.DKS_Programm.Start("net", args, out string iStandardOutput, out string iStandardError, 0) == 0)
                {
                    // The path is expected on the second output line, after the first space.
                    // Example: "Pfad        C:\Boot\r" is cut from the first space to "
                    // C:\Boot\r", and Trim removes the padding and the '\r' left over from
                    // splitting on '\n', giving "C:\Boot".
                    string[] s = iStandardOutput.Split('\n');
                    string zw = s[1];
                    int sp = zw.IndexOf(' ');
                    // With fewer than two lines s[1] throws, and with no space IndexOf gives -1
                    // and Substring throws; both end in the catch and return null.
                    string ret = zw.Substring(sp).Trim();
                    return ret;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        public void Init(Form_TORVETO_WizardMain form)
        {
            _form = form;
        }

        /// <summary>
        /// Appends str to the log box and keeps it scrolled to the end; clear=true empties the box
        /// first, and an empty or null str then only clears.
        /// </summary>
        private void writeRtb(string str, bool clear = false)
        {
            if (clear)
                _form.RichTextBox_Info.Clear();

            if (string.IsNullOrEmpty(str))
                return;

            // Assigning Text replaces the box content as plain text, which drops earlier coloring,
            // so the loop below recolors every '!' line on each call.
            _form.RichTextBox_Info.Text += str;
            _form.RichTextBox_Info.SelectionStart = _form.RichTextBox_Info.Text.Length;
            _form.RichTextBox_Info.ScrollToCaret();

            foreach (string line in _form.RichTextBox_Info.Lines)
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }   // true, wenn leerer String oder null vorhanden

                // Lines starting with '!' are marked red; the position is that of the line's first
                // occurrence anywhere in the whole text.
                if (line.Substring(0, 1) == "!")
                {
                    int i = _form.RichTextBox_Info.Text.IndexOf(line);
                    _form.RichTextBox_Info.Select(i, line.Length);
                    _form.RichTextBox_Info.SelectionColor = System.Drawing.Color.Red;

                }
            }
        }

        /// <summary>
        /// suchen, ob Benutzer existiert
        /// true  : user exsisstiert
        /// false : user nicht vorhanden
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool User_Find(string user)
        {
            try
            {
                // Binds to the local machine through the WinNT provider; Find throws when no user
                // of that name exists, so any exception means "not found".
                var ad = new DirectoryEntry($"WinNT://{ti.varWinServer.Name},computer");
                var newUser = ad.Children.Find(user, "user");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the share user from the global DB name and password, sets its description,
        /// commits, and adds it to the local group "Benutzer". Returns true when the user was
        /// created or already existed.
        /// </summary>
        public bool User_Create()
        {
            string FreigabeUser = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
            string FreigabeKennwort = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort;

            try
            {
                var ad = new DirectoryEntry($"WinNT://{ti.varWinServer.Name},computer");
                var newUser = ad.Children.Add(FreigabeUser, "user");
                newUser.Invoke("SetPassword", new object[] { FreigabeKennwort });
                newUser.Invoke("Put", new object[] { "Description", "Freigabe User" });
                newUser.CommitChanges();

                // Benutzer in die Gruppe "Benutzer" aufnehmen
                DirectoryEntry grp = ad.Children.Find("Benutzer", "group");
                if (grp != null)
                { grp.Invoke("Add", new object[] { newUser.Path.ToString() }); }

                writeRtb($"Benutzer <{FreigabeUser}> anlegen -> OK\n");

                return true;
            }
            catch (System.Exception ex)
            {
                string m = ex.HResult.ToString();
                // HResult is compared in its decimal string form with a resource value; a match
                // counts as "user already exists" and is reported as OK.
                if (m == Resource_Server.Error_0x800708B0)  // bereits bekannt
                {
                    writeRtb($"Benutzer <{FreigabeUser}> existiert -> OK\n");
                    return true;
                }
                writeRtb($"Benutzer <{FreigabeUser}> anlegen -> ERROR\n");
                return false;
            }
        }

        /// <summary>
        /// Share Hauptaufruf
        /// </summary>
        /// <returns></returns>
        public bool Share_Main()
        {
            // The directory comes from the form textbox, not from ti.varWinServer, so the form
            // must already hold the wanted folder.
            string shareName = ti.varWinServer.Share_Name;
            string shareDirectory = _form.Textbox_winServer_LokalerOrdner.Text;
            string shareUser = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;

            writeRtb("\nFreigabe suchen\n");
            if (!Share_Search(shareName)) return false;

            writeRtb("\nFreigabe Verzeichnis erstellen\n");
            if (!Share_DirectoryCreate(shareDirectory)) return false;

            writeRtb("\nFreigabe Verzeichnis Rechte setzen\n");
            if (!Share_DirectorySetRechte(shareName, shareDirectory, shareUser)) return false;

            writeRtb("\nFreigabe anlegen\n");
            if (!Share_Create(shareName, shareDirectory, shareUser)) return false;

            return true;
        }

        /// <summary>
        /// Freigabe Suchen
        /// </summary>
        /// <param name="_freigabeName">Freigabe-Name</param>
        /// <returns></returns>
        private bool Share_Search(string _freigabeName)
        {
            // Inverted check: "net share <name>" exits with 0 when the share exists, which here is
            // an error, because the setup only creates new shares and never reconfigures one. A
            // non-zero exit is taken as "share is missing" and lets Share_Main continue.
            try
            {
                string args = string.Format("share {0}", _freigabeName);
                int iRC = LanriRia.DKS_Programm.Start("net", args, out string iStandardOutput, out string standardError, 0);
                if (iRC == 0)
                {
                    writeRtb($"Freigabe <{_freigabeName}> existiert -> ERROR\n");
                    return false;
                }
                else
                {
                    writeRtb($"Freigabe <{_freigabeName}> existiert nicht -> OK\n");
                    return true;
                }
            }
            catch
            {
                writeRtb($"Freigabe <{_freigabeName}> suchen -> ERROR\n");
                return false;
            }
        }

        /// <summary>
        /// An existing directory is accepted as is; only a missing one is created.
        /// </summary>
        private bool Share_DirectoryCreate(string shareDirectory)
        {
            if (LanriRia.DKS_File.verzeichnisExists(shareDirectory))
            {
                writeRtb($"Verzeichnis <{shareDirectory}> existiert -> OK\n");
                return true;
            }
            else if (!LanriRia.DKS_File.verzeichnisAnlegen(shareDirectory))
            {
                writeRtb($"Verzeichnis <{shareDirectory}> anlegen -> ERROR\n");
                return false;
            }
            else
            {
                writeRtb($"Verzeichnis <{shareDirectory}> anlegen -> OK\n");
                return true;
            }
        }

        /// <summary>
        /// Grants the share user full control (F) on the directory, inherited by subfolders (CI)
        /// and files (OI), through icacls; shareName appears only in the log.
        /// </summary>
        private bool Share_DirectorySetRechte(string shareName, string shareDirectory, string shareUser)
        {
            string iStandardOutput = null;
            // Both the path and the user:rights argument are quoted, so paths and user names with
            // spaces reach icacls as one argument each.
            string args = string.Format("\"{0}\" /grant \"{1}:(CI)(OI)(F)\"", shareDirectory, shareUser);
            int iRC = LanriRia.DKS_Programm.Start("icacls", args, out iStandardOutput, out string standardError, 0);
            if (iRC == 0)
            {
                writeRtb($"Freigabe <{shareName}> Rechte für {shareUser} -> OK\n");
                return true;
            }
            else
            {
                writeRtb($"Freigabe <{shareName}> Rechte für {shareUser} -> ERROR\n");
                return false;
            }
        }

        /// <summary>
        /// Runs the same icacls grant command as Share_DirectorySetRechte and reports the exit code
        /// the same way.
        /// </summary>
        private bool Share_DirectoryGetRechte(string shareName, string shareDirectory, string shareUser)
        {
            string iStandardOutput = null;
            string args = string.Format("\"{0}\" /grant \"{1}:(CI)(OI)(F)\"", shareDirectory, shareUser);
            int iRC = LanriRia.DKS_Programm.Start("icacls", args, out iStandardOutput, out string standardError, 0);
            if (iRC == 0)
            {
                writeRtb($"Freigabe <{shareName}> Rechte für {shareUser} -> OK\n");
                return true;
            }
            else
            {
                writeRtb($"Freigabe <{shareName}> Rechte für {shareUser} -> ERROR\n");
                return false;
            }
        }

        /// <summary>
        /// Creates the share with share-level FULL access for the share user and for the group
        /// "administratoren". This runs after the NTFS rights are set, and a non-zero exit code is
        /// written into the log.
        /// </summary>
        private bool Share_Create(string shareName, string shareDirectory, string shareUser)
        {
            try
            {
                string iStandardOutput = null;
                string args = string.Format("share {0}=\"{1}\" /GRANT:{2},FULL /GRANT:administratoren,FULL", shareName, shareDirectory, shareUser);
                int iRC = LanriRia.DKS_Programm.Start("net", args, out iStandardOutput, out string standardError, 0);
                if (iRC == 0)
                {
                    writeRtb($"Freigabe anlegen <{shareName}>-> OK\n");
                    writeRtb($"Freiagbeverzeichnis: {shareDirectory}\n");
                    writeRtb($"Berechtigung: {shareUser}\n");
                    return true;
                }
                writeRtb($"Freigabe <{shareName}> anlegen -> ERROR {iRC}\n");
                return false;
            }
            catch
            {
                writeRtb($"Freigabe <{shareName}> anlegen -> ERROR\n");
                return false;
            }
        }

        #endregion

        #region TFTP
        /// <summary>
        /// Installs the TFTP service when it is missing and stops it if it runs. It then updates
        /// the root folder in the ini and starts the service again, so the ini is changed only
        /// while the service is stopped. It finally adds the inbound firewall rule when the rule is
        /// missing.
        /// </summary>
        public bool TFTP_Main()
        {
            bool isStarted = false;

            string srvName = Resource_Server.TFTP07_Tftpd64_svc;

            // 0. Pfad zu TFTP-Server im Programmverzeichnis
            string roH = LanriRia.DKS_File.application_getVerzeichnisDKI();
            string exePath = Path.Combine(roH, Resource_Server.TFTP00_PathMain, Resource_Server.TFTP06_tftpd64_svc_exe);

            // 1.1 Dienst TFTP-Server installieren
            writeRtb("\nTFTP Server installieren\n");
            if (!LanriRia.DKS_Dienste.Check_Install(srvName))
            {
                if (!TFTP_Install(srvName, exePath))
                {
                    writeRtb($"TFTP initalisieren <{exePath}> anlegen -> ERROR\n");
                    return false;
                }
                writeRtb($"TFTP initalisieren <{exePath}> anlegen -> OK\n");
            }

            // 1.2 Dienst TFTP-Server stoppen (falls gestartet)
            if (isStarted = LanriRia.DKS_Dienste.Check_Started(srvName))
            {
                // TFTP_Stop reports failure either when the stop call returns non-zero or when the
                // service does not read as stopped afterward.
                if (!TFTP_Stop(srvName))
                {
                    writeRtb($"TFTP-Dienst stop <{Resource_Server.TFTP07_Tftpd64_svc}> -> ERROR\n");
                    return false;
                }
                writeRtb($"TFTP-Dienst stop <{Resource_Server.TFTP07_Tftpd64_svc}> -> OK\n");
            }

            // 1.3 Root-Ordner aus Setup-Form übernehmen
            if (!TFTP_RootOrdner()) return false;

            // 1.4 Dienst TFTP-Server starten, falls er nicht gestartet ist
            if (!LanriRia.DKS_Dienste.Check_Started(srvName))
            {
                // Reached when the service is not running, either because it was just installed or
                // because it was stopped above.
                if (!TFTP_Start(srvName))
                {
                    writeRtb($"TFTP-Dienst start <{Resource_Server.TFTP07_Tftpd64_svc}> -> ERROR\n");
                    return false;
                }
                writeRtb($"TFTP-Dienst start <{Resource_Server.TFTP07_Tftpd64_svc}> -> OK\n");
            }

            // 1.5 Firwall freigeben
            if (!TFTP_FirewallShow())
            {
                // TFTP_FirewallShow returns false on any non-zero netsh exit, which is taken as
                // "rule TFTP64 missing"; only then is a rule added, so repeated runs do not create
                // duplicate rules.
                if (!TFTP_FirewallAdd(exePath))
                {
                    writeRtb($"TFTP add Firewall <{exePath}> -> ERROR\n");
                    return false;
                }
                writeRtb($"TFTP add Firewall <{exePath}> -> OK\n");
            }
            return true;
        }

        /// <summary>
        /// Reads the base-directory key of the TFTP server's ini in the program directory; returns
        /// null when the ini file does not exist.
        /// </summary>
        public string TFTP_RootOrdner_GetIni()
        {
            string roH = LanriRia.DKS_File.application_getVerzeichnisDKI();      // Programmverzeichnis 
            string iniPath = Path.Combine(roH, Resource_Server.TFTP00_PathMain, Resource_Server.TFTP03_Tftpd32_ini);
            if (!LanriRia.DKS_File.fileExists(iniPath))
                return null;

            LanriRia.DKSIniFile iniFile = new LanriRia.DKSIniFile(iniPath);
            string ret = iniFile.IniReadValue(Resource_Server.TFTP03_Section_TFTPD32, Resource_Server.TFTP04_Key_BaseDirectory, null);
            return ret;
        }
        /// <summary>
        /// Stops with a logged message when the configured TFTP root folder does not exist;
        /// otherwise writes ti.varWinServer.Share_LokalerOrdner as the base directory into the ini.
        /// </summary>
        public bool TFTP_RootOrdner_SetIni()
        {
            // prüfen, ob Root-Ordner vorhanden
            if (!LanriRia.DKS_File.verzeichnisExists(ti.varWinServer.Share_Root))
            {
                writeRtb($"Der TFTP Root-Ordner <{ti.varWinServer.Share_Root}> exsistiert nicht! Die TFTPInstallation wird abgebrochen.\n");
                return false;
            }

            string roH = LanriRia.DKS_File.application_getVerzeichnisDKI();              // Programmverzeichnis 
            string iniPath = Path.Combine(roH, Resource_Server.TFTP00_PathMain, Resource_Server.TFTP03_Tftpd32_ini);
            LanriRia.DKSIniFile iniFile = new LanriRia.DKSIniFile(iniPath);

            iniFile.IniWriteValue(Resource_Server.TFTP03_Section_TFTPD32, Resource_Server.TFTP04_Key_BaseDirectory, ti.varWinServer.Share_LokalerOrdner);

            return true;
        }

        /// <summary>
        /// Install is refused unless Check_NoInstall confirms the service is absent. After Create,
        /// which registers it with start type "auto", the install is checked again, so a zero
        /// return code alone is not trusted.
        /// </summary>
        private bool TFTP_Install(string name, string path)
        {
            if (!LanriRia.DKS_Dienste.Check_NoInstall(name))
                return false;

            int iRC = LanriRia.DKS_Dienste.Create(name, path, Resource_Server.TFTP08_Dsiplayname, "auto");
            if (iRC != 0) return false;

            if (!LanriRia.DKS_Dienste.Check_Install(name))
                return false;

            return true;
        }

        private bool TFTP_Stop(string name)
        {
            int iRC = LanriRia.DKS_Dienste.Stop(name);
            if (iRC != 0) return false;

            if (!LanriRia.DKS_Dienste.Check_Stopped(name))
                return false;

            return true;
        }

        /// <summary>
        /// After a successful start call, the state is polled up to 20 times, 200 ms apart, so the
        /// method waits about 4 seconds before reporting false.
        /// </summary>
        private bool TFTP_Start(string name)
        {
            int iRC = LanriRia.DKS_Dienste.Start(name);
            if (iRC != 0) return false;

            int cnt = 20;
            while (cnt > 0)
            {
                if (LanriRia.DKS_Dienste.Check_Started(name)) return true;
                System.Threading.Thread.Sleep(200);
                cnt--;
            }
            return false;
        }

        /// <summary>
        /// Skips the ini write when the ini already holds exactly the configured local folder. The
        /// comparison is an exact string compare, so "C:\TFTP" and "C:\TFTP\" count as different
        /// and cause a rewrite.
        /// </summary>
        private bool TFTP_RootOrdner()
        {
            string path = ti.varWinServer.Share_LokalerOrdner;
            string iniPath = TFTP_RootOrdner_GetIni();

            if (!string.IsNullOrEmpty(path) && iniPath == path)
                return true;

            return TFTP_RootOrdner_SetIni();
        }

        private bool TFTP_FirewallAdd(string path)
        {
            // Inbound allow rule named "TFTP64" bound to the service executable, so the rule
            // applies to that program rather than to a port.
            string args = $"advfirewall firewall add rule name=\"TFTP64\" dir=in action=allow program=\"{path}\"";
            int iRC = LanriRia.DKS_Programm.Start("netsh", args, out string iStandardOutput, out string standardError, 5000);

            if (iRC == 0) return true;
            return false;
        }

        private bool TFTP_FirewallShow()
        {
            string args = string.Format("advfirewall firewall show rule name=\"TFTP64\" dir=in");
            int iRC = LanriRia.DKS_Programm.Start("netsh", args, out string iStandardOutput, out string standardError, 5000);

            if (iRC == 0) return true;
            return false;
        }
        #endregion

        #region DHCP
        /// <summary>
        /// Sets two DHCP options on the given scope. Option 066 (TFTP server) gets DHCP_IP, and
        /// option 067 (boot file name) gets the BIOS template path from the version ini. 067 is
        /// attempted only after 066 succeeded.
        /// </summary>
        public bool DHCP_Main()
        {
            string server = ti.varWinServer.Name;
            string OP066 = ti.varWinServer.DHCP_IP;
            string pool = ti.varWinServer.DHCP_IpBereich;

            writeRtb("\nDHCP Optionen setzen\n");

            string roH = LanriRia.DKS_File.application_getVerzeichnisDKI();      // Programmverzeichnis 
            string iniPath = Path.Combine(roH, Resource_Versionen.Datei01_TORVETO_Version_ini);
            LanriRia.DKSIniFile torvetoVorlagen = new LanriRia.DKSIniFile(iniPath);
            // The default "" is passed for the case where the key cannot be read, so option 067
            // may be written empty.
            string OP067 = torvetoVorlagen.IniReadValue(Resource_Versionen.Section01_VorlageBIOS, Resource_Versionen.Key01_Pfad, "");

            int result;
            if (!LanriRia.DKSNetzwerk.DHCP_OptionSet(server, pool, "066", OP066, out result))
            {
                writeRtb($"DHCP Optionen 066 <{OP066}> anlegen -> ERROR {result}\n");
                return false;
            }
            else
            {
                writeRtb($"DHCP Optionen 066 <{OP066}> anlegen -> OK\n");
                if (!LanriRia.DKSNetzwerk.DHCP_OptionSet(server, pool, "067", OP067, out result))
                {
                    writeRtb($"DHCP Optionen 067 <{OP067}> anlegen -> ERROR {result}\n");
                    return false;
                }
                else
                {
                    writeRtb($"DHCP Optionen 067 <{OP067}> anlegen -> OK\n");
                    return true;
                }
            }
        }


        #endregion

    }
}
