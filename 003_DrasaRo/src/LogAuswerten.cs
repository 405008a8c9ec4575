/*
 * Reads a PC's installation log from the share's log folder and reduces it to one status code.
 * Main resets the shared static step fields, ReadFile fills them from lines that contain known
 * step markers, and Get_ReturnCode judges them: any step still null means not finished, all
 * accepted values mean done, and anything else means an error. Optional steps the caller switches
 * off are preset to "0", so they count as passed.
 */
namespace DrasaRo {
  using System;
  using System.IO;
  using System.Security.Principal;
  using LanriRia;
  using SQL_Library;
  using DrasaRo.Hilfsklassen;
  using DrasaRo.Ressource;
  using P = DrasaRo.Ressource.Pfade;

  /// <summary>
  /// Methode zur Ausweretung des Log logs
  /// </summary>
  public static class LogAuswerten {


    /// <summary>
    /// Status codes returned by Main. Main returns 3 when no log file exists for the PC.
    /// </summary>
    public static int CODE_FERTIG_OK = 0;
    public static int CODE_FERTIG_ERROR = 1;
    public static int CODE_NICHT_FERTIG = 2;
    public static int CODE_UNBESTIMMT = 3;

    /// <summary>
    /// Last reported value for each step, taken from the text after "=" in its log line. Null means
    /// the step has not been logged yet.
    /// </summary>
    private static string _pcNameAuslesen = null;
    private static string _pcNameÄndern = null;
    private static string _netzwerkZuordnen = null;
    private static string _desktopIcons = null;
    private static string _benutzerAnlegen = null;
    private static string _windowsAktivieren = null;
    private static string _hdguard = null;
    private static string _pcwächter = null;
    private static string _uefi = null;
    private static string _domainJoin = null;

    /// <summary>
    /// Flags for the optional steps (UEFI boot order, HD guard, PC guard, domain join) that the
    /// caller expects to find in the log.
    /// </summary>
    private static bool _setUefi;
    private static bool _setHDGUARD;
    private static bool _setPCW;
    private static bool _setDomain;

    /// <summary>
    /// Liest die Log Datei des PCs auf der Freigabe aus und wertet den Stand der Installation aus
    /// </summary>
    ///<returns>
    ///Gibt den Status der Installation zurück:
    ///###           
    ///0  Sollte die Installation erfolgreich sein.         
    ///##
    ///1  Sollte die Installation ein Error haben.
    ///##
    ///2  Installation ist nicht abgeschlossen. 
    ///##
    ///3  Log Datei exestiert nicht.         
    ///############
    ///</returns>
    public static int Main(string torveto_Freigabe, string pcName, bool setUefi, bool setPCW, bool setHDGUARD, bool setDomain)
    {

      _setUefi = setUefi;
      _setHDGUARD = setHDGUARD;
      _setPCW = setPCW;
      _setDomain = setDomain;

      // All step values are static, so each call resets them before reading. Otherwise values from
      // the previous PC's log would carry over.
      _pcNameAuslesen = null;
      _pcNameÄndern = null;
      _netzwerkZuordnen = null;
      _desktopIcons = null;
      _benutzerAnlegen = null;
      _windowsAktivieren = null;
      _hdguard = null;
      _pcwächter = null;
      _uefi = null;
      _domainJoin = null;

      // The log file is named after the PC, e.g. pcName "PC01" reads "PC01.txt" in the share's
      // logs folder.
      string pfad = Path.Combine(torveto_Freigabe, P.TORVETO_Freigabe_Logs, pcName + ".txt");

      if (!File.Exists(pfad))
      {
        return LogAuswerten.CODE_UNBESTIMMT;
      }

      ReadFile(pfad);

      return Get_ReturnCode();
    }

