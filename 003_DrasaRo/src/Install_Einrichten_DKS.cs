/*
 * Prepares the NAS share for an installation run by checking the entered settings, copying setup,
 * licence and script files onto the share and writing the configuration files there.
 * Erstellen_Main is the entry point and runs the stages in a fixed order, raising a status event
 * before each one. The input checks come first and the file writing comes last. The per-stage
 * methods share the _installation and nas fields set in the constructor. The encryption flag for
 * the DKS configuration is worked out in Erstellen_Main and passed down to SchreibeDateien_DKSCFG.
 */
using DrasaRo.Dateien;
using DrasaRo.Hilfsklassen;
using DrasaRo.Ressource;
using LanriRia;
using System;
using System.IO;
using System.Collections.Generic;

namespace DrasaRo
{
    /// <summary>
    /// Erstellt alle Dateien, Ordner und Einstellungen auf dem NAS damit mit TORVETO die Installation ausgeführt werden kann.
    /// </summary>
    public class Install_Einrichten_DKS : Install_Einrichten
    {

        /// <summary>
        /// Every argument defaults to null and is only stored here. Erstellen_Main later reads
        /// _installation and nas directly, so both must be set before it is called.
        /// </summary>
        public Install_Einrichten_DKS(Hilfsklassen.InstallationEintraege installation = null, Hilfsklassen.Nas nas = null, string vorlagenPfad = null, string scriptPfad = null)
        {
            this._vorlagenPfad = vorlagenPfad;
            this.scriptPfad = scriptPfad;
            this._installation = installation;
            this.nas = nas;
        }


