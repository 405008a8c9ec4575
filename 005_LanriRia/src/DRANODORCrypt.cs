/*
 * Wraps a native library for encrypting and decrypting text and for generating and checking
 * INI-file keys, marshalling every string as ANSI. Crypt and Decrypt each come in a form using the
 * library's own key and a form taking an explicit key. All four share the same guards: the static
 * debug flag returns the input unchanged, and null or empty input returns an empty string before
 * any native call. Results are copied out of a 1024-character buffer, and its capacity is passed
 * to the native side as the limit.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace LanriRia
{
    public class DRANODORCrypt
    {
        /// <summary>
        /// Shared by every caller in the process; while true, all four Crypt and Decrypt overloads
        /// return their text unencrypted.
        /// </summary>
        private static bool debug = false;
        public const string KENNUNG_SCRYPT = "DKSCRYPT:";

         [DllImport("DranodorCrypt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DranodorCryptTextA([MarshalAs(UnmanagedType.LPStr)] StringBuilder oStr, int maxLen,
                                          [MarshalAs(UnmanagedType.LPStr)] string iStr);

        [DllImport("DranodorCrypt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DranodorCryptText0A([MarshalAs(UnmanagedType.LPStr)] StringBuilder oStr, int maxLen,
                                          [MarshalAs(UnmanagedType.LPStr)] string iStr,
                                          [MarshalAs(UnmanagedType.LPStr)] string kStr);

        [DllImport("DranodorCrypt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DranodorDecryptTextA([MarshalAs(UnmanagedType.LPStr)] StringBuilder oStr, int maxLen,
                                          [MarshalAs(UnmanagedType.LPStr)] string iStr);
        [DllImport("DranodorCrypt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DranodorDecryptText0A([MarshalAs(UnmanagedType.LPStr)] StringBuilder oStr, int maxLen,
                                          [MarshalAs(UnmanagedType.LPStr)] string iStr,
                                          [MarshalAs(UnmanagedType.LPStr)] string kStr);

        [DllImport("DranodorCrypt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DranodorGenerateIniKeyA([MarshalAs(UnmanagedType.LPStr)] string fname,
                                                     [MarshalAs(UnmanagedType.LPStr)] string section,
                                                     [MarshalAs(UnmanagedType.LPStr)] string vname,
                                                     [MarshalAs(UnmanagedType.LPStr)] string password);

        [DllImport("DranodorCrypt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int DranodorCheckIniKeyA([MarshalAs(UnmanagedType.LPStr)] string fname,
                                                     [MarshalAs(UnmanagedType.LPStr)] string section,
                                                     [MarshalAs(UnmanagedType.LPStr)] string vname,
                                                     [MarshalAs(UnmanagedType.LPStr)] string password);

        /// <summary>
        /// Read-write switch over the static debug field; despite its name, it also works as the
        /// getter.
        /// </summary>
        public static bool SetDebug
        { 
            get { return debug; }
            set { debug = value; }
        }

        public static string Crypt(string password)
        {
            if (debug) 
                return password;

            if (password == "" || password == null)
                return "";

            int result;
            string cryptText;

            // The buffer's capacity of 1024 is passed as maxLen, so the native function knows how
            // much it may write.
            StringBuilder result_buffer = new StringBuilder(1024);
            result = DranodorCryptTextA(result_buffer, result_buffer.Capacity, password);
            // A positive native return counts as success; zero or a negative value gives an empty
            // string rather than whatever the buffer holds.
            if (result > 0)
                cryptText = result_buffer.ToString();
            else
                cryptText = "";

            return cryptText;
        }

        public static string Crypt(string password, string key)
        {
            if (debug) 
                return password;

            if (password == "" || password == null)
                return "";

            int result;
            string cryptText;

            StringBuilder result_buffer = new StringBuilder(1024);
            // Works like the one-argument form, but the caller's key is passed through as a fourth
            // ANSI string.
            result = DranodorCryptText0A(result_buffer, result_buffer.Capacity, password, key);
            if (result > 0)
                cryptText = result_buffer.ToString();
            else
                cryptText = "";

            return cryptText;
        }


        public static string Decrypt(string passwordDecrypt)
        {
            if (debug) 
                return passwordDecrypt;

            if (passwordDecrypt == "" || passwordDecrypt == null)
                return "";

            StringBuilder result = new StringBuilder(1024);
            // The native return value is not looked at here, so whatever text the buffer holds
            // afterwards is returned, possibly empty.
            DranodorDecryptTextA(result, result.Capacity, passwordDecrypt);
            string password = result.ToString();

            return password;
        }

        public static string Decrypt(string passwordDecrypt, string key)
        {
            if (debug) 
                return passwordDecrypt;

            if (passwordDecrypt == "" || passwordDecrypt == null)
                return "";

            StringBuilder result = new StringBuilder(1024);
            DranodorDecryptText0A(result, result.Capacity, passwordDecrypt, key);
            string password = result.ToString();

            return password;
        }

        /// <summary>
        /// Passes the file name, section, value name and password straight to the native side and
        /// returns its integer status unchanged; no debug or empty-input check applies.
        /// </summary>
        public static int IniKey_Set(string fname, string section, string vname, string password)
        {
            return DranodorGenerateIniKeyA(fname, section, vname, password);
        }
        /// <summary>
        /// Counterpart of IniKey_Set with the same four arguments; the meaning of the returned
        /// status comes from the native library.
        /// </summary>
        public static int IniKey_Check(string fname, string section, string vname, string password)
        {
            return DranodorCheckIniKeyA(fname, section, vname, password);
        }
    }
}
