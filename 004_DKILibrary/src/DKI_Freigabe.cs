/*
 * Checks and manages access to network shares. It probes write access to a directory, maps and
 * unmaps shares with the Windows "net use" command, and finds an unused drive letter. The
 * three-argument NetUse_Connect starts net itself and returns only its exit code. The overloads
 * with a message pass the same arguments plus the credentials to DKS_Programm.Start_User with a
 * 5000 ms limit. Get_LW_FirstFree yields a char of the kind that NetUse_Connect_LW and
 * NetUse_DisConnect take as their lw argument.
 */
using System;
using System.IO;
using IO = System.IO;

using System.Diagnostics;


namespace DKI_Library
{
  public class DKI_Freigabe
  {

    #region Freigabe-Zugriffe prüfen

    // Freigabe-Zugriffe prüfen (hier erfolgt nur ein Text-Datei im Bereich der Freigabe)
    private static string TEST_FREIGABE = "TestFreigabe.ini";

    /// <summary>
    /// Judges write access by creating and deleting TestFreigabe.ini in the directory; a missing
    /// directory returns false at once.
    /// </summary>
    public static bool TestFreigabeZugriff(string directory)
    {
      // wenn dir Freigabe nicht vorhanden ist
      if (!IO.Directory.Exists(directory)) return false;

      string file = TEST_FREIGABE;
      string anspr = Path.Combine(directory, file);
      // Creation errors are swallowed; the File.Exists check below alone decides the result.
      try
      {
        FileStream fs = File.Create(anspr);
        fs.Close();
      }
      catch (Exception )
      {
      }

      if (File.Exists(anspr))
      {
        // An exception from Delete is not caught and reaches the caller.
        File.Delete(anspr);
        return true;
      }
      else return false;

    }
    #endregion Freigabe-Zugriffe prüfen

    #region NetUse_Connect: Netzwerk anmelden

    /// <summary>
    /// Runs "net use" hidden through the shell, with the password as a plain argument, and returns
    /// net's exit code.
    /// </summary>
    public static int NetUse_Connect(string server, string user, string password)
    {
      Process proc = new Process();
      proc.StartInfo.FileName = "net";
      proc.StartInfo.Arguments = string.Format("use {0} /user:{1} {2}", server, user, password);
      proc.StartInfo.UseShellExecute = true;
      proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
      proc.Start();
      // WaitForExit(5000) returns even if net is still running. Reading ExitCode then throws, so
      // -1 means timeout or no exit code available.
      proc.WaitForExit(5000);
      int back;
      try
      {
        back = proc.ExitCode;
      }
      catch (Exception)
      {
        back = -1;
      }
      proc.Close();
      proc = null;

      return back;
    }


    /// <summary>
    /// Verbindung zur Freigabe mit Array[x] als StdOut und error
    /// </summary>
    /// <param name="server"></param>
    /// <param name="user"></param>
    /// <param name="password"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    public static int NetUse_Connect(string server, string user, string password, ref string message)
    {
      string Args = string.Format("use {0} /user:{1} {2}", server, user, password);

      // The result and message are whatever Start_User produces for "net" with these arguments.
      return LanriRia.DKS_Programm.Start_User("net", Args, user, password, ref message, 5000);

    }

    public static int NetUse_Connect_LW(char lw, string server, string user, string password, ref string message)
    {
      // For example, lw 'K' with server "\\srv\share", user "u" and password "p" gives "use K:
      // \\srv\share /user:u p".
      string Args = string.Format("use {0}: {1} /user:{2} {3}", lw, server, user, password);

      return LanriRia.DKS_Programm.Start_User("net", Args, user, password, ref message, 5000);

    }

    public static int NetUse_DisConnect(char lw, ref string message)
    {
      Process proc = new Process();
      proc.StartInfo.UseShellExecute = false;
      proc.StartInfo.RedirectStandardOutput = true;
      proc.StartInfo.RedirectStandardError = true;
      proc.StartInfo.CreateNoWindow = true;
      proc.StartInfo.FileName = "net";
      proc.StartInfo.Arguments = string.Format("use {0}: /DELETE", lw);
      proc.Start();
      // Standard error is drained asynchronously while standard output is read later, so a full
      // error pipe cannot keep net from exiting.
      var errorTask = proc.StandardError.ReadToEndAsync();
      proc.WaitForExit(5000);
      // ReadToEnd blocks until net closes its output, which can take longer than the 5 s wait.
      string cmdtext = proc.StandardOutput.ReadToEnd();

      try
      {
        int back = proc.ExitCode;
        // Exit code 0 puts net's normal output in message; any other code puts its error output
        // there.
        if (proc.ExitCode == 0) message = cmdtext;
        else message = errorTask.Result;
        proc.Close();
        proc = null;

        return back;
      }
      catch (Exception ex)
      {
        // An exception, such as net still running when ExitCode is read, returns -1 with the
        // exception text as message.
        message = ex.Message;
        return -1;
      }

    }

    #endregion NetUse_Connect: Netzwerk anmelden


    #region LW einen freien Laufwerksbuchstaben holen

    /// <summary>
    /// Starting at lw, uppercased, it steps through letters until it finds one that no existing
    /// drive uses. It returns true with lw set to that letter. With drives C and D and a start of
    /// 'C', the result is 'E'.
    /// </summary>
    public static bool Get_LW_FirstFree(ref char lw)
    {
      lw = Convert.ToChar((lw.ToString()).ToUpper());
      char muster = 'Z';

      DriveInfo[] drives = DriveInfo.GetDrives();

      // 'Z' is never tested: if every letter before it is taken, the method returns false with lw
      // left at 'Z'.
      while (lw != muster)
      {
        DriveInfo d1 = new DriveInfo(lw.ToString());

        bool free = false;
        // Despite its name, 'free' becomes true when some drive's name starts with the current
        // letter, i.e. the letter is in use.
        foreach (DriveInfo d2 in drives)
        {
          char x = Convert.ToChar(d2.Name.Substring(0, 1).ToUpper());
          if (x == lw)
          {
            free = true;
            break;
          }

        }
        if (!free)
        {
          return true;
        }
        lw = (char)(lw + 1);
      }
      return false;
    }

    #endregion LW einen freien Laufwerksbuchstaben holen
  }
}
