/*
 * Handles two setup tasks. The first writes the customer logon license values into DKI.ini next to
 * the running program. The second reads a package's DksPacket.ini, and an optional DksPacket.txt,
 * out of its zip file into a TabellePaket record. Logon_Kunde_Set records its outcome as a
 * LogonError code in the Lizenz section, so a caller can read the ini to see why a call failed.
 * GetDs_fromPaket extracts into a caller-given temporary directory and fills the record from the
 * PACKET and RETURN_CODE sections. It then uses GetHinweis and WriteDs_PaketIni to copy the raw
 * text of both files into the record.
 */
using System;
using System.Text;

using System.IO;

using System.Reflection;

namespace DKI_Library
{
  public class DKI_FTP
  {
    #region Logon von Kunde einstellen

    public static bool Logon_Kunde_Set(string strSettings)
    {
      try
      {

        // DKI.ini is resolved against the entry assembly's directory, not the current working
        // directory.
        string dKI_IniFile = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "DKI.ini");

        LanriRia.DKSIniFile inifile = new LanriRia.DKSIniFile(dKI_IniFile);

        // Code 9 is written first, so an exception further down leaves 9 behind rather than the
        // result of an earlier call. The outer catch turns that exception into false.
        inifile.IniWriteValue("Lizenz", "LogonError", "9");

        // Input has the form "customer number,months", e.g. "12345,6"; fields after the second are
        // ignored.
        string[] arStr = strSettings.Split(',');
        if (arStr.Length < 2)
        {
          inifile.IniWriteValue("Lizenz", "LogonError", "1");
          return false;
        }

        string kundennummer = arStr[0];
        // Only the length is checked, not that the characters are digits: "1234,6" gives code 2,
        // while "ABCDE,6" passes.
        if (kundennummer.Length != 5)
        {
          inifile.IniWriteValue("Lizenz", "LogonError", "2");
          return false;
        }

        int monate = 0;
        try
        {
          // Convert.ToInt32 throws on text such as "6x" or an empty field. That case maps to code
          // 3, the same code the range check below uses.
          monate = Convert.ToInt32(arStr[1]);
        }
        catch
        {
          inifile.IniWriteValue("Lizenz", "LogonError", "3");
          return false;
        }

        // Only 1 to 12 months are accepted, so "12345,13" and "12345,0" both end with code 3.
        if (monate <= 0 || monate > 12)
        {
          inifile.IniWriteValue("Lizenz", "LogonError", "3");
          return false;
        }

        string dateCheck, dateCheckNext, key;

        // Both dates use the current culture's short date format, so the stored texts and the key
        // depend on the machine's regional settings.
        dateCheck = DateTime.Now.ToShortDateString();

        // Ablaufdatum plus Anzahl Monate
        dateCheckNext = DateTime.Now.AddMonths(monate).ToShortDateString();

        // Kundennummer und Datum als Key
        key = kundennummer + dateCheck;

        // The expiry date text is encrypted with a key of customer number plus today's date text.
        // Those two strings are stored unencrypted below as LogonKundennummer and LogonDateCheck.
        dateCheckNext = LanriRia.DKSCrypt.Crypt(dateCheckNext, key);

        inifile.IniWriteValue("Lizenz", "LogonKundennummer", kundennummer);
        inifile.IniWriteValue("Lizenz", "LogonDateCheck", dateCheck);
        inifile.IniWriteValue("Lizenz", "LogonDateCheckNext", dateCheckNext);
        // The success code 0 is written only after all three logon values are in the file.
        inifile.IniWriteValue("Lizenz", "LogonError", "0");
        inifile = null;
        return true;
      }
      catch
      {
        return false;
      }
    }

    #endregion Logon von Kunde einstellen

    #region INI-Datei aus einem Zip-File holen

