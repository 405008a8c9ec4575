using System;
using System.Text.RegularExpressions;

namespace LanriRia
{
    /// <summary>
    /// Optionen eines Bereichs des Windows-DHCP-Servers (through "netsh dhcp")
    /// </summary>
    public class DKSNetzwerk
    {
        /// <summary>
        /// Sets the string option (e.g. "066") of the scope; result is netsh's exit code.
        /// </summary>
        public static bool DHCP_OptionSet(string server, string scope, string option, string value, out int result)
        {
            string output;
            result = Netsh(string.Format("dhcp server \\\\{0} scope {1} set optionvalue {2} STRING \"{3}\"", server, scope, option, value), out output);
            return result == 0;
        }

        /// <summary>
        /// Reads the option (e.g. "66") of the scope from "show optionvalue":
        /// "OptionId : 66" ... "Option Element Value = 10.0.0.1". False when it is not set.
        /// </summary>
        public static bool DHCP_OptionGet(string server, string scope, string option, out string value, out int result)
        {
            string output;
            value = null;
            result = Netsh(string.Format("dhcp server \\\\{0} scope {1} show optionvalue", server, scope), out output);
            if (result != 0) return false;

            foreach (Match m in Regex.Matches(output, @"OptionId\s*:\s*(\d+)(?:(?!OptionId).)*?Option Element Value\s*=\s*([^\r\n]*)", RegexOptions.Singleline))
            {
                if (Convert.ToInt32(m.Groups[1].Value) != Convert.ToInt32(option)) continue;
                value = m.Groups[2].Value.Trim();
                return true;
            }
            return false;
        }

        private static int Netsh(string arg, out string output)
        {
            string error;
            output = string.Empty;
            try
            {
                return DRANODOR_Programm.Start("netsh", arg, out output, out error, 30000);
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }

    public class DRANODORNetzwerk : DKSNetzwerk
    {
    }
}
