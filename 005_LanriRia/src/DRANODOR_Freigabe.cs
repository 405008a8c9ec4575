/*
 * Builds "net use" command lines that connect or disconnect network shares and runs them through
 * DRANODOR_Programm with a 5000 ms wait. Each call returns the exit code, or -1, and passes the
 * output or error text back in message. Every server, user and password value is wrapped by
 * Argument_Quote first. Get_LW_FirstFree searches for a drive letter that is not yet in use.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LanriRia;

using IO = System.IO;

namespace LanriRia
{
    public class DRANODOR_Freigabe
    {
        public DRANODOR_Freigabe()
        {
        }

        /// <summary>
        /// Freigabe trennen
        /// </summary>
        /// <param name="server">Server</param>
        /// <param name="message"></param>
        /// <returns>erfolgreich getrennt?</returns>
        public static int NetUse_DisConnect(string server, ref string message)
        {
            string arg;
            // For the server \\srv\share, the arguments become: use "\\srv\share" /delete.
            arg = String.Format("use {0} /delete", Argument_Quote(server));
            return DRANODOR_Programm.Start("net", arg, ref message, 5000);
        }

        /// <summary>
        /// Quotes a value so the Windows command-line parser reads it back unchanged. Backslashes
        /// are kept as they are, except before a quote or the closing quote, where they are
        /// doubled; a quote also gets one extra backslash. So a"b gives "a\"b" and C:\x\ gives
        /// "C:\x\\". Null or empty is returned as it is and adds nothing to the command line.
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

        public static bool Get_LW_FirstFree(ref char lw)
        {
            char lw_max;
            IO.DriveInfo di;
            bool free_found;
            IO.DriveInfo[] driveInfo = IO.DriveInfo.GetDrives();

            // Starts from the given letter, upper-cased, and steps forward until lw reaches 'Z'.
            // It returns true with lw on the first letter that no existing drive starts with; with
            // drives C, D and E and a start of 'd', the result is 'F'. Otherwise it returns false
            // with lw left at 'Z'.
            lw = Convert.ToChar(lw.ToString().ToUpper());
            lw_max = 'Z';

            while (lw != lw_max)
            {
                di = new IO.DriveInfo(lw.ToString());
                free_found = false;

                foreach (IO.DriveInfo drive in driveInfo)
                {
                    char lw_akt1 = Convert.ToChar(drive.Name.Substring(0, 1).ToUpper());
                    if (lw_akt1 == lw)
                    {
                        free_found = true;
                        break;
                    }
                }

                if (free_found == false)
                {
                    return true;
                }

                lw = (char)(lw + 1);
            }



            return false;
        }

        /// <summary>
        /// datei wird nicht geöffnet 
        /// </summary>
        /// <param name="server"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static int NetUse_Connect(string server, string user, string password, ref string message)
        {
            string arg;
            arg = String.Format("use {0} /user:{1} {2}", Argument_Quote(server), Argument_Quote(user), Argument_Quote(password));

            return DRANODOR_Programm.Start("net", arg, ref message, 5000);
        }

        public static int NetUse_Connect1(string server, string user, string password, ref string message)
        {
            string arg;
            arg = String.Format("use {0} /user:{1} {2}", Argument_Quote(server), Argument_Quote(user), Argument_Quote(password));

            // Unlike NetUse_Connect, this starts net itself under the given account, so the
            // password goes both to the process start and onto the command line.
            return DRANODOR_Programm.Start_User("net", arg, user, password, ref message, 5000);
        }

        public static int NetUse_Connect_LW(char lw, string server, string user, string password, ref string message)
        {
            string arg;
            
            arg = String.Format("use {0}: {1} /user:{2} {3}", lw, Argument_Quote(server), Argument_Quote(user), Argument_Quote(password));
            return DRANODOR_Programm.Start_User("net", arg, user, password, ref message, 5000);
        }
    }
}
