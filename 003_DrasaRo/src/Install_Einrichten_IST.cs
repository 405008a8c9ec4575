namespace DrasaRo {
  using System;
  using System.Collections.Generic;
  using System.IO;
  using DrasaRo.Dateien;
  using DrasaRo.Hilfsklassen;
  using LanriRia;

  /// <summary>
  /// holt die benötigten Vorlagen aus der Freigabe, prüft die Eingaben der Nutzer,
  /// kopiert die benötigten Dateien/Skripte in die benötigtetn Freigaben
  /// Bindet die Konfiguration in die Vorlage ein
  /// Kommuniziert mit der MainForm.cs
  /// </summary>
  public class Install_Einrichten_IST: Install_Einrichten {

    #region Konstruktor

    /// <summary>
    /// Konstruktor der Installations Klasse IST Version
    /// </summary>
    /// <param name="installation"></param>
    /// <param name="nas"></param>
    /// <param name="vorlagenPfad"></param>
    /// <param name="scriptPfad"></param>
    public Install_Einrichten_IST(InstallationEintraege installation = null, Nas nas = null, string vorlagenPfad = null,  string scriptPfad = null) {

      // All arguments are optional, but the build steps dereference installation and nas, so both
      // must be set before Erstellen_Main.
      _vorlagenPfad = vorlagenPfad;
      this.scriptPfad = scriptPfad;
      _installation = installation;
      this.nas = nas;

    }

    #endregion
    #region Erstelle das Images

    /// <summary>
    /// Erstellt für das IST System die notwendigen Vorbereitungen für Scripte und Autounattend.xml etc.
    /// </summary>
    public void Erstellen_Main(List<Datei> dateien, List<string> ListNoCrypt) {

      // Prüfe die Eingaben der YML Datei, bei Fehler einer Exception
      args.message = Ressource.UpdateMeldungen.EingabenPruefen;
      OnStatusChanged(args);
      // The checks throw on the first error, so nothing is written to the NAS with invalid input.
      Erstellen_PruefeEingaben();

      // Prüfe HDDImages auf dem NAS Strucktur müsste existieren
      args.message = "Prüfe NAS Einrichtung";
      OnStatusChanged(args);
      // Must run before the files are written, as it sets the WinPE and BCD paths for the iPXE
      // templates.
      Erstelllen_PruefeNasEinrichtung(dateien);

      // Erzeuge Freigabeotdner mit der Verknüpfung zum NAS Ordner
      args.message = "Erstelle Verknüpfung zum Driver Ordner";
      OnStatusChanged(args);
      Erstellen_CreateFolderDriver(_installation.SetOS.Einstellungen.ImageOrdner);

      // Schreibe alle Scripte in Freigabeordner \TORVETO-Freigabe\ImageOrder\00_Scripts 
      args.message = "Kopiere Dateien auf das NAS";
      OnStatusChanged(args);
      Erstellen_KopiereDateienNAS(nas, _installation, scriptPfad);

      // Schreibe alle notwendigen iPXE/ unattend.XML etc. auf den Freigabeordner ImageOrder/02_KonfigImages
      args.message = Ressource.UpdateMeldungen.EinstellungenSchreiben;
      OnStatusChanged(args);
      Erstellen_SchreibeDateien(dateien);
    }

    /// <summary>
    /// Prüft das alle <b>Eingaben korrekte sind</b>, wenn nicht wird eine Exception geworfen, 
    /// eine Liste von Fehler erzeugt oder ein Error gesetzt.
    /// </summary>
    /// <returns></returns>
    private bool Erstellen_PruefeEingaben() {

      // PruefeEingabe TOP Left
      if (!Erstellen_PruefeEingabe_Installation())
        return false;

      // PruefeEingabe TOP Middle
      if (!Erstellen_PruefeEingabe_Festplatte())
        return false;

      // PruefeEingabe TOP Right
      if (!Erstellen_PruefeEingabe_WindowsEinstellung())
        return false;

      // Prüfe HDG
      if (!Erstellen_PruefeEingabe_HDG())
        return false;

      return true;
    }

    /// <summary>
    /// Prüfe die Eingaben des Nutzenden zur Anpassung vom HDG Update.
    /// </summary>
    /// <returns></returns>
    private bool Erstellen_PruefeEingabe_HDG() {

      // Guard setup paths are checked only when the guard is to be installed.
      if (!_installation.SetOS.Einstellungen.Guard_Install)
        return true;

      #region Prüfe die Guard Setup Dateien

      // Prüfe Setup Pfade
      if (_installation.SetOS.System.Architektur64) {
        if (_installation.SetOS.Einstellungen.Guard_SetupPathX64.Equals(""))
          Erstellen_PruefeEingaben_Exception(-28);

        // Existence is checked on the path as given, which may be a UNC path reachable from this
        // machine.
        if (!DKS_File.fileExists(_installation.SetOS.Einstellungen.Guard_SetupPathX64))
          Erstellen_PruefeEingaben_Exception(-29, _installation.SetOS.Einstellungen.Guard_SetupPathX64);
      }
      else {
        if (_installation.SetOS.Einstellungen.Guard_SetupPathX86.Equals(""))
          Erstellen_PruefeEingaben_Exception(-28);

        if (!DKS_File.fileExists(_installation.SetOS.Einstellungen.Guard_SetupPathX86))
          Erstellen_PruefeEingaben_Exception(-29, _installation.SetOS.Einstellungen.Guard_SetupPathX86);
      }
      #endregion

      return true;
    }

    #endregion
    #region Erstelle Dateien und Ordner

    /// <summary>
    /// Kopiert die Guard Dateien auf das Nas und alle Skripte aus einem Pfad (%PfadScriptsPCsoftware%)
    /// Pfad NAS: imageordner/02_Konfiguration/xx
    /// Voraussetzung für die Methode ist das der Freigabeorder da ist \TORVETO-Freigabe\ImageOrdner\00_Scripts
    /// </summary>
    /// <param name="installation"></param>
    /// <param name="path"></param>
    private void Erstellen_KopiereDateienNAS(Hilfsklassen.Nas nas, InstallationEintraege installation, string path) {

      // Freigabe NAS, im NAS
      string nasName = nas.NasFreigabe;

      // Guard Konfiguration kopieren
      if (_installation.SetOS.Einstellungen.Guard_Install) {
        string setupGuardPath = _installation.SetOS.Einstellungen.Guard_SetupPathX86;
        if (_installation.SetOS.System.Architektur64)
          setupGuardPath = _installation.SetOS.Einstellungen.Guard_SetupPathX64;

        string targetFilePath = Path.Combine(nasName, Ressource.Pfade.KonfigurationNas, Path.GetFileName(setupGuardPath));
        FileCopyFreigabe(setupGuardPath, targetFilePath, true);
      }

      // Alle Skripts Kopieren
      string imageOrder = installation.SetOS.Einstellungen.ImageOrdner;
      string scriptPath = path;
      string targetPathScripts = Path.Combine(nasName, Ressource.Pfade.ScriptsNas.Replace("imageordner", imageOrder));
      string[] scripte = Directory.GetFiles(scriptPath);

      if (!Directory.Exists(targetPathScripts))
        Directory.CreateDirectory(targetPathScripts);

      #region Schreibe die Scripte


      foreach (string fileName in scripte) {
        string source = Path.Combine(scriptPath, Path.GetFileName(fileName));
        string target = Path.Combine(targetPathScripts, Path.GetFileName(fileName));
        FileCopy_TorvetoFreigabe(source, target, true);
      }

      #endregion
    }
    #endregion
    #region Schreibe Dateien

    /// <summary>
    /// Erstellt die Dateien für die IST Installation
    /// </summary>
    /// <param name="dateien"></param>
    /// <returns></returns>
    private int Erstellen_SchreibeDateien(List<Datei> dateien) {

      // AutoUnattend comes first; ei.cfg is written last into the same autounattend folder.
      SchreibeDateien_AutoUnattend(dateien);
      SchreibeDateien_EinstellungCMD(dateien, true);
      SchreibeDateien_iPXE(dateien);
      SchreibeDateien_NetUse(dateien);

      SchreibeDateien_EiCfg();
      return 0;
    }

    #endregion
  }
}
