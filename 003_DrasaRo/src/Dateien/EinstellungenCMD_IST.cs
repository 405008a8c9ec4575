/*
 * Fills a command-script template in place, like the DKS variant but with an extra block for the
 * hard disk guard. The file at cmdPath is read as ISO-8859-1 lines, and each line containing a
 * marker from EinstellungenCmd has the text after its first '=' replaced before the lines are
 * written back to the same path. EinstellungComputerCMD_Create fills the guard setup file names,
 * license, password, master name and port, plus the product key and standard user.
 * EinstellungCMD_Create fills the general settings and the guard block, then appends set lines for
 * the optional parameters. Each create method loads the shared lines field before
 * aendereEintragEnv edits it.
 */
using DrasaRo.Hilfsklassen;
using DrasaRo.Ressource;
using System;
using System.Collections.Generic;
using System.IO;

namespace DrasaRo.Dateien
{
    /// <summary>
    /// Holds one template path and the data to fill it. The create methods reread the file each
    /// time, so an instance can be reused after CmdPath changes.
    /// </summary>
    public class EinstellungenCMD_IST
    {
        /// <summary>
        /// Provides the operating-system, global, guard and optional-parameter values written into
        /// the script.
        /// </summary>
        private InstallationEintraege inst;
        /// <summary>
        /// Supplies the NAS share, user and password; only EinstellungCMD_Create reads it.
        /// </summary>
        private Nas nas;

        /// <summary>
        /// Working copy of the template lines without line endings, edited in place by
        /// aendereEintragEnv.
        /// </summary>
        private string[] lines;
        /// <summary>
        /// Serves as both the source and the destination of every create call.
        /// </summary>
        private string cmdPath;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public EinstellungenCMD_IST(string cmdPath, InstallationEintraege inst, Nas nas)
        {
            this.cmdPath = cmdPath;
            this.inst = inst;
            this.nas = nas;
        }

        /// <summary>
        /// Pfad des CMD´s 
        /// </summary>
        public string CmdPath
        {
            get
            {
                return this.cmdPath;
            }
            // A new path only affects later create calls.
            set
            {
                this.cmdPath = value;
            }
        }

        /// <summary>
        /// Erstellt CMD Datei für Installation mit den jeweiligen Eintraegen
        /// </summary>
        public void EinstellungComputerCMD_Create()
        {
            // ISO-8859-1 maps each byte to one character, so non-ASCII bytes in the script survive
            // the round trip unchanged.
            lines = File.ReadAllLines(this.cmdPath, System.Text.Encoding.GetEncoding("iso-8859-1"));    // Einlesen der CMD-Datei

            // Each line runs through every check in turn, and each check sees the result of the
            // earlier ones. When one line holds several markers, the last matching check sets its
            // value.
            for (int i = 0; i < lines.Length; i++)
            {
                // Dynamische Informationen
                if (lines[i].Contains(EinstellungenCmd.HDG_SETUP_32)) aendereEintragEnv(i, EinstellungenCmd.HDG_SETUP_32, Path.GetFileName(inst.SetOS.Einstellungen.Guard_SetupPathX86));
                // Path.GetFileName keeps only the file name, so C:\a\setup.exe is written as
                // setup.exe. A null path gives null, and the line then ends right after '='.
                if (lines[i].Contains(EinstellungenCmd.HDG_SETUP_64)) aendereEintragEnv(i, EinstellungenCmd.HDG_SETUP_64, Path.GetFileName(inst.SetOS.Einstellungen.Guard_SetupPathX64));
                // The license name is written without hyphens, so AB-CD becomes ABCD.
                if (lines[i].Contains(EinstellungenCmd.HDG_LIZENZ)) aendereEintragEnv(i, EinstellungenCmd.HDG_LIZENZ, Get_LizenzString(inst.SetOS.Lizenz.Name));

                if (lines[i].Contains(EinstellungenCmd.HDG_PASSWORD)) aendereEintragEnv(i, EinstellungenCmd.HDG_PASSWORD, inst.SetOS.PcwPwd.Password);
                if (lines[i].Contains(EinstellungenCmd.HDG_MASTER_NAME)) aendereEintragEnv(i, EinstellungenCmd.HDG_MASTER_NAME, inst.SetOS.Master.Name);
                // The port is appended as the text it is stored as, with no check on its range.
                if (lines[i].Contains(EinstellungenCmd.HDG_MASTER_PORT)) aendereEintragEnv(i, EinstellungenCmd.HDG_MASTER_PORT, inst.SetOS.Master.Port);

                if (lines[i].Contains(EinstellungenCmd.ProductKeyEnv)) aendereEintragEnv(i, EinstellungenCmd.ProductKeyEnv, inst.SetOS.WinReg.Key);
                if (lines[i].Contains(EinstellungenCmd.StandardBenutzerEnv)) aendereEintragEnv(i, EinstellungenCmd.StandardBenutzerEnv, inst.SetOS.Logon_StandardUser.User);
                if (lines[i].Contains(EinstellungenCmd.StandardBenutzerPwEnv)) aendereEintragEnv(i, EinstellungenCmd.StandardBenutzerPwEnv, inst.SetOS.Logon_StandardUser.Password);
            }

            // Overwrites the template at its own path; a later run still finds the markers,
            // because only text after '=' changes.
            File.WriteAllLines(this.cmdPath, lines, System.Text.Encoding.GetEncoding("iso-8859-1"));  //  Überschreiben der CMD
        }

