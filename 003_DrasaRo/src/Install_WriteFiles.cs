/*
 * Writes and removes the per-computer files on the TORVETO share. For each computer in a list it
 * creates a settings command file, a PXE entry named after its MAC address and a log, and the DKS
 * path adds a per-computer configuration file. Both Computer_Main variants then merge every
 * computer into konfiguration.csv in one pass. The Log and Del regions remove these files again or
 * look up a computer's log path. Computer_WriteCMD_IST and Computer_WriteCMD_DKS overwrite fields
 * of the passed InstallationEintraege, so after a run it holds the values of the last computer
 * processed.
 */
using DrasaRo.Ressource;
using static DKI_Library.TypDKI;
using LanriRia;
using System;
using System.Collections.Generic;
using System.IO;

namespace DrasaRo
{
    public class Install_WriteFiles
    {
        #region Computer
        /// <summary>
        /// erstellt Dateien für Computer aus der Computerliste für das Image IST.
        /// 
        /// konfiguration.csv
        /// *.cmd auf TORVETO-Freigabe/Konfiguration auf deren Basis die EINSTELLUNGEN_CMD_* Dateien erstellt werden
        /// *.txt im Logs Odrner auf der TORVETO-Freigabe
        /// 
        /// </summary>
        /// <param name="torvetoFreigabe"></param>
        /// <param name="listComputer"></param>
        public static void Computer_Main_IST(string torvetoFreigabe, List<ListComputer> listComputer, Hilfsklassen.InstallationEintraege inst, List<string> ListNoCrypt)
        {
            var setupDatei = Path.Combine(inst.SetOS.Einstellungen.ImageOrdner, Dateinamen.DRIVE_SETUP32);
            var crypt = !DksMSI.Check_ProduktVersion(setupDatei, ListNoCrypt);
            // Each computer gets its own command file, PXE entry and log inside the loop. The CSV
            // is written once after the loop, using the whole list.
            foreach (var dsComputer in listComputer)
            {
                Computer_WriteCMD_IST(torvetoFreigabe, dsComputer, inst);
                Computer_WriteUnattended(torvetoFreigabe, dsComputer.Computer.MAC_Default, dsComputer.Computer.Name);
                Computer_WriteLog(torvetoFreigabe, dsComputer.Computer.Name, dsComputer.Computer.MAC_Default);
            }
            Computer_WriteCSV(torvetoFreigabe, listComputer);
        }

        private static void Computer_WriteCMD_IST(string torvetoFreigabe, ListComputer dsComputer, Hilfsklassen.InstallationEintraege inst)
        {
            //temporäre cmd einstellungs-datei anlegen
            var quelleCMD = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.EINSTELLUNGEN_CMD);
            // The "*" in the per-computer name is replaced by the computer name; for a computer
            // "PC01" the wildcard becomes PC01. An existing file with that name is overwritten by
            // the copy.
            var zielCMD = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.EINSTELLUNGEN_CMD_PC.Replace("*", dsComputer.Computer.Name));
            File.Copy(quelleCMD, zielCMD, true);

            //inst bearbeiten
            var setOS = inst.SetOS;
            setOS.PcwPwd = dsComputer.PcwPwd;
            setOS.Lizenz = dsComputer.Lizenz;
            setOS.WinReg = dsComputer.WinReg;
            setOS.Master = dsComputer.Master;
            setOS.Logon_StandardUser = dsComputer.LogonStandard;
            // Writing setOS back to inst keeps the computer-specific values on inst whether SetOS
            // is a value type or a reference type. They remain there after the method returns.
            inst.SetOS = setOS;