        /// <summary>
        /// Wrapperfunktion zur Erstellung der DKS-Dateien
        /// </summary>
        /// <param name="dateien"></param>
        /// <param name="ListNoCrypt"></param>
        public void Erstellen_Main(List<Datei> dateien, List<string> ListNoCrypt)
        {
            // Each stage reuses the same args object: the message is replaced first and then the
            // status event is raised, so listeners see the name of a stage before that stage runs.
            args.message = UpdateMeldungen.EingabenPruefen;
            OnStatusChanged(args);
            Erstellen_PruefeEingaben_Main();

            args.message = "Prüfe NAS Einrichtung";
            OnStatusChanged(args);
            Erstelllen_PruefeNasEinrichtung(dateien);

            args.message = "Erstelle Verknüpfung zum Driver Ordner";
            OnStatusChanged(args);
            Erstellen_CreateFolderDriver(_installation.SetOS.Einstellungen.ImageOrdner);

            args.message = "Kopiere Dateien auf das NAS";
            OnStatusChanged(args);
            Erstellen_KopiereDateienNAS(nas, _installation, scriptPfad);

            args.message = UpdateMeldungen.EinstellungenSchreiben;
            OnStatusChanged(args);
            var quelleSetup = Path.Combine(_installation.SetOS.Einstellungen.Guard_Setupverzeichnis, Dateinamen.DRIVE_SETUP32);
            // crypt is true unless DksMSI.Check_ProduktVersion returns true for the 32-bit setup
            // file in the Guard setup directory, checked against ListNoCrypt. The flag only
            // affects how SchreibeDateien_DKSCFG writes the configuration.
            var crypt = !DksMSI.Check_ProduktVersion(quelleSetup, ListNoCrypt);
            Erstellen_SchreibeDateien(dateien, crypt);
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first one that returns false, so later
        /// checks are not evaluated.
        /// </summary>
        private bool Erstellen_PruefeEingaben_Main()
        {
            if (!Erstellen_PruefeEingabe_Installation()) { return false; }
            if (!Erstellen_PruefeEingabe_Festplatte()) { return false; }
            if (!Erstellen_PruefeEingabe_WindowsEinstellung()) { return false; }
            if (!Erstellen_PruefeEingabe_DKI()) { return false; }
            if (!Erstellen_PruefeEingabe_PCW()) { return false; }
            return true;
        }

        private bool Erstellen_PruefeEingabe_DKI()
        {
            // When the Guard installation is switched off, none of the share, group or logon
            // fields are checked.
            if (!_installation.SetOS.Einstellungen.Guard_Install) { return true; }

            if (_installation.SetOS.DKI_Freigabe.Name.Equals(string.Empty))
                Erstellen_PruefeEingaben_Exception(-6);
            if (_installation.SetOS.DKI_Freigabe.User.Equals(string.Empty))
                Erstellen_PruefeEingaben_Exception(-8);
            if (_installation.SetOS.DKI_Freigabe.Password.Equals(string.Empty))
                Erstellen_PruefeEingaben_Exception(-9);
            if (_installation.SetOS.Gruppe.Name.Equals(string.Empty))
                Erstellen_PruefeEingaben_Exception(-7);
            if (_installation.SetOS.Logon_DkiUser.User.Equals(string.Empty))
                Erstellen_PruefeEingaben_Exception(-14);
            if (_installation.SetOS.Logon_DkiUser.Password.Equals(""))
                Erstellen_PruefeEingaben_Exception(-15);
            // Error -26 is reported when either the DKI logon user or the standard logon user is
            // exactly "Benutzer". The comparison is case-sensitive, so "benutzer" passes.
            if (_installation.SetOS.Logon_DkiUser.User.Equals("Benutzer") || _installation.SetOS.Logon_StandardUser.User.Equals("Benutzer"))
                Erstellen_PruefeEingaben_Exception(-26);

            return true;
        }

        private bool Erstellen_PruefeEingabe_PCW()
        {
            if (!_installation.SetOS.Einstellungen.Guard_Install) { return true; }
            string path = null;
            // The setup path is taken from the x64 or x86 setting to match the target
            // architecture. An empty value reports -28 for x64 or -27 for x86, and a path that
            // does not exist reports -29.
            if (_installation.SetOS.System.Architektur64)
            {
                path = _installation.SetOS.Einstellungen.Guard_SetupPathX64;
                if (path.Equals(""))
                    Erstellen_PruefeEingaben_Exception(-28);

            }
            else
            {
                path = _installation.SetOS.Einstellungen.Guard_SetupPathX86;
                if (path.Equals(""))
                    Erstellen_PruefeEingaben_Exception(-27);
            }

            if (!DKS_File.fileExists(path))
                Erstellen_PruefeEingaben_Exception(-29, path);

            // The licence file must sit next to the setup file. For example, a setup at
            // D:\pcw\setup.msi means the licence is looked for as D:\pcw\ followed by
            // Dateinamen.DRIVE_LIZENZ.
            path = Path.Combine(Path.GetDirectoryName(path), Dateinamen.DRIVE_LIZENZ);
            if (!File.Exists(path))
                Erstellen_PruefeEingaben_Exception(-32);
            return true;
        }


        /// <summary>
        /// Überträgt die ausgewählten Daten bei aktivierung der Installation auf das NAS
        /// </summary>
        /// <param name="nas"></param>
        /// <param name="installation"></param>
        /// <param name="path">Scirptordner im TORVETO-Verzeichnis</param>
        private void Erstellen_KopiereDateienNAS(Hilfsklassen.Nas nas, Hilfsklassen.InstallationEintraege installation, string path)
        {
            var nasPfad = nas.NasFreigabe;
            // The setup and licence files are copied only when the Guard installation is enabled.
            // Both go into the configuration folder on the share and keep their original file
            // names.
            if (_installation.SetOS.Einstellungen.Guard_Install)
            {
                //PCW laden kopieren
                var quelleDksSetupNorm = Path.Combine(nasPfad, Pfade.KonfigurationNas);
                var dksSrcPath = _installation.SetOS.Einstellungen.Guard_SetupPathX64;
                // The x64 path is the default and is replaced by the x86 path only on 32-bit
                // targets, which matches the choice made in Erstellen_PruefeEingabe_PCW.
                if (!_installation.SetOS.System.Architektur64)
                    dksSrcPath = _installation.SetOS.Einstellungen.Guard_SetupPathX86;
                var ziel = Path.Combine(quelleDksSetupNorm, Path.GetFileName(dksSrcPath));
                FileCopyFreigabe(dksSrcPath, ziel, true);

                //PCW Lizenz kopieren
                dksSrcPath = _installation.SetOS.Lizenz.Name;
                ziel = Path.Combine(quelleDksSetupNorm, Path.GetFileName(dksSrcPath));
                FileCopyFreigabe(dksSrcPath, ziel, true);
            }

            //Script-Dateien kopieren
            var imageOrdner = installation.SetOS.Einstellungen.ImageOrdner;
            String quellverz = path;
            // The literal "imageordner" in the scripts path is replaced with the configured image
            // folder name. Replace is case-sensitive, so the placeholder must appear in exactly
            // that spelling.
            string zielverz = Path.Combine(nasPfad, Pfade.ScriptsNas.Replace("imageordner", imageOrdner));
            // Only files directly inside the script folder are copied; subfolders are not
            // included. The target folder is created first if it does not exist.
            String[] files = Directory.GetFiles(quellverz);
            if (!Directory.Exists(zielverz))
                Directory.CreateDirectory(zielverz);
            foreach (String file in files)
            {
                String quell = Path.Combine(quellverz, Path.GetFileName(file));
                String ziel = Path.Combine(zielverz, Path.GetFileName(file));
                FileCopy_TorvetoFreigabe(quell, ziel, true);
            }
        }



        /// <summary>
        /// Schreibt die Dateien für das NAS
        /// </summary>
        /// <param name="dateien"></param>
        /// <param name="crypt"></param>
        /// <returns></returns>
        private int Erstellen_SchreibeDateien(List<Datei> dateien, bool crypt)
        {
            // The files are written in this fixed order. The EinstellungCMD step always receives
            // false, and the method always returns 0.
            SchreibeDateien_AutoUnattend(dateien);
            SchreibeDateien_EinstellungCMD(dateien, false);
            SchreibeDateien_DKSCFG(dateien, crypt);
            SchreibeDateien_iPXE(dateien);
            SchreibeDateien_NetUse(dateien);
            SchreibeDateien_EiCfg();
            return 0;
        }

        private void SchreibeDateien_DKSCFG(List<Datei> dateien, bool crypt)
        {
            var dksConfig = SchreibeDateien_GetVersionIni(dateien, Dateinamen.VORLAGE_DKS_CONFIG);
            // The template path is relative to the DKI application directory and is resolved from
            // there.
            var dksSrcPath = Path.Combine(DKS_File.application_getVerzeichnisDKI(), dksConfig.PfadVorlage);

            var dksNasPath = Path.Combine(nas.NasFreigabe, dksConfig.Pfad);
            // The template is copied onto the share first, because DksConfigIni then writes its
            // settings into that copied file.
            FileCopy_TorvetoFreigabe(dksSrcPath, dksNasPath, true);

            var dksConfigini = new Dateien.DksConfigIni(dksNasPath, _installation);
            dksConfigini.schreibeConfig(crypt);
        }
    }
}