        /// <summary>
        /// Erstellt CMD Datei für Installation mit den jeweiligen Eintraegen
        /// </summary>
        public void EinstellungCMD_Create()
        {
            // Replaces the lines field with a fresh read, discarding state left by an earlier
            // call.
            lines = File.ReadAllLines(this.cmdPath, System.Text.Encoding.GetEncoding("iso-8859-1"));    // Einlesen der CMD-Datei

            for (int i = 0; i < lines.Length; i++)
            {
                #region Dynamische Informationen
                // Dynamische Informationen
                if (lines[i].Contains(EinstellungenCmd.DkdInstall)) aendereEintragEnv(i, EinstellungenCmd.DkdInstall, inst.SetOS.Einstellungen.DKD_Install ? "1" : "0");

                // UEFI Hardware Erkannt?
                if (lines[i].Contains(EinstellungenCmd.UEFI)) aendereEintragEnv(i, EinstellungenCmd.UEFI, inst.SetGlobal.UEFI ? "1" : "0");
                // The sort string is copied as is, while the UEFI flag above is written as 1 or 0.
                if (lines[i].Contains(EinstellungenCmd.UEFI_SortString)) aendereEintragEnv(i, EinstellungenCmd.UEFI_SortString, inst.SetGlobal.UEFI_SortStr);

                // Image
                if (lines[i].Contains(EinstellungenCmd.ImageEnv)) aendereEintragEnv(i, EinstellungenCmd.ImageEnv, inst.SetOS.Einstellungen.ImageOrdner);

                // IP-Experte Pc-Name
                if (lines[i].Contains(EinstellungenCmd.FullNameEnv)) aendereEintragEnv(i, EinstellungenCmd.FullNameEnv, inst.SetOS.Einstellungen.PcName_Individuell ? "1" : "0");
                // The name stem is written as text, while the FullNameEnv flag above uses the 1/0
                // mapping.
                if (lines[i].Contains(EinstellungenCmd.PcStammEnv)) aendereEintragEnv(i, EinstellungenCmd.PcStammEnv, inst.SetOS.Einstellungen.PcName_Stamm);

                // NAS Freigabe und Zugangsdaten
                if (lines[i].Contains(EinstellungenCmd.NasEnv)) aendereEintragEnv(i, EinstellungenCmd.NasEnv, nas.NasFreigabe);
                if (lines[i].Contains(EinstellungenCmd.NasUserEnv)) aendereEintragEnv(i, EinstellungenCmd.NasUserEnv, nas.NasBenutzer);
                // The NAS values come from the Nas object rather than the installation entries.
                if (lines[i].Contains(EinstellungenCmd.NasPasswordEnv)) aendereEintragEnv(i, EinstellungenCmd.NasPasswordEnv, nas.NasPasswort);

                //  WIN8 Aktivierung
                if (lines[i].Contains(EinstellungenCmd.ProductKeyEnv)) aendereEintragEnv(i, EinstellungenCmd.ProductKeyEnv, inst.SetOS.WinReg.Key);

                // Gibt Raum im WIM ein -> Default Setzen des User´s
                if (lines[i].Contains(EinstellungenCmd.RaumEnv)) aendereEintragEnv(i, EinstellungenCmd.RaumEnv, inst.SetOS.Gruppe.Name);

                // Domäne
                if (lines[i].Contains(EinstellungenCmd.DOMAIN_NAME)) aendereEintragEnv(i, EinstellungenCmd.DOMAIN_NAME, inst.SetOS.Logon_Domain.Domain);
                if (lines[i].Contains(EinstellungenCmd.DOMAIN_USER)) aendereEintragEnv(i, EinstellungenCmd.DOMAIN_NAME, inst.SetOS.Logon_Domain.User);
                if (lines[i].Contains(EinstellungenCmd.DOMAIN_PW)) aendereEintragEnv(i, EinstellungenCmd.DOMAIN_NAME, inst.SetOS.Logon_Domain.Password);

                #region Zugangsdaten
                // Zugangsdaten auslesen
                if (lines[i].Contains(EinstellungenCmd.DkiBenutzerEnv)) aendereEintragEnv(i, EinstellungenCmd.DkiBenutzerEnv, inst.SetOS.Logon_DkiUser.User);
                if (lines[i].Contains(EinstellungenCmd.DkiBenutzerPwEnv)) aendereEintragEnv(i, EinstellungenCmd.DkiBenutzerPwEnv, inst.SetOS.Logon_DkiUser.Password);
                if (lines[i].Contains(EinstellungenCmd.StandardBenutzerEnv)) aendereEintragEnv(i, EinstellungenCmd.StandardBenutzerEnv, inst.SetOS.Logon_StandardUser.User);
                if (lines[i].Contains(EinstellungenCmd.StandardBenutzerPwEnv)) aendereEintragEnv(i, EinstellungenCmd.StandardBenutzerPwEnv, inst.SetOS.Logon_StandardUser.Password);

                #endregion

                #region LOGON
                // Administrator aktivieren
                if (lines[i].Contains(EinstellungenCmd.AdminAktivEnv)) aendereEintragEnv(i, EinstellungenCmd.AdminAktivEnv, inst.SetOS.Einstellungen.AdminKonto_Aktivieren ? "1" : "0");
                #endregion

                #region Desktop
                // Workstation
                if (lines[i].Contains(EinstellungenCmd.ShowIconComputerEnv)) aendereEintragEnv(i, EinstellungenCmd.ShowIconComputerEnv, inst.SetOS.Einstellungen.Desktop_Computer ? "0" : "1");
                // As with the computer icon above, the desktop icon flags are inverted: true
                // writes 0 and false writes 1.
                if (lines[i].Contains(EinstellungenCmd.ShowIconNetzwerkEnv)) aendereEintragEnv(i, EinstellungenCmd.ShowIconNetzwerkEnv, inst.SetOS.Einstellungen.Desktop_Netzwerk ? "0" : "1");
                if (lines[i].Contains(EinstellungenCmd.ShowIconPapierkorbEnv)) aendereEintragEnv(i, EinstellungenCmd.ShowIconPapierkorbEnv, inst.SetOS.Einstellungen.Desktop_Papierkorb ? "0" : "1");
                if (lines[i].Contains(EinstellungenCmd.ShowIconSystemsteuerung)) aendereEintragEnv(i, EinstellungenCmd.ShowIconSystemsteuerung, inst.SetOS.Einstellungen.Desktop_Systemsteuerung ? "0" : "1");
                if (lines[i].Contains(EinstellungenCmd.ShowIconBenutzerdateienEnv)) aendereEintragEnv(i, EinstellungenCmd.ShowIconBenutzerdateienEnv, inst.SetOS.Einstellungen.Desktop_Benutzerdateien ? "0" : "1");

                // Folder redirection uses the direct mapping, so true writes 1.
                if (lines[i].Contains(EinstellungenCmd.EigeneDateienUmleitenEnv)) aendereEintragEnv(i, EinstellungenCmd.EigeneDateienUmleitenEnv, inst.SetOS.Einstellungen.EigeneDateien_Umlenken ? "1" : "0");

                // Hard Disk Guard
                // Hard Disk Guard x86 / x64
                if (lines[i].Contains(EinstellungenCmd.DRIVE_INSTALL)) aendereEintragEnv(i, EinstellungenCmd.DRIVE_INSTALL, "0");

                // This inverted value (0 when Guard_Install is true) is overwritten by the HDG |
                // DRIVE INSTALL check below, which matches the same line and writes 1 for true and
                // 0 for false.
                if (lines[i].Contains(EinstellungenCmd.HDG_INSTALL)) aendereEintragEnv(i, EinstellungenCmd.HDG_INSTALL, inst.SetOS.Einstellungen.Guard_Install ? "0" : "1");
                // Only the setup file names are written, not their directories.
                if (lines[i].Contains(EinstellungenCmd.HDG_SETUP_32)) aendereEintragEnv(i, EinstellungenCmd.HDG_SETUP_32, Path.GetFileName(inst.SetOS.Einstellungen.Guard_SetupPathX86));
                if (lines[i].Contains(EinstellungenCmd.HDG_SETUP_64)) aendereEintragEnv(i, EinstellungenCmd.HDG_SETUP_64, Path.GetFileName(inst.SetOS.Einstellungen.Guard_SetupPathX64));

                if (lines[i].Contains(EinstellungenCmd.HDG_MASTER_NAME)) aendereEintragEnv(i, EinstellungenCmd.HDG_MASTER_NAME, inst.SetOS.Master.Name);
                if (lines[i].Contains(EinstellungenCmd.HDG_MASTER_PORT)) aendereEintragEnv(i, EinstellungenCmd.HDG_MASTER_PORT, inst.SetOS.Master.Port);
                // The guard password is written verbatim after the '='.
                if (lines[i].Contains(EinstellungenCmd.HDG_PASSWORD)) aendereEintragEnv(i, EinstellungenCmd.HDG_PASSWORD, inst.SetOS.PcwPwd.Password);

                // Hyphens are removed from the license name before it is written.
                if (lines[i].Contains(EinstellungenCmd.HDG_LIZENZ)) aendereEintragEnv(i, EinstellungenCmd.HDG_LIZENZ, Get_LizenzString(inst.SetOS.Lizenz.Name));

                // HDG | DRIVE INSTALL
                if (lines[i].Contains(EinstellungenCmd.HDG_INSTALL)) aendereEintragEnv(i, EinstellungenCmd.DRIVE_INSTALL, inst.SetOS.Einstellungen.Guard_Install ? "1" : "0");
                // Because they come last, these two checks set the final guard flags. A line with
                // HDG_INSTALL ends with 1 when Guard_Install is true and 0 otherwise. A line with
                // DRIVE_INSTALL ends with 0, which also wins when a line holds both markers.
                if (lines[i].Contains(EinstellungenCmd.DRIVE_INSTALL)) aendereEintragEnv(i, EinstellungenCmd.HDG_INSTALL, "0");
                #endregion

                #endregion
            }

            // The optional lines follow the template lines; with 8 template lines and 3
            // parameters, newLines has 11 entries.
            string[] optionalCMDs = getOptionalParameters();
            string[] newLines = new string[lines.Length + optionalCMDs.Length];

            lines.CopyTo(newLines, 0);
            optionalCMDs.CopyTo(newLines, lines.Length);

            // A second run on the same file appends the optional lines again, because the file
            // read back already ends with them.
            File.WriteAllLines(this.cmdPath, newLines, System.Text.Encoding.GetEncoding("iso-8859-1"));  //  Überschreiben der CMD
        }