            var cmdIST = new Dateien.EinstellungenCMD_IST(zielCMD, inst, null);
            cmdIST.EinstellungComputerCMD_Create();
        }

        /// <summary>
        /// Works like Computer_Main_IST, but the flag is based on the setup file in the Guard setup
        /// directory, and each computer also gets its own DKS configuration file.
        /// </summary>
        public static void Computer_Main_DKS(string torvetoFreigabe, List<ListComputer> listComputer, Hilfsklassen.InstallationEintraege inst, List<string> ListNoCrypt)
        {
            var setupDatei = Path.Combine(inst.SetOS.Einstellungen.Guard_Setupverzeichnis, Dateinamen.DRIVE_SETUP32);
            var crypt = !DksMSI.Check_ProduktVersion(setupDatei, ListNoCrypt);
            foreach (var dsComputer in listComputer)
            {
                Computer_WriteCMD_DKS(torvetoFreigabe, dsComputer, inst);
                Computer_WriteConfig(torvetoFreigabe, dsComputer.Computer.Name, inst, crypt);
                Computer_WriteUnattended(torvetoFreigabe, dsComputer.Computer.MAC_Default, dsComputer.Computer.Name);
                Computer_WriteLog(torvetoFreigabe, dsComputer.Computer.Name, dsComputer.Computer.MAC_Default);
            }
            Computer_WriteCSV(torvetoFreigabe, listComputer);
        }
        private static void Computer_WriteCMD_DKS(string torvetoFreigabe, ListComputer dsComputer, Hilfsklassen.InstallationEintraege inst)
        {
            //temporäre cmd einstellungs-datei anlegen
            var quelleCMD = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.EINSTELLUNGEN_CMD);
            var zielCMD = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.EINSTELLUNGEN_CMD_PC.Replace("*", dsComputer.Computer.Name));
            File.Copy(quelleCMD, zielCMD, true);

            //inst bearbeiten
            var setOS = inst.SetOS;
            setOS.PcwPwd = dsComputer.PcwPwd;
            setOS.Lizenz = dsComputer.Lizenz;
            setOS.WinReg = dsComputer.WinReg;
            setOS.Master = dsComputer.Master;
            setOS.Logon_StandardUser = dsComputer.LogonStandard;
            inst.SetOS = setOS;

            var cmdIST = new Dateien.EinstellungenCMD_DKS(zielCMD, inst, null);
            cmdIST.EinstellungComputerCMD_Create();
        }
        private static void Computer_WriteConfig(string torvetoFreigabe, string name, Hilfsklassen.InstallationEintraege inst, bool crypt)
        {
            var dksConfig = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.DKS_CONFIG);
            var dksComputerConfig = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.DKS_CONFIG_PC.Replace("*", name));
            // The shared DKS configuration is copied over any existing per-computer file first,
            // and the computer's settings are then written into that copy using the crypt flag.
            File.Copy(dksConfig, dksComputerConfig, true);
            var dksConfigini = new Dateien.DksConfigIni(dksComputerConfig, inst);
            dksConfigini.schreibeConfig(crypt);
        }
        private static void Computer_WriteUnattended(string torvetoFreigabe, string mac, string nameComputer)
        {
            var pxeLinux = Path.Combine(torvetoFreigabe, Pfade.TORVETO_Freigabe_pxelinux_cfg);
            // The file name is derived from the MAC address; for example, AA:BB:CC:DD:EE:FF
            // becomes 01-aa-bb-cc-dd-ee-ff. The file's content is just the computer name.
            var dateiName = Path.Combine(pxeLinux, mac_Format_Filename(mac));
            DKS_File.fileCreate(dateiName);
            var sw = new StreamWriter(dateiName);
            sw.Write(nameComputer);
            sw.Close();
        }
        private static void Computer_WriteLog(string torvetoFreigabe, string pcName, string macAdresse)
        {
            var Logs = Path.Combine(torvetoFreigabe, Pfade.TORVETO_Freigabe_Logs);
            var strich = "************************************************ ";
            var Logfile = Path.Combine(Logs, pcName + ".txt");
            // StreamWriter with only a path replaces any earlier log for this computer, so every
            // run starts a fresh log with the preparation header and a time-stamped line.
            var sw = new StreamWriter(Logfile);
            sw.WriteLine(strich);
            sw.WriteLine("VORBEREITUNG START");
            sw.WriteLine(strich);
            sw.WriteLine(String.Format("{2} Name {0} für den PC mit der Mac-Adresse {1} in konfiguration.csv geschrieben", pcName, macAdresse, DateTime.Now));
            sw.Close();
        }
        private static void Computer_WriteCSV(string torvetoFreigabe, List<ListComputer> listComputer)
        {
            string read = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.KONFIGURATION_DKI);
            // Maps MAC addresses to computer names and holds both the entries read from an
            // existing CSV and the new ones from the list.
            var dict = new Dictionary<string, string>();
            //Daten auslesen falls vorhanden
            if (File.Exists(read))
            {
                StreamReader reads = new StreamReader(read);
                string lines = "";
                while ((lines = reads.ReadLine()) != null)
                {
                    // Lines without a semicolon are skipped. For each remaining line the first
                    // field is taken as the MAC address and the second as the computer name.
                    if (!lines.Contains(";")) { continue; }
                    string mac = lines.Split(';')[0];
                    string pc = lines.Split(';')[1];
                    try
                    {
                        // If a MAC address appears more than once in the file, the exception from
                        // the duplicate key is swallowed, so the first line with that address is
                        // kept.
                        dict.Add(mac, pc);
                    }
                    catch { }
                }
                reads.Close();
            }

            //neue Computer in Liste einfügen
            foreach (var dsComputer in listComputer)
            {
                // New MAC addresses are normalised to upper case with dashes, for example
                // aa:bb:cc:dd:ee:ff becomes AA-BB-CC-DD-EE-FF. Keys read from the file are not
                // normalised, so an old entry is updated only if it was already stored in that
                // exact form; otherwise a second line is added.
                var key = mac_Format_CSV(dsComputer.Computer.MAC_Default);
                if (dict.ContainsKey(key)) { dict[key] = dsComputer.Computer.Name; }
                else { dict.Add(key, dsComputer.Computer.Name); }
            }

            // The whole file is rewritten from the dictionary, one MAC;name line per entry.
            var write = new StreamWriter(read);
            foreach (var line in dict)
            {
                write.WriteLine(string.Format("{0};{1}", line.Key, line.Value));
            }

            write.Close();
        }

        private static string mac_Format_CSV(string mac)
        {
            mac = mac.ToUpper().Replace(':', '-');
            return mac;
        }
        private static string mac_Format_Filename(string mac)
        {
            mac = mac.ToLower().Replace(':', '-');
            mac = "01-" + mac;
            return mac;
        }
        #endregion Computer

        #region Log
        /// <summary>
        /// Löscht die Logdateien für die Computer in der Liste
        /// </summary>
        /// <param name="torveto_Freigabe"></param>
        /// <param name="listComputer"></param>
        public static void Log_Delete(string torveto_Freigabe, List<ListComputer> listComputer)
        {
            foreach (var dsComputer in listComputer)
            {
                var path = Path.Combine(torveto_Freigabe, Pfade.TORVETO_Freigabe_Logs, dsComputer.Computer.Name + ".txt");
                if (!File.Exists(path)) { continue; }
                File.Delete(path);
            }
        }

        /// <summary>
        /// liest den Pfad zur Logdatei aus falls vorhanden und gibt diese zurück falls nicht wird false zurückgegeben.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool Log_Get(string torveto_Freigabe, string nameComputer, ref string path)
        {
            // path is filled in even when the method returns false, so the caller always gets the
            // expected location of the log.
            path = Path.Combine(torveto_Freigabe, Pfade.TORVETO_Freigabe_Logs, nameComputer + ".txt");
            if (!File.Exists(path)) { return false; }
            return true;
        }
        #endregion Log

        #region Del

        /// <summary>
        /// Löscht die Dokumente in PxeLinux
        /// </summary>
        /// <param name="listComputer"></param>
        public static void Delete_PxeBootMenu(string torvetoFreigabe, List<ListComputer> listComputer)
        {
            // The folder here comes from Dateinamen.PxeLinux, while the entries are written under
            // Pfade.TORVETO_Freigabe_pxelinux_cfg.
            var pxeLinux = Path.Combine(torvetoFreigabe, Dateinamen.PxeLinux);
            foreach (var dsComputer in listComputer)
            {
                var dateiName = Path.Combine(pxeLinux, mac_Format_Filename(dsComputer.Computer.MAC_Default));
                if (!File.Exists(dateiName)) { continue; }
                File.Delete(dateiName);
            }
        }

        /// <summary>
        /// löscht alle Dateien unter pxelinux.cfg
        /// </summary>
        /// <param name="torvetoFreigabe"></param>
        public static void Delete_Unattended_All(string torvetoFreigabe, ref List<string> clrDateien)
        {
            // Deletes every file directly inside the pxelinux folder. For each one it adds the
            // path relative to the share, not the full path, to clrDateien, so the caller must
            // pass a list that is not null.
            var pxeLinux = Path.Combine(torvetoFreigabe, Pfade.TORVETO_Freigabe_pxelinux_cfg);
            DirectoryInfo dir = new DirectoryInfo(pxeLinux);
            foreach (FileInfo file in dir.GetFiles())
            {
                String name = file.Name;
                File.Delete(Path.Combine(pxeLinux, name));
                var verzeichnisDateiNas = Path.Combine(Pfade.TORVETO_Freigabe_pxelinux_cfg, name);
                clrDateien.Add(verzeichnisDateiNas);
            }
        }

        /// <summary>
        /// löscht die zu dem aktuellem Computer gehörigen config dateien.
        /// </summary>
        /// <param name="torvetoFreigabe"></param>
        /// <param name="nameComputer"></param>
        public static void Delete_ComputerIni(string torvetoFreigabe, string nameComputer)
        {
            // The per-computer file names are formed by replacing "Vorlage" in the template names
            // with the computer name. Files that do not exist are skipped.
            var einstellungsDatei = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.VORLAGE_DKS_CONFIG.Replace("Vorlage", nameComputer));
            if (File.Exists(einstellungsDatei))
                File.Delete(einstellungsDatei);

            einstellungsDatei = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas, Dateinamen.VORLAGE_EINSTELLUNGEN_CMD.Replace("Vorlage", nameComputer));
            if (File.Exists(einstellungsDatei))
                File.Delete(einstellungsDatei);
        }

        /// <summary>
        /// löscht die config dateien
        /// </summary>
        /// <param name="torvetoFreigabe"></param>
        /// <param name="clrDateien">Rückgabe für die NasDateien</param>
        public static void Delete_ComputerIni_All(string torvetoFreigabe, ref List<String> clrDateien)
        {
            var pxeLinux = Path.Combine(torvetoFreigabe, Pfade.KonfigurationNas);
            DirectoryInfo dir = new DirectoryInfo(pxeLinux);
            foreach (FileInfo file in dir.GetFiles())
            {
                String name = file.Name;
                // A file is matched when its name contains the base name of the shared DKS
                // configuration or of the settings command file followed by an underscore. Each
                // match is deleted and its path relative to the share is recorded.
                var textIndex = name.IndexOf(Path.GetFileNameWithoutExtension(Dateinamen.DKS_CONFIG) + "_");
                if (textIndex >= 0)
                {
                    File.Delete(Path.Combine(pxeLinux, name));
                    clrDateien.Add(Path.Combine(Pfade.KonfigurationNas, name));
                    // continue ensures that a file already matched as a configuration file is not
                    // tested against the command-file pattern as well.
                    continue;
                }
                textIndex = name.IndexOf(Path.GetFileNameWithoutExtension(Dateinamen.EINSTELLUNGEN_CMD) + "_");
                if (textIndex >= 0)
                {
                    File.Delete(Path.Combine(pxeLinux, name));
                    clrDateien.Add(Path.Combine(Pfade.KonfigurationNas, name));
                }
            }
        }
        #endregion Del

    }

}
