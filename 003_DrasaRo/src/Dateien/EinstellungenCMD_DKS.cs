/*
 * Fills a command-script template in place. The file at cmdPath is read as ISO-8859-1 lines, and
 * each line that contains a marker from EinstellungenCmd has the text after its first '=' replaced
 * by a value from the InstallationEintraege or Nas object. The lines are then written back to the
 * same path. EinstellungComputerCMD_Create handles a small set of room, product-key and account
 * markers. EinstellungCMD_Create handles a larger set and also appends one set line per optional
 * installation parameter. Both methods load the shared lines field before any replacement, so
 * aendereEintragEnv only has data to work on inside one of them.
 */
using DrasaRo.Hilfsklassen;
using DrasaRo.Ressource;
using System;
using System.Collections.Generic;
using System.IO;

namespace DrasaRo.Dateien
{
    /// <summary>
    /// Holds one template path plus the data used to fill it. Because lines is reloaded from disk
    /// at the start of each create call, an instance can be reused after CmdPath changes.
    /// </summary>
    public class EinstellungenCMD_DKS
    {
        /// <summary>
        /// Source of almost every substituted value, and of OptionalParameters for the appended set
        /// lines.
        /// </summary>
        private InstallationEintraege inst;
        /// <summary>
        /// Supplies the NAS share, user and password; only EinstellungCMD_Create reads it.
        /// </summary>
        private Nas nas;
        /// <summary>
        /// Working copy of the template, one entry per line without line endings. It is filled by
        /// the create methods and edited in place by aendereEintragEnv.
        /// </summary>
        private string[] lines;
        /// <summary>
        /// Serves as both the source and the destination of every create call.
        /// </summary>
        private string cmdPath;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public EinstellungenCMD_DKS(string cmdPath, InstallationEintraege inst, Nas nas)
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
            // A new path only affects later create calls, since nothing is read until one of them
            // runs.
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
            // ISO-8859-1 maps each byte to exactly one character, so reading and writing with it
            // leaves non-ASCII bytes in the script unchanged. Line endings are stripped here and
            // added back on write.
            lines = File.ReadAllLines(this.cmdPath, System.Text.Encoding.GetEncoding("iso-8859-1"));    // Einlesen der CMD-Datei

            // Each line is tested against every marker in turn by substring match. A later check
            // sees the line as already rewritten by earlier ones, so when one line holds several
            // markers, the last matching check decides its value.
            for (int i = 0; i < lines.Length; i++)
            {
                // Gibt Raum im WIM ein -> Default Setzen des User´s
                if (lines[i].Contains(EinstellungenCmd.RaumEnv))
                {
                    // An empty group name leaves the room line exactly as it stands in the
                    // template, keeping its preset value.
                    if (!inst.SetOS.Gruppe.Name.Equals(""))
                    {
                        aendereEintragEnv(i, EinstellungenCmd.RaumEnv, inst.SetOS.Gruppe.Name);
                    }
                }
                // Values are appended verbatim after the '=', with no quoting or escaping, so a
                // key or password is written exactly as stored.
                if (lines[i].Contains(EinstellungenCmd.ProductKeyEnv)) aendereEintragEnv(i, EinstellungenCmd.ProductKeyEnv, inst.SetOS.WinReg.Key);
                if (lines[i].Contains(EinstellungenCmd.StandardBenutzerEnv)) aendereEintragEnv(i, EinstellungenCmd.StandardBenutzerEnv, inst.SetOS.Logon_StandardUser.User);
                if (lines[i].Contains(EinstellungenCmd.StandardBenutzerPwEnv)) aendereEintragEnv(i, EinstellungenCmd.StandardBenutzerPwEnv, inst.SetOS.Logon_StandardUser.Password);
                if (lines[i].Contains(EinstellungenCmd.DkiBenutzerEnv)) aendereEintragEnv(i, EinstellungenCmd.DkiBenutzerEnv, inst.SetOS.Logon_DkiUser.User);
                if (lines[i].Contains(EinstellungenCmd.DkiBenutzerPwEnv)) aendereEintragEnv(i, EinstellungenCmd.DkiBenutzerPwEnv, inst.SetOS.Logon_DkiUser.Password);
            }

            // Overwrites the template at its own path. A second run starts from the filled file
            // and still finds the markers, because only the text after '=' is replaced.
            File.WriteAllLines(this.cmdPath, lines, System.Text.Encoding.GetEncoding("iso-8859-1"));  //  Überschreiben der CMD
        }

