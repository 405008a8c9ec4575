/*
 * Starts external programs without a window, captures their standard output and error, and returns
 * the exit code. The ref-message overloads turn start errors, and an exit code read before the
 * process has ended, into -1 with the exception text. They pass back only one of the two streams,
 * chosen by the exit code. The out overload returns both streams and lets exceptions through.
 * DRANODOR_Freigabe builds its net use calls on these methods.
 */
using System;

using System.Diagnostics;

using System.Security;
using System.Text;

namespace LanriRia
{
    public class DRANODOR_Programm
    {
        public DRANODOR_Programm()
        {
        }

        #region Programm

        public static int Start(string fileName, string arg, ref string message, int wait = 0)
        {
            Process pro = new Process();
            pro.StartInfo.FileName = fileName;
            pro.StartInfo.Arguments = arg;
            pro.StartInfo.UseShellExecute = false;
            pro.StartInfo.CreateNoWindow = true;
            pro.StartInfo.RedirectStandardOutput = true;
            pro.StartInfo.RedirectStandardError = true;

            try
            {
                pro.Start();
                // Both pipes are drained in the background before waiting, so a child that fills
                // one pipe cannot stall while the other is being waited on.
                var outputTask = pro.StandardOutput.ReadToEndAsync();
                var errorTask = pro.StandardError.ReadToEndAsync();
                // Waits at most wait milliseconds; with the default of 0 it returns at once. If
                // the process is still running, ExitCode throws, and the catch turns that into -1.
                pro.WaitForExit(wait);

                int ret = pro.ExitCode;
                // Only one stream is given back: standard output on exit code 0, standard error
                // otherwise.
                if (ret == 0)
                    message = outputTask.Result;
                else
                    message = errorTask.Result;

            }
            catch (Exception ex)
            {
                message = ex.Message;
                return -1;
            }

            // Reached only when ExitCode was already readable inside the try, so this returns the
            // same value as ret.
            return pro.ExitCode;
        }

        /// <summary>
        /// No exception handling here, so start failures reach the caller.
        /// </summary>
        public static int Start(string fileName, string arg, out string messageOutput, out string messageError, int wait = 0)
        {
            messageOutput = null;
            messageError = null;

            Process pro = new Process();
            pro.StartInfo.FileName = fileName;
            pro.StartInfo.Arguments = arg;
            pro.StartInfo.UseShellExecute = false;
            pro.StartInfo.CreateNoWindow = true;
            pro.StartInfo.RedirectStandardOutput = true;
            pro.StartInfo.RedirectStandardError = true;

            pro.Start();
            // Only standard error is read in the background; standard output is then read
            // synchronously, which blocks until the child closes it, whatever the wait value.
            var errorTask = pro.StandardError.ReadToEndAsync();
            pro.WaitForExit(wait);

            messageOutput = pro.StandardOutput.ReadToEnd();
            messageError = errorTask.Result;
            // the output is read to its end; the exit code is there once the process has ended
            pro.WaitForExit();

            return pro.ExitCode;
        }

        public static int Start_User(string fileName, string arg, string user, string pw, ref string message, int wait = 0)
        {
            // Copies the password char by char into a SecureString, which
            // ProcessStartInfo.Password requires; a null pw throws here, before the try.
            SecureString passwordSecureString = new SecureString();
            foreach (char c in pw)
            {
                passwordSecureString.AppendChar(c);
            }

            Process pro = new Process();
            pro.StartInfo.FileName = fileName;
            pro.StartInfo.Arguments = arg;
            pro.StartInfo.UseShellExecute = false;
            pro.StartInfo.CreateNoWindow = true;
            pro.StartInfo.RedirectStandardOutput = true;
            pro.StartInfo.RedirectStandardError = true;

            pro.StartInfo.UserName = user;
            pro.StartInfo.Password = passwordSecureString;

            try
            {
                pro.Start();
                pro.WaitForExit(wait);

                // Both streams are read only after the timed wait; as in Start, a process that is
                // still running makes ExitCode throw and gives -1.
                int ret = pro.ExitCode;
                if (ret == 0)
                    message = pro.StandardOutput.ReadToEnd();
                else
                    message = pro.StandardError.ReadToEnd();
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return -1;
            }

            return pro.ExitCode;
        }
        #endregion
        #region Freigabe

        /// <summary>
        /// Freigabe als Laufwerk verbinden
        /// </summary>
        /// <param name="lw">Laufwerksbuchstabe z.B. "z"</param>
        /// <param name="server">Server-Freigabe (Pfad)</param>
        /// <param name="user">Benutzer</param>
        /// <param name="password">Passwort</param>
        /// <param name="message">Fehlermelung</param>
        /// <returns>Proframmausführung erfgolreich?</returns>
        public static int NetUse_Connect_LW(char lw, string server, string user, string password, ref string message)
        {
            string arg;

            // Builds the same command line as DRANODOR_Freigabe.NetUse_Connect_LW, for example:
            // use X: "\\srv\share" /user:"u" "pw". It runs as that user with a 5000 ms wait.
            arg = String.Format("use {0}: {1} /user:{2} {3}", lw, Argument_Quote(server), Argument_Quote(user), Argument_Quote(password));
            return Start_User("net", arg, user, password, ref message, 5000);
        }

        /// <summary>
        /// Uses the same quoting rules as DRANODOR_Freigabe.Argument_Quote.
        /// </summary>
        private static string Argument_Quote(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;

            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }


        #endregion
    }
}
