using System;
using System.Text.RegularExpressions;

namespace LanriRia
{
    /// <summary>
    /// Windows-Dienste abfragen, anlegen, starten und stoppen (through the Windows tool "sc")
    /// </summary>
    public class DKS_Dienste
    {
        // sc's error for a service that does not exist ("OpenService FAILED 1060"), also its exit code
        private const string ERROR_SERVICE_DOES_NOT_EXIST = "1060";

        public static bool Check_Install(string name)
        {
            string output;
            return Sc(string.Format("query \"{0}\"", name), out output) == 0;
        }

        public static bool Check_NoInstall(string name)
        {
            string output;
            return Sc(string.Format("query \"{0}\"", name), out output) != 0 && output.Contains(ERROR_SERVICE_DOES_NOT_EXIST);
        }

        public static bool Check_Started(string name)
        {
            return Check_State(name, "RUNNING");
        }

        public static bool Check_Stopped(string name)
        {
            return Check_State(name, "STOPPED");
        }

        /// <summary>
        /// Legt den Dienst an; start is sc's start type ("auto", "demand", ...). Returns sc's exit code.
        /// </summary>
        public static int Create(string name, string path, string displayName, string start)
        {
            string output;
            return Sc(string.Format("create \"{0}\" binPath= \"{1}\" DisplayName= \"{2}\" start= {3}", name, path, displayName, start), out output);
        }

        public static int Start(string name)
        {
            string output;
            return Sc(string.Format("start \"{0}\"", name), out output);
        }

        public static int Stop(string name)
        {
            string output;
            return Sc(string.Format("stop \"{0}\"", name), out output);
        }

        /// <summary>
        /// The STATE line of "sc query", e.g. "STATE : 4  RUNNING".
        /// </summary>
        private static bool Check_State(string name, string state)
        {
            string output;
            if (Sc(string.Format("query \"{0}\"", name), out output) != 0) return false;
            return Regex.IsMatch(output, @"STATE\s*:\s*\d+\s+" + state);
        }

        /// <summary>
        /// Exit code of sc, -1 when it could not be started.
        /// </summary>
        private static int Sc(string arg, out string output)
        {
            string error;
            output = string.Empty;
            try
            {
                return DRANODOR_Programm.Start("sc", arg, out output, out error, 30000);
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }

    public class DRANODOR_Dienste : DKS_Dienste
    {
    }
}