        #region Private Help_Methods

        /// <summary>
        /// Factory Methode zur Lizenzkeyaufbereitung
        /// </summary>
        private string Get_LizenzString(string lizenz)
        {
            // Removes every hyphen; an empty string is returned unchanged.
            if (lizenz != "")
                lizenz = lizenz.Replace("-", string.Empty);
            return lizenz;
        }

        /// <summary>
        /// Holt die Optionalen CMD Parameter der Installation
        /// </summary>
        /// <returns>Append</returns>
        private string[] getOptionalParameters()
        {
            string[] _return;
            // Sized from the dictionary count, so an empty dictionary appends nothing.
            _return = new string[inst.OptionalParameters.Count];

            int count = 0;
            foreach (KeyValuePair<string, object> i in inst.OptionalParameters)
            {
                string key = i.Key;
                string value = i.Value.ToString();

                // Builds a set command named by the OptionalParameter prefix plus the key, in the
                // dictionary's enumeration order.
                _return[count] = String.Format("set {0}{1}={2}", EinstellungenCmd.OptionalParameter, key, value);
                count++;
            }
            return _return;
        }
        #endregion
        /// <summary>
        /// Ersetzt den Wert hinter dem '=' in der angegebenen Zeile
        /// </summary>
        private void aendereEintragEnv(int i, string FULL_NAME_ENV, string p)
        {
            // Keeps the text up to and including the first '=' and appends the value. With no '=',
            // pos is -1 and the whole line becomes the value.
            int pos = lines[i].IndexOf("=");
            lines[i] = lines[i].Substring(0, pos + 1) + p;
        }
    }
}
