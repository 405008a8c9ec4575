using System;

using System.Runtime.InteropServices;

namespace LanriRia
{
    public class DRANODOR_Win32
    {
        #region import-Library
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LogonUser(String lpszUsername, String lpszDomain, String lpszPassword,
            int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        #endregion import-Library
        #region Konstanten
        private const int ERROR_LOGON_TYPE_NOT_GRANTED = 1385;
        private const int ERROR_LOGON_FAILURE = 1326;
        #endregion Konstanten

        public DRANODOR_Win32()
        {
        }

        /// <summary>
        /// True only on a successful logon or when the logon type is refused, since the second
        /// error is reported only after the account and password were accepted.
        /// </summary>
        public static bool LogonUser_Check(string user, string domain, string password)
        {
            IntPtr tokenHandle;

            // Logon type 2 is an interactive logon, and provider 0 is the default provider.
            if (LogonUser(user, domain, password, 2, 0, out tokenHandle) == true)
            {
                //Log-on user works fine
                CloseHandle(tokenHandle);
                return true;
            }
            else
            {
                // Must be read right after the failed call, which SetLastError = true makes
                // possible.
                int nret = Marshal.GetLastWin32Error();
                if (nret == ERROR_LOGON_TYPE_NOT_GRANTED)
                {
                    //Log-on type not granted on this computer - so the username and password are OK
                    return true;
                }
                else
                    if (nret == ERROR_LOGON_FAILURE)
                {
                    //log-on failed because of incorrect password/user
                    return false;
                }
                else
                {
                    //Some other reason - Username or password may be wrong. For example: if the password has expired
                    return false;
                }

            }
        }
    }
}
