/*
 * Loads and stores program settings in TORVETO.ini in the program directory and spreads them into
 * the shared ti globals (varEinstellung, varWinServer, varStart, varForm). The constructor opens
 * the file and reads the settings at once. Set_Settings writes back only the folder, server and
 * WinServerEnable keys. Get_Size and Get_Location fill form geometry from the FormStart section,
 * keeping defaults whenever a value is missing or not a number.
 */
using TORVETO.RESOURCE;
using static SQL_Library.Typ;
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace TORVETO
{
    public class TORVETO_ProgrammIni
    {
        /// <summary>
        /// Handle to TORVETO.ini; it is also published as ti.varStart.Dki_IniFile, which Get_Bool
        /// reads through.
        /// </summary>
        private LanriRia.DKSIniFile torvetoIniFile;

        /// <summary>
        /// Init must run before Get_Settings, because Get_Bool reads via ti.varStart.Dki_IniFile,
        /// which Init sets.
        /// </summary>
        public TORVETO_ProgrammIni()
        {
            Init();                           // Programm initalisieren
            Get_Settings();                   // nur TORVETO.ini
        }

        /// <summary>
        /// aktuelles Programmverzeichnis bestimmt die INI-Datei für DkBoot
        /// </summary>
        private void Init()
        {
            // The ini path is fixed to the program directory, so each installation folder has its
            // own settings.
            string ini_path = LanriRia.DKS_File.application_getVerzeichnisDKI();      // Programmverzeichnis 
            ini_path = Path.Combine(ini_path, "TORVETO.ini");
            torvetoIniFile = new LanriRia.DKSIniFile(ini_path);
            ti.varStart.Dki_IniFile = torvetoIniFile;
        }
        /// <summary>
        /// Liest Einstellungen aus TORVETO.ini
        /// </summary>
        public void Get_Settings()
        {
            ti.varEinstellung.LicenseDatei = torvetoIniFile.IniReadValue("DATEIEN", "License", string.Empty);
            ti.varEinstellung.HelpDatei = torvetoIniFile.IniReadValue("DATEIEN", "Help", string.Empty);

            // Boolean keys go through Get_Bool, which accepts only the exact texts "True" and
            // "False" and otherwise falls back to the default given here.
            ti.varEinstellung.LastDBLoad = Get_Bool("DATEIEN", "LastDBLoad", false);
            ti.varEinstellung.LastDB = torvetoIniFile.IniReadValue("DATEIEN", "LastDB_0", string.Empty);

            ti.varEinstellung.Debug = Get_Bool("EINSTELLUNG", "debug", false);
            ti.varEinstellung.MakeHelp = Get_Bool("EINSTELLUNG", "makehelp", false);

            ti.varEinstellung.PxeMem = torvetoIniFile.IniReadValue("PXE", "MEM", "2048");
            ti.varEinstellung.UEFI = Get_Bool("PXE", "UEFI", false);
            ti.varEinstellung.UEFI_SortStr = torvetoIniFile.IniReadValue("PXE", "UEFI_SortStr", string.Empty);

            ti.varEinstellung.BeaufsichtigteInstallation = Get_Bool("PXE", "BeaufsichtigteInstallation", false);

            ti.varEinstellung.LastWindowsSetupQuelle = torvetoIniFile.IniReadValue("DATEIEN", "LastDirectoryQuelle", string.Empty);
            ti.varEinstellung.LastGuardSetupQuelle = torvetoIniFile.IniReadValue("DATEIEN", "LastDirectoryGuard", string.Empty);

            ti.varEinstellung.Update = Get_Bool("EINSTELLUNG", "CheckUpdate", true);

            // 4.1.8.37
            ti.varEinstellung.WinServer_Enable = Get_Bool("EINSTELLUNG", "WinServerEnable", false);
            ti.varEinstellung.Check_NetUse = Get_Bool("EINSTELLUNG", "CheckNetUse", true);

            ti.varWinServer.Share_Root = torvetoIniFile.IniReadValue("SERVER", "ServerTftpRootordner", string.Empty);
            ti.varWinServer.DHCP_IP = torvetoIniFile.IniReadValue("SERVER", "ServerDhcpIP", string.Empty);
            ti.varWinServer.DHCP_IpBereich = torvetoIniFile.IniReadValue("SERVER", "ServerDhcpIpBereich", string.Empty);
            // this computer: its name, its IPv4 addresses, the server that logged the user on
            ti.varWinServer.Name = Environment.MachineName;
            ti.varWinServer.IPs = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses).Where(u => u.Address.AddressFamily == AddressFamily.InterNetwork)
                .Select(u => u.Address.ToString()).ToList();
            // LOGONSERVER usually starts with "\\"; TrimStart removes it, for example "\\SRV01"
            // becomes "SRV01". When the variable is unset, the machine name is used.
            ti.varWinServer.LogonServer = (Environment.GetEnvironmentVariable("LOGONSERVER") ?? Environment.MachineName).TrimStart('\\');

            // 4.1.9
            string master_path_default = LanriRia.DKS_File.application_getVerzeichnisDKI();
            // The database path defaults to the program directory; if the value read is empty,
            // SQL_PathDB is left as it was.
            string master_path = torvetoIniFile.IniReadValue("DATEIEN", "HDGmasterDirectory", master_path_default);
            if (!string.IsNullOrEmpty(master_path))
                ti.varStart.SQL_PathDB = Path.Combine(master_path, Resource_IST.String07_DefaultDB);

            // 4.1.9.40
            try
            {
                // Comma-separated version list with a built-in default; entries are not trimmed,
                // so "a, b" yields " b" with a leading space. Any exception leaves NoCrypt
                // unchanged.
                string[] servicelist = torvetoIniFile.IniReadValue("EINSTELLUNG", "DriveSetupNoCrypt", "10.3.450,10.3.460,10.3.480,10.3.482,10.3.484").Split(',');
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                foreach (string version in servicelist)
                {
                    list.Add(version);
                }
                ti.varEinstellung.NoCrypt = list;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Schreibt Einstellungen in TORVETO.ini
        /// </summary>
        public void Set_Settings()
        {
            // bool.ToString() writes "True" or "False", the exact texts Get_Bool recognises on the
            // next start.
            torvetoIniFile.IniWriteValue("EINSTELLUNG", "WinServerEnable", ti.varEinstellung.WinServer_Enable.ToString());
            torvetoIniFile.IniWriteValue("DATEIEN", "LastDirectoryQuelle", ti.varEinstellung.LastWindowsSetupQuelle);
            torvetoIniFile.IniWriteValue("DATEIEN", "LastDirectoryGuard", ti.varEinstellung.LastGuardSetupQuelle);

            torvetoIniFile.IniWriteValue("SERVER", "ServerTftpRootordner", ti.varWinServer.Share_Root);
            torvetoIniFile.IniWriteValue("SERVER", "ServerDhcpIP", ti.varWinServer.DHCP_IP);
            torvetoIniFile.IniWriteValue("SERVER", "ServerDhcpIpBereich", ti.varWinServer.DHCP_IpBereich);
        }

        /// <summary>
        /// Starts from the resource default size and splitter distances of -1, then overrides them
        /// from the ini in pairs. Width and height are replaced only when both parse, and both
        /// splitter values only when both parse. A missing key returns early, and a number that
        /// does not parse throws into the catch; either way, values already assigned are kept.
        /// </summary>
        public void Get_Size()
        {
            ti.varForm.Main_Width = Convert.ToInt32(Resource_Form.Work_Size_X);
            ti.varForm.Main_Height = Convert.ToInt32(Resource_Form.Work_Size_Y);

            ti.varForm.SplittDistanz1 = -1;
            ti.varForm.SplittDistanz2 = -1;

            try
            {
                string x;

                x = torvetoIniFile.IniReadValue("FormStart", "MainWidth", null);
                if (x == null)
                    return;
                string y = torvetoIniFile.IniReadValue("FormStart", "MainHeight", null);
                if (y == null)
                    return;
                int w = Convert.ToInt32(x);
                int h = Convert.ToInt32(y);
                ti.varForm.Main_Width = w;
                ti.varForm.Main_Height = h;

                var ss1 = torvetoIniFile.IniReadValue("FormStart", "SplitDistanz1", null);
                if (ss1 == null)
                    return;
                var ss2 = torvetoIniFile.IniReadValue("FormStart", "SplitDistanz2", null);
                if (ss2 == null)
                    return;
                int s1 = Convert.ToInt32(ss1);
                int s2 = Convert.ToInt32(ss2);
                ti.varForm.SplittDistanz1 = s1;
                ti.varForm.SplittDistanz2 = s2;
            }
            catch
            {
                return;
            }

        }

        /// <summary>
        /// The form stays centered unless both LocationX and LocationY are present and numeric;
        /// only then is Manual set with that point.
        /// </summary>
        public void Get_Location()
        {
            string x;

            ti.varForm.StartPosition = FormStartPosition.CenterScreen;
            System.Drawing.Point p = new System.Drawing.Point();
            try
            {
                x = torvetoIniFile.IniReadValue("FormStart", "LocationX", null);
                if (x == null)
                    return;
                else
                    p.X = Convert.ToInt32(x);

                x = torvetoIniFile.IniReadValue("FormStart", "LocationY", null);
                if (x == null)
                    return;
                else
                    p.Y = Convert.ToInt32(x);
            }
            catch
            {
                return;
            }

            ti.varForm.StartPosition = FormStartPosition.Manual;
            ti.varForm.Location = p;
        }

        /// <summary>
        /// Empty value: the default is turned into "True"/"False" and returned unchanged. Any other
        /// text, for example "true" in lower case, also returns the default.
        /// </summary>
        private bool Get_Bool(string section, string key, bool vorgabe)
        {
            string ret = ti.varStart.Dki_IniFile.IniReadValue(section, key, string.Empty);
            if (ret == string.Empty)
            {
                if (vorgabe)
                    ret = "True";
                else
                    ret = "False";
            }

            if (ret == "True")
                return true;
            else if (ret == "False")
                return false;
            else
                return vorgabe;
        }
    }
}