    /// <summary>
    /// Liest die Zeilen der LogDatei pfad und Speichert die variabeln ab
    /// </summary>
    private static void ReadFile(string pfad)
    {
      string eingabe = null;
      StreamReader file = new StreamReader(pfad);

      // Disabled optional steps start as "0" and their log lines are skipped below, so they never
      // hold back the OK result.
      if (!_setPCW) _pcwächter = "0";
      if (!_setHDGUARD) _hdguard = "0";
      if (!_setUefi) _uefi = "0";
      if (!_setDomain) _domainJoin = "0";

      // If reading throws, the loop stops and the values read so far are kept. A partly read log
      // therefore usually gives "not finished".
      try
      {
        while ((eingabe = file.ReadLine()) != null)
        {
          // Each check is independent, so a line holding several markers sets each of them. A
          // later line for the same step overwrites the earlier value.
          if (eingabe.Contains(LogMeldungen.PcNameAuslesen)) ReadFile_Get_ReturnCode(eingabe, ref _pcNameAuslesen);

          if (eingabe.Contains(LogMeldungen.PcNameAendern)) ReadFile_Get_ReturnCode(eingabe, ref _pcNameÄndern);

          if (eingabe.Contains(LogMeldungen.BenutzerAnlegen)) ReadFile_Get_ReturnCode(eingabe, ref _benutzerAnlegen);

          if (eingabe.Contains(LogMeldungen.NetzwerkZuordnen)) ReadFile_Get_ReturnCode(eingabe, ref _netzwerkZuordnen);

          if (eingabe.Contains(LogMeldungen.DesktopIcons)) ReadFile_Get_ReturnCode(eingabe, ref _desktopIcons);

          if (eingabe.Contains(LogMeldungen.WindowsAktivieren)) ReadFile_Get_ReturnCode(eingabe, ref _windowsAktivieren);

          if (eingabe.Contains(LogMeldungen.HDGUARD) && _setHDGUARD) ReadFile_Get_ReturnCode(eingabe, ref _hdguard);

          if (eingabe.Contains(LogMeldungen.PCWAECHTER) && _setPCW) ReadFile_Get_ReturnCode(eingabe, ref _pcwächter);

          if (eingabe.Contains(LogMeldungen.UEFIbootOrder) && _setUefi) ReadFile_Get_ReturnCode(eingabe, ref _uefi);

          if (eingabe.Contains(LogMeldungen.DomainJoin) && _setDomain) ReadFile_Get_ReturnCode(eingabe, ref _domainJoin);

        }
      }
      catch
      {
      }
      file.Close();
    }

    /// <summary>
    /// Gibt den Rückgabecode aus der Zeile aus
    /// </summary>
    /// <param name="line"></param>
    /// <returns></returns>
    private static void ReadFile_Get_ReturnCode(string line, ref string returnCode)
    {
      // Lines without '=' are ignored. Example: "Benutzer anlegen = 0  " gives "0" (surrounding
      // spaces removed).
      if (!line.Contains("=")) return;
      // Everything after the first "=" is kept, so "a = b = c" yields "b = c". Lines without "="
      // leave the previous value unchanged.
      returnCode = line.Substring(line.IndexOf("=") + 1).Trim();
    }

    /// <summary>
    /// Gibt die Nummer je nach Schritt aus
    /// </summary>
    /// <returns></returns>
    private static int Get_ReturnCode()
    {
      // A missing value takes priority over a failure: a log with one step at "1" and another step
      // absent returns 2, not 1.
      if ((_pcNameÄndern == null) ||
          (_pcNameAuslesen == null) ||
          (_benutzerAnlegen == null) ||
          (_netzwerkZuordnen == null) ||
          (_desktopIcons == null) ||
          (_windowsAktivieren == null) ||
          (_hdguard == null) ||
          (_pcwächter == null) ||
          (_uefi == null) ||
          (_domainJoin == null))
      {
        return LogAuswerten.CODE_NICHT_FERTIG;
      }
      else if (_pcNameÄndern.Equals("0") &&
               _pcNameAuslesen.Equals("0") &&
               _benutzerAnlegen.Equals("0") &&
               _netzwerkZuordnen.Equals("0") &&
               _desktopIcons.Equals("0")  &&
               _pcwächter.Equals("0") &&
               _hdguard.Equals("0") &&
               _uefi.Equals("0") &&
               _domainJoin.Equals("0") &&
              (_windowsAktivieren.Contains("erfolgreich installiert") || _windowsAktivieren.Contains("Leerer") || _windowsAktivieren.Equals("0")))
      {
        // Windows activation passes when its value is "0" or contains "erfolgreich installiert" or
        // "Leerer". Every other step must be exactly "0", so "00" fails.
        return LogAuswerten.CODE_FERTIG_OK;
      }
      else
      {
        // Reached when every step was logged but at least one value is not accepted, e.g. a PC
        // name change reported as "5".
        return LogAuswerten.CODE_FERTIG_ERROR;
      }
    }

  }
}