    public static bool GetDs_fromPaket(string pathPaket, string directoryTmp, ref SQL_Library.Typ.TabellePaket dsPaket)
    {
      // Returns false without touching dsPaket when DksPacket.ini cannot be extracted from the
      // zip.
      if (!LanriRia.DKSzipFile.extractFileOfZipfile(directoryTmp, pathPaket, "DksPacket.ini")) return false;

      string file_Ini = Path.Combine(directoryTmp, "DksPacket.ini");


      LanriRia.DKSIniFile iniFile = new LanriRia.DKSIniFile(file_Ini);
      // ini-Datei kann auch ohne Name aufgebaut sein
      dsPaket.Name = iniFile.IniReadValue("PACKET", "Name", "");
      dsPaket.ID = iniFile.IniReadValue("PACKET", "ID", "");
      dsPaket.Version = iniFile.IniReadValue("PACKET", "Version", "");
      dsPaket.Creator = iniFile.IniReadValue("PACKET", "Creator", "");
      dsPaket.DateiName = iniFile.IniReadValue("PACKET", "Install", "");
      // Uninstall stays true only when UninstallCmd has some text.
      dsPaket.Uninstall = true;
      if (iniFile.IniReadValue("PACKET", "UninstallCmd", "") == "") dsPaket.Uninstall = false;

      dsPaket.Konfigurationspaket = false;
      // Only the exact, case-sensitive value "Wartung" marks a configuration package.
      if (iniFile.IniReadValue("PACKET", "Typ", "") == "Wartung") dsPaket.Konfigurationspaket = true;

      // The OK return code comes from RETURN_CODE/OK, else from PACKET/RetCodeOK, else "0". For
      // example, with only RetCodeOK=3010 present the result is 3010.
      string str = iniFile.IniReadValue("RETURN_CODE", "OK", "");
      if (str == "") str = iniFile.IniReadValue("PACKET", "RetCodeOK", "");
      if (str == "") str = "0";
      // Convert.ToUInt32 throws on negative or non-numeric text, and nothing in this method
      // catches it.
      dsPaket.ReturCodeOK = Convert.ToUInt32(str);

      // Priority, date and visibility are not in the ini and get fixed starting values here.
      dsPaket.Prioritaet = 3;
      dsPaket.Datum = DateTime.Now.Date;
      dsPaket.NotShown = false;

      // DksPacket.txt is optional; when it is absent, Hiweis keeps whatever value the caller
      // passed in.
      if (LanriRia.DKSzipFile.extractFileOfZipfile(directoryTmp, pathPaket, "DksPacket.txt"))
      {
        dsPaket.Hiweis = GetHinweis(Path.Combine(directoryTmp, "DksPacket.txt"));
      }

      // Runs after all fields are set and stores the complete ini text in PaketIni.
      WriteDs_PaketIni(file_Ini, ref dsPaket);

      return true;
    }

    /// <summary>
    /// Replaces dsPaket.PaketIni with the file's text read with Encoding.Default, each line ended
    /// by CRLF. On a read error it returns false, and the lines appended before the failure stay in
    /// PaketIni.
    /// </summary>
    public static bool WriteDs_PaketIni(string pathDksPaketIni, ref SQL_Library.Typ.TabellePaket dsPaket)
    {
      LanriRia.DKSIniFile iniFile = new LanriRia.DKSIniFile(pathDksPaketIni);
      dsPaket.PaketIni = "";
      try
      {
        using (System.IO.StreamReader sr = new System.IO.StreamReader(iniFile.path, Encoding.Default))
        {
          // Text bis EOF lesen
          string line;
          while ((line = sr.ReadLine()) != null) dsPaket.PaketIni = dsPaket.PaketIni + line + "\r\n";
          // Schließen (wird automatisch vom using() gemacht)
          return true;
        }
      }
      catch (Exception)
      {
        return false;
      }

    }

    /// <summary>
    /// Returns the text file line by line with CRLF endings, e.g. lines "a" and "b" give
    /// "a\r\nb\r\n".
    /// </summary>
    private static string GetHinweis(string path)
    {
      LanriRia.DKSIniFile iniFile = new LanriRia.DKSIniFile(path);

      string Msg = "";

      try
      {
        using (System.IO.StreamReader sr = new System.IO.StreamReader(iniFile.path, Encoding.Default))
        {
          // Text bis EOF lesen
          string line;
          while ((line = sr.ReadLine()) != null)
          {
            Msg = Msg + line + "\r\n";
          }
          // Text made only of spaces, CR and LF counts as empty, so a file of blank lines yields
          // "". Tabs are not trimmed and keep the text.
          if (Msg.TrimStart(' ', '\n', '\r') == "") return "";
          // Schließen (wird automatisch vom using() gemacht)
          return Msg;
        }
      }
      catch (Exception)
      {
        // On a read error the lines collected so far are returned instead of an empty string.
        return Msg;
      }

    }

    #endregion INI-Datei aus einem Zip-File holen

  }
}