        /// <summary>
        /// Erstellt CMD Datei für Installation mit den jeweiligen Eintraegen
        /// </summary>
        public void EinstellungCMD_Create()
        {
            // Replaces the lines field with a fresh read, discarding whatever an earlier call left
            // in it.
            lines = File.ReadAllLines(this.cmdPath, System.Text.Encoding.GetEncoding("iso-8859-1"));    // Einlesen der CMD-Datei

            for (int i = 0; i < lines.Length; i++)
            {
                #region Dynamische Informationen
                // Dynamische Informationen
                if (lines[i].Contains(EinstellungenCmd.DkdInstall)) aendereEintragEnv(i, EinstellungenCmd.DkdInstall, inst.SetOS.Einstellungen.DKD_Install ? "1" : "0");

                // UEFI Hardware Erkannt?
                if (lines[i].Contains(EinstellungenCmd.UEFI)) aendereEintragEnv(i, EinstellungenCmd.UEFI, inst.SetGlobal.UEFI ? "1" : "0");
                // The sort string is copied as is, while the UEFI flag above uses the 1/0 mapping.
                if (lines[i].Contains(EinstellungenCmd.UEFI_SortString)) aendereEintragEnv(i, EinstellungenCmd.UEFI_SortString, inst.SetGlobal.UEFI_SortStr);

                // Image
                if (lines[i].Contains(EinstellungenCmd.ImageEnv)) aendereEintragEnv(i, EinstellungenCmd.ImageEnv, inst.SetOS.Einstellungen.ImageOrdner);

                // IP-Experte Pc-Name
                if (lines[i].Contains(EinstellungenCmd.FullNameEnv)) aendereEintragEnv(i, EinstellungenCmd.FullNameEnv, inst.SetOS.Einstellungen.PcName_Individuell ? "1" : "0");
                // The name stem is written as text, while the FullNameEnv flag above is written as
                // 1 or 0.
                if (lines[i].Contains(EinstellungenCmd.PcStammEnv)) aendereEintragEnv(i, EinstellungenCmd.PcStammEnv, inst.SetOS.Einstellungen.PcName_Stamm);

                // NAS Freigabe und Zugangsdaten
                if (lines[i].Contains(EinstellungenCmd.NasEnv)) aendereEintragEnv(i, EinstellungenCmd.NasEnv, nas.NasFreigabe);
                // The NAS user and password come from the Nas object, not from the installation
                // entries.
                if (lines[i].Contains(EinstellungenCmd.NasUserEnv)) aendereEintragEnv(i, EinstellungenCmd.NasUserEnv, nas.NasBenutzer);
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
                // As with the computer icon above, the desktop icon flags are inverted: a true
                // setting writes 0 and a false one writes 1.
                if (lines[i].Contains(EinstellungenCmd.ShowIconNetzwerkEnv)) aendereEintragEnv(i, EinstellungenCmd.ShowIconNetzwerkEnv, inst.SetOS.Einstellungen.Desktop_Netzwerk ? "0" : "1");
                if (lines[i].Contains(EinstellungenCmd.ShowIconPapierkorbEnv)) aendereEintragEnv(i, EinstellungenCmd.ShowIconPapierkorbEnv, inst.SetOS.Einstellungen.Desktop_Papierkorb ? "0" : "1");
                if (lines[i].Contains(EinstellungenCmd.ShowIconSystemsteuerung)) aendereEintragEnv(i, EinstellungenCmd.ShowIconSystemsteuerung, inst.SetOS.Einstellungen.Desktop_Systemsteuerung ? "0" : "1");
                if (lines[i].Contains(EinstellungenCmd.ShowIconBenutzerdateienEnv)) aendereEintragEnv(i, EinstellungenCmd.ShowIconBenutzerdateienEnv, inst.SetOS.Einstellungen.Desktop_Benutzerdateien ? "0" : "1");

                // Unlike the desktop icons, folder redirection uses the direct mapping, so true
                // writes 1.
                if (lines[i].Contains(EinstellungenCmd.EigeneDateienUmleitenEnv)) aendereEintragEnv(i, EinstellungenCmd.EigeneDateienUmleitenEnv, inst.SetOS.Einstellungen.EigeneDateien_Umlenken ? "1" : "0");

                // Hard Disk Guard
                if (lines[i].Contains(EinstellungenCmd.DRIVE_INSTALL)) aendereEintragEnv(i, EinstellungenCmd.DRIVE_INSTALL, inst.SetOS.Einstellungen.Guard_Install ? "1" : "0");

                // Hard Disk Guard x86 / x64
                if (lines[i].Contains(EinstellungenCmd.HDG_INSTALL)) aendereEintragEnv(i, EinstellungenCmd.HDG_INSTALL, "0");
                #endregion

                #endregion
            }

            // The optional parameter lines go after all template lines. With 10 template lines and
            // 2 parameters, newLines has 12 entries and the parameters sit at indices 10 and 11.
            string[] optionalCMDs = getOptionalParameters();
            string[] newLines = new string[lines.Length + optionalCMDs.Length];

            lines.CopyTo(newLines, 0);
            optionalCMDs.CopyTo(newLines, lines.Length);

            // Running this method again on the same file appends the optional lines a second time,
            // because the file read back already ends with the earlier ones.
            File.WriteAllLines(this.cmdPath, newLines, System.Text.Encoding.GetEncoding("iso-8859-1"));  //  Überschreiben der CMD
        }

        #region Private Help_Methods

        /// <summary>
        /// Factory Methode zur Lizenzkeyaufbereitung
        /// </summary>
        private string Get_LizenzString(string lizenz)
        {
            // Removes every hyphen, so AB-CD-EF becomes ABCDEF; an empty string is returned
            // unchanged.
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
            // The array is sized from the dictionary count, so each entry fills one slot. An empty
            // dictionary gives an empty array, and then nothing is appended.
            _return = new string[inst.OptionalParameters.Count];

            int count = 0;
            foreach (KeyValuePair<string, object> i in inst.OptionalParameters)
            {
                string key = i.Key;
                string value = i.Value.ToString();

                // Each entry becomes a set command whose variable name is the OptionalParameter
                // prefix followed by the key; key A with value 5 gives set, prefix, A=5. Lines
                // follow the dictionary's enumeration order.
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
            // Keeps everything up to and including the first '=' and appends the new value, so set
            // X=old with value new gives set X=new. If the line has no '=', pos is -1 and the
            // whole line becomes the value. A null value leaves only the text up to '='.
            int pos = lines[i].IndexOf("=");
            lines[i] = lines[i].Substring(0, pos + 1) + p;
        }
    }
}
