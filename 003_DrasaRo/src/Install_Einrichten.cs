namespace DrasaRo
{
    using DrasaRo.Dateien;
    using DrasaRo.Hilfsklassen;
    using DrasaRo.Ressource;
    using LanriRia;
    using IWshRuntimeLibrary;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using File = System.IO.File;
    using P = DrasaRo.Ressource.Pfade;

    /// <summary>
    /// holt die benötigten Vorlagen aus der Freigabe, prüft die Eingaben der Nutzer,
    /// kopiert die benötigten Dateien/Skripte in die benötigtetn Freigaben
    /// Bindet die Konfiguration in die Vorlage ein
    /// Kommuniziert mit der MainForm.cs
    /// </summary>
    public class Install_Einrichten
    {
        #region Privat Felder

        //Pfad von dem das Tool gestartet wird
        internal string _vorlagenPfad;

        //Klasse NAS 
        internal Nas nas;

        //Klasse zum Speichern der Eintraege im Programm (Wird abgespeichert)
        internal DrasaRo.Hilfsklassen.InstallationEintraege _installation;

        //Gibt an von wo die Scripte gestartet werden
        internal string scriptPfad;

        /// <summary>
        /// Set only by Erstelllen_PruefeNasEinrichtung, so that check has to run before any iPXE
        /// template is filled in.
        /// </summary>
        internal string _pathWinPEImage, _pathBCD;

        /// <summary>
        /// Values of SetOS.Einstellungen.AufteilungHDD; Erstellen_PruefeEingabe_Festplatte decides
        /// from them which partition sizes must be filled in.
        /// </summary>
        internal class AufteilungFestplatte
        {
            public const int C_GESAMT_HDD = 0;     // Aufteilung C: Rest
            public const int C_FIX_D_NO = 1;       // Aufteilung C: Fix
            public const int C_FIX_D_REST = 2;     // Aufteilung C: Fix, D: Rest
            public const int D_FIX_C_REST = 3;     // Aufteilung D: Fix, C: Rest
            public const int C_FIX_D_FIX = 4;      // Aufteilung C: Fix, D: Fix
        }
        #endregion

        #region Prüfe Eingabe

        /// <summary>
        /// Picks the WinPE image and BCD path for the chosen architecture and stores both for the
        /// iPXE writers. Returns -1 and leaves both fields unchanged when the list has no entry
        /// with that name; callers shown here ignore the return value.
        /// </summary>
        internal int Erstelllen_PruefeNasEinrichtung(List<Datei> listDatei) 
        {
            string nameWinPE = "winpe10_x86";
            string pathBCD = PXE.PATH01_BCD_x86;
            // The x86 names are the default and are replaced only for a 64-bit system.
            if (_installation.SetOS.System.Architektur64)
            {
                nameWinPE = "winpe10_x64";
                pathBCD = PXE.PATH02_BCD_x64;
            }
            Datei findDatei = listDatei.Find(c => c.Name == nameWinPE);
            if (findDatei == null) { return -1; }
            _pathWinPEImage = findDatei.Pfad;
            _pathBCD = pathBCD;
            return 0;
        }

        /// <summary>
        /// Prüfe die Eingaben des Nutzenden, 
        /// wenn ein Fehler vorhanden ist wird eine Exception geworfen
        /// </summary>
        internal bool Erstellen_PruefeEingabe_Installation()
        {



            #region Pfad Image Ordner

            // An empty image folder would make the combined path point at the ISO root itself, so
            // it is rejected first.
            if (_installation.SetOS.Einstellungen.ImageOrdner.Equals(""))
                Erstellen_PruefeEingaben_Exception(-10);

            string pathIsoFolder = System.IO.Path.Combine(nas.NasFreigabe, P.IsosNas, _installation.SetOS.Einstellungen.ImageOrdner);
            if (!System.IO.Directory.Exists(pathIsoFolder))
                Erstellen_PruefeEingaben_Exception(-11, _installation.SetOS.Einstellungen.ImageOrdner, System.IO.Path.Combine(nas.NasFreigabe, P.IsosNas));

            #endregion

            #region Pc Name

            // A name stem is required only when the PC names are not set one by one.
            if(!_installation.SetOS.Einstellungen.PcName_Individuell && _installation.SetOS.Einstellungen.PcName_Stamm.Equals(""))
            {
                Erstellen_PruefeEingaben_Exception(-18);
            }

            #endregion

            return true;
        }

        /// <summary>
        /// Prüfe die Eingaben des Nutzenden für die Festplatten Einstellung, 
        /// wenn ein Fehler vorhanden ist wird eine Exception geworfen
        /// </summary>
        /// <returns></returns>
        internal bool Erstellen_PruefeEingabe_Festplatte()
        {
            // A value outside 0 to 4 matches no case and passes without a check.
            switch (_installation.SetOS.Einstellungen.AufteilungHDD)
            {
                case AufteilungFestplatte.C_GESAMT_HDD:
                    // Festplatte wird gesamt für C: verwendet
                    break;
                case AufteilungFestplatte.C_FIX_D_NO:
                    // C: ist vorgegeben, rest wird nicht genutzt
                    if (_installation.SetOS.Einstellungen.PartitonC_Groesse.Equals(0))
                        Erstellen_PruefeEingaben_Exception(-5);
                    break;
                case AufteilungFestplatte.C_FIX_D_REST:
                    // C: ist vorgegeben, rest wird zu D:
                    if (_installation.SetOS.Einstellungen.PartitonC_Groesse.Equals(0))
                        Erstellen_PruefeEingaben_Exception(-5);
                    break;
                case AufteilungFestplatte.D_FIX_C_REST:
                    // D: ist vorgegeben, rest wird zu C: 
                    if (_installation.SetOS.Einstellungen.PartitonD_Groesse.Equals(0))
                        Erstellen_PruefeEingaben_Exception(-34);
                    break;
                case AufteilungFestplatte.C_FIX_D_FIX:
                    // C: und D: ist vorgegeben
                    if (_installation.SetOS.Einstellungen.PartitonC_Groesse.Equals(0))
                        Erstellen_PruefeEingaben_Exception(-5);
                    if (_installation.SetOS.Einstellungen.PartitonD_Groesse.Equals(0))
                        Erstellen_PruefeEingaben_Exception(-34);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Prüft die Methode ob alles richtig eingepflegt wurde, wenn nicht wird eine Exception geworfen
        /// </summary>
        internal bool Erstellen_PruefeEingabe_WindowsEinstellung()
        {
            // Only the admin password is checked; an empty user name is not rejected here.
            if (_installation.SetOS.Logon_Admin.Password.Equals(""))
                Erstellen_PruefeEingaben_Exception(-17);
            return true;
        }

        /// <summary>
        /// Wirft eine Exception mit der Fehlermeldung zum Fehlercode
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        internal void Erstellen_PruefeEingaben_Exception(int errorCode, string arg1 = null, string arg2 = null)
        {
            // The indexer throws KeyNotFoundException when no message exists for errorCode. arg1
            // and arg2 fill {0} and {1}; unused placeholders are harmless, but the message text
            // must not hold more than two.
            string message = Hilfsklassen.Meldungen.Errors.errorMessages[errorCode];
            message = string.Format(message, arg1, arg2);

            // Exception werfen
            TORVETOExceptions.throwException_Erstellung(errorCode, message);
        }


        #endregion

        #region Erstelle Dateien und Ordner

        /// <summary>
        /// Erzeugt auf der TORVETO-Freigabe einen Ordner mit der ImageOrder des Nutzenden, 
        /// den Ordner gibt es, dies waere eine Verknuepfung die auf den Ordner im Freigabeordner (NAS) verweist.
        /// Muss gemacht werden vor Erstellung der Dateien, da der Pfadangugen im Script angegeben wird zum 
        /// Freigabeordner (NAS), und man will immer im Freigabeordner nachgucken was der Nutzende eingegeben hat.
        /// </summary>
        /// <param name="imageName">Name des Freigabe Ordner Stamm auf dem NAS, 
        /// von diesem wird ein Ordner auf dem Laufwerk der TORVETO-Freigabe erzeugt</param>
        internal void Erstellen_CreateFolderDriver(string imageName)
        {
            // Creates the driver folder on the share and the image's driver folder on the NAS,
            // then links the first to the second with a .lnk, so the scripts always read what the
            // user put on the NAS.
            string pathDriverFreigabe = Path.Combine(nas.NasFreigabe, P.TORVETO_Freigabe_Drivers);
            DKS_File.verzeichnisAnlegen(pathDriverFreigabe);

            // "imageordner" is a placeholder in the path resource; the replace is case-sensitive.
            string pathDriverNasee = Path.Combine(nas.NasFreigabe, P.DriversNas.Replace("imageordner", imageName));
            DKS_File.verzeichnisAnlegen(pathDriverNasee);

            string shortcutAddress = Path.Combine(pathDriverFreigabe, imageName);
            WshShell shell = new WshShell();
            // CreateShortcut only builds the object in memory; nothing is written until Save.
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutAddress + ".lnk");
            shortcut.TargetPath = pathDriverNasee;
            shortcut.Save();
        }
        #endregion
        #region Kopiere Dateien nach TORVETO-Freigabe

        /// <summary>
        /// Kopiert die Guard Dateien auf das Nas und alle Skripte aus einem Pfad (%PfadScriptsPCsoftware%)
        /// Pfad NAS: imageordner/02_Konfiguration/xx
        /// Voraussetzung für die Methode ist das der Freigabeorder da ist \TORVETO-Freigabe\ImageOrdner\00_Scripts
        /// </summary>
        /// <param name="installation"></param>
        /// <param name="path"></param>
        private void Erstellen_KopiereDateienNAS(Hilfsklassen.Nas nas, InstallationEintraege installation, string path)
        {
            // Freigabe NAS, im NAS
            string nasName = nas.NasFreigabe;

            // Guard Konfiguration kopieren
            string setupGuardPath = _installation.SetOS.Einstellungen.Guard_SetupPathX86;
            if (_installation.SetOS.System.Architektur64)
                setupGuardPath = _installation.SetOS.Einstellungen.Guard_SetupPathX64;


            // Only the file name is kept, so the setup lands flat in the configuration folder
            // whatever its source directory.
            string targetFilePath = Path.Combine(nasName, P.KonfigurationNas, Path.GetFileName(setupGuardPath));
            FileCopyFreigabe(setupGuardPath, targetFilePath, true);


            // Alle Skripts Kopieren
            string imageOrder = installation.SetOS.Einstellungen.ImageOrdner;
            string scriptPath = path;
            string targetDirectory = Path.Combine(nasName, P.ScriptsNas.Replace("imageordner", imageOrder));
            // GetFiles is not recursive; subfolders of the script path are not copied. It throws
            // if the path does not exist, before the target folder is made.
            string[] scripte = Directory.GetFiles(scriptPath);
            if (!Directory.Exists(targetDirectory))
                Directory.CreateDirectory(targetDirectory);


            foreach (string fileName in scripte)
            {
                string source = Path.Combine(scriptPath, Path.GetFileName(fileName));
                string target = Path.Combine(targetDirectory, Path.GetFileName(fileName));
                FileCopy_TorvetoFreigabe(source, target, true);
            }
        }
        #endregion
        #region Schreibe Dateien - PXE und AutoUnattend

        /// <summary>
        /// Fills the default PXE template with the image path, BCD path and memory value and writes
        /// it to the NAS.
        /// </summary>
        private void Write_PxeBoot_Default(Datei dat)
        {

            string source = Path.Combine(new string[] { Path.Combine(DKS_File.application_getVerzeichnisDKI(), dat.PfadVorlage) });
            string target = Path.Combine(nas.NasFreigabe, dat.Pfad);

            // Stream Pfade
            StreamReader file_source = new StreamReader(source);
            StreamWriter file_target = new StreamWriter(target);

            // Inhalt der Datei auf den Stream schreiben
            string inhalt = file_source.ReadToEnd();

            // Korrigiere falsche UNC Pfadangabe
            _pathWinPEImage = _pathWinPEImage.Replace("\\", "/");

            // Verschieden Anpassungen in der IPXE.XXX Datei
            inhalt = inhalt.Replace(PXE.VAR01_IMAGE, _pathWinPEImage);
            inhalt = inhalt.Replace(PXE.VAR02_BCD, _pathBCD);
            inhalt = inhalt.Replace(PXE.VAR03_MEM, _installation.SetGlobal.PxeMem);

            file_target.Write(inhalt);

            file_target.Close();
            file_source.Close();
        }

        /// <summary>
        /// Versucht eine Datei zu kopieren
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        /// <param name="overwrite"></param>
        internal void FileCopy_TorvetoFreigabe(string source, string dest, bool overwrite)
        {
            // Any copy failure becomes error -30 with the TORVETO share message and the original
            // message appended.
            try
            {
                File.Copy(source, dest, overwrite);
            }
            catch (Exception e)
            {
                TORVETOExceptions.throwException_Erstellung(-30, string.Format(Fehlermeldungen.Fehler_Kopieren_TORVETO_Freigabe, Environment.NewLine, e.Message));
            }
        }

        /// <summary>
        /// Versucht eine Datei zu kopieren
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        /// <param name="overwrite"></param>
        internal void FileCopyFreigabe(string source, string dest, bool overwrite)
        {
            // Same as FileCopy_TorvetoFreigabe but with the DKI copy message, used for the guard
            // setup.
            try
            {
                File.Copy(source, dest, overwrite);
            }
            catch (Exception e)
            {
                TORVETOExceptions.throwException_Erstellung(-30, string.Format(Fehlermeldungen.Fehler_Kopieren_DKI, Environment.NewLine, e.Message));
            }
        }
        #endregion

        #region Schreibe Dateien

        #region AutoUnattend

        /// <summary>
        /// Erstellt die BIOS bzw. UEFI AutoUnattend.xml Datei auf dem NAS.
        /// </summary>
        /// <param name="dateien"></param>
        internal void SchreibeDateien_AutoUnattend(List<Datei> dateien)
        {
            // BIOS is the default template; UEFI replaces it only when set.
            string vorlage = Dateinamen.VORLAGE_AUTOUNATTEND_BIOS;
            if (_installation.SetGlobal.UEFI)
                vorlage = Dateinamen.VORLAGE_AUTOUNATTEND_UEFI;
            // Throws NullReferenceException below if the list has no template with this name.
            Datei dat = SchreibeDateien_GetVersionIni(dateien, vorlage);

            string pathSource = Path.Combine(DKS_File.application_getVerzeichnisDKI(), dat.PfadVorlage);
            string pathTarget = Path.Combine(nas.NasFreigabe, dat.Pfad);

            // The template is copied first and AutoUnattend then edits the copy in place on the
            // NAS.
            FileCopy_TorvetoFreigabe(pathSource, pathTarget, true);

            AutoUnattend autoUnattend = new AutoUnattend(pathTarget, _installation);
            autoUnattend.Main();
        }

        #endregion

        #region EinstellungenCMD

        /// <summary>
        /// Erstellt die EinstellungenCMD.cmd Datei
        /// </summary>
        /// <param name="dateien"></param>
        internal void SchreibeDateien_EinstellungCMD(List<Datei> dateien, bool ist)
        {
            Datei dat = SchreibeDateien_GetVersionIni(dateien, Dateinamen.VORLAGE_EINSTELLUNGEN_CMD);

            string source = Path.Combine(DKS_File.application_getVerzeichnisDKI(), dat.PfadVorlage);
            string target = Path.Combine(nas.NasFreigabe, dat.Pfad);

            FileCopy_TorvetoFreigabe(source, target, true);

            // ist selects the IST or the DKS generator; both write into the copied template.
            if (ist) {
                Dateien.EinstellungenCMD_IST eINIST = new Dateien.EinstellungenCMD_IST(target, _installation, nas);
                eINIST.EinstellungCMD_Create();
            }
            else {
                Dateien.EinstellungenCMD_DKS eINDKS = new Dateien.EinstellungenCMD_DKS(target, _installation, nas);
                eINDKS.EinstellungCMD_Create();
            }
        }
        #endregion

        #region iPXE

        /// <summary>
        /// Kopiert die iPXE Dateien in den 
        /// Ordner des NAS und füllt diese mit den Vorgabewerten. 
        /// </summary>
        /// <param name="dateien"></param>
        internal void SchreibeDateien_iPXE(List<Datei> dateien)
        {
            if (_installation.SetGlobal.UEFI)
                SchreibeDateien_iPXE_UEFI(dateien);
            else
                SchreibeDateien_iPXE_BIOS(dateien);
        }

        /// <summary>
        /// Kopiert die iPXE Dateien für BIOS Systeme in den Ordner des NAS.
        /// </summary>
        /// <param name="dateien"></param>
        private void SchreibeDateien_iPXE_BIOS(List<Datei> dateien)
        {
            Datei dat = SchreibeDateien_GetVersionIni(dateien, Dateinamen.VORLAGE_IPXE_BOOT_BIOS);
            // Boot file is copied unchanged; only the bat template gets values filled in.
            SchreibeDateien_iPXE_Boot(dat);

            dat = SchreibeDateien_GetVersionIni(dateien, Dateinamen.VORLAGE_IPXE_BAT);
            Write_iPXE_bat(dat);
        }

        /// <summary>
        /// Kopiert die iPXE Dateien für UEFI Systeme in den Ordner des NAS.
        /// </summary>
        /// <param name="dateien"></param>
        private void SchreibeDateien_iPXE_UEFI(List<Datei> dateien)
        {
            Datei dat = SchreibeDateien_GetVersionIni(dateien, Dateinamen.VORLAGE_IPXE_BOOT_UEFI);
            SchreibeDateien_iPXE_Boot(dat);

            dat = SchreibeDateien_GetVersionIni(dateien, Dateinamen.VORLAGE_IPXE_BAT);
            Write_iPXE_bat(dat);
        }

        /// <summary>
        /// Füllt die Vorlage iPXE aus und kopiert es auf den NAS
        /// </summary>
        /// <param name="dat"></param>
        private void Write_iPXE_bat(Datei dat)
        {
            string source = Path.Combine(new string[] { Path.Combine(DKS_File.application_getVerzeichnisDKI(), dat.PfadVorlage) });
            string target = Path.Combine(nas.NasFreigabe, dat.Pfad);

            // Stream Pfade
            StreamReader file_source = new StreamReader(source);
            // Only the writer is closed; the reader stays open until it is collected.
            StreamWriter file_target = new StreamWriter(target);

            // Inhalt der Datei auf den Stream schreiben
            string inhalt = file_source.ReadToEnd();

            // Korrigiere falsche UNC Pfadangabe
            _pathWinPEImage = _pathWinPEImage.Replace("\\", "/");

            // Verschieden Anpassungen in der IPXE.XXX Datei
            inhalt = inhalt.Replace(PXE.VAR01_IMAGE, _pathWinPEImage);
            // Path.GetFileName also splits on '/', so the file name is still found after the
            // slashes were turned around.
            inhalt = inhalt.Replace(PXE.VAR06_IMAGE_DATEI, Path.GetFileName(_pathWinPEImage));
            
            inhalt = inhalt.Replace(PXE.VAR02_BCD, _pathBCD);

            // Each flag placeholder always gets either BOOL_TRUE or BOOL_FALSE, so none is left in
            // the output.
            if(_installation.HdgOS) inhalt = inhalt.Replace(PXE.VAR07_HDGOS, PXE.BOOL_TRUE);
            else inhalt = inhalt.Replace(PXE.VAR07_HDGOS, PXE.BOOL_FALSE);

            if (_installation.SetGlobal.UEFI) inhalt = inhalt.Replace(PXE.VAR04_UEFI, PXE.BOOL_TRUE);
            else inhalt = inhalt.Replace(PXE.VAR04_UEFI, PXE.BOOL_FALSE);

            if (_installation.SetGlobal.BeaufsichtigteInstallation) inhalt = inhalt.Replace(PXE.VAR05_SUPERVISE, PXE.BOOL_TRUE);
            else inhalt = inhalt.Replace(PXE.VAR05_SUPERVISE, PXE.BOOL_FALSE);

            file_target.Write(inhalt);

            file_target.Close();
        }



        /// <summary>
        /// Copies the boot template as it is, overwriting an older copy.
        /// </summary>
        private void SchreibeDateien_iPXE_Boot(Datei dat)
        {
            string source = Path.Combine(new string[] { Path.Combine(DKS_File.application_getVerzeichnisDKI(), dat.PfadVorlage) });
            string target = Path.Combine(nas.NasFreigabe, dat.Pfad);

            FileCopy_TorvetoFreigabe(source, target, true);
        }

        #endregion
        #region NetUse

        internal void SchreibeDateien_NetUse(List<Datei> dateien)
        {
            Datei dat = SchreibeDateien_GetVersionIni(dateien, Dateinamen.TORVETO10_Net_Use);
            string target = Path.Combine(nas.NasFreigabe, dat.Pfad);
            Hilfsklassen.NetUseCmd netUse = new Hilfsklassen.NetUseCmd(target, nas);
        }


        #endregion
        #region Ei.cfg

        internal void SchreibeDateien_EiCfg()
        {
            string target = Path.Combine(nas.NasFreigabe, P.AutounattendPfadNas.Replace("imageordner", _installation.SetOS.Einstellungen.ImageOrdner), "ei.cfg");

            // Comparison is exact and case-sensitive; any other edition leaves no ei.cfg, and an
            // older one is kept.
            if (_installation.SetOS.System.Windows_Edition == "Pro")
                FileCopy_TorvetoFreigabe(Path.Combine(_vorlagenPfad, Dateinamen.eiProf), target, true);
            if (_installation.SetOS.System.Windows_Edition == "Education")
                FileCopy_TorvetoFreigabe(Path.Combine(_vorlagenPfad, Dateinamen.eiEducation), target, true);
        }
        #endregion
        #region Unterstützende Methoden

        /// <summary>
        /// Returns null when no entry has that name; callers dereference it without a check.
        /// </summary>
        internal Datei SchreibeDateien_GetVersionIni(List<Datei> dateien, string nameDatei)
        {
            Datei dat = dateien.Find(d => d.Name == nameDatei);
            return dat;
        }

        #endregion

        #endregion


        #region For the StatusChanged-Event

        public event EventHandler<UpdateStatusBarEventArgs> StatusChanged;
        /// <summary>
        /// One shared args object; handlers get the same instance each time with only message
        /// changed.
        /// </summary>
        internal UpdateStatusBarEventArgs args = new UpdateStatusBarEventArgs();

        protected virtual void OnStatusChanged(UpdateStatusBarEventArgs e)
        {
            StatusChanged?.Invoke(this, e);
        }

        #endregion

        public void Bereinigen(List<Datei> listDat)
        {
            Erstelllen_PruefeNasEinrichtung(listDat);
            Datei max = listDat.Find(c => c.Name == Dateinamen.VORAGE_DEFAULT_NOINSTALL);
        }

    }
}
