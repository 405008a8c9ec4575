/*
 * Reports whether the operating system is 64-bit and looks up the computer name in the process
 * environment.
 */
using System;
using System.Windows.Forms;
using System.IO.Compression;
using System.Collections;
using System.Security.Principal;
using System.DirectoryServices;
using System.Security.AccessControl;
using System.Security;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.DirectoryServices.ActiveDirectory;


namespace LanriRia
{
    public class DranodorComputer
    {
        #region Konstante
        private class Const
        {
            public class EnvironmentVariable
            {
                public const string COMPUTER_NAME = "computername";
            }
        }
        #endregion


        /// <summary>
        /// Get_ComnputerArchitektur
        /// true = 64 Bit
        /// false = 32 Bit
        /// </summary>
        public static bool Get_ComnputerArchitektur()
        {
            // Describes the operating system, not the process, so a 32-bit process on 64-bit
            // Windows still gets true.
            return Environment.Is64BitOperatingSystem;
        }
        /// <summary>
/// Get_ComnputerName
/// 
/// </summary>
        public static string Get_ComnputerName()
        {
            return EnvironmentVariables_Get("computername");
        }
        #region Interne Methoden
        /// <summary>
        /// EenvironmentVariables_Get
        /// </summary>
        private static string EnvironmentVariables_Get(string key)
        {
            foreach (DictionaryEntry envar in Environment.GetEnvironmentVariables())
            {
                // Only the environment key is lower-cased, so the key argument must be given in
                // lower case, as "computername" is.
                if (envar.Key.ToString().ToLower() != key) continue;

                return envar.Value.ToString();
            }
            // Returns an empty string, not null, when no variable matches.
            return "";
        }
        #endregion Interne Methoden
    }
}
