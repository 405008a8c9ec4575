/*
 * Writes configuration values from an InstallationEintraege object into an INI file through the
 * IniFile base class. The constructor only stores the target path in the inherited pathDateiIni
 * and keeps the settings object. schreibeConfig then writes keys into two sections and optionally
 * runs each of the three passwords through DKSCrypt.Crypt first.
 */
using System;

using static DrasaRo.Ressource.DksConfig;
using DrasaRo.Hilfsklassen;
using LanriRia;

namespace DrasaRo.Dateien
{
    public class DksConfigIni : IniFile
    {
        #region Eigenschaften

        /// <summary>
        /// Reads and writes the inherited pathDateiIni, which is the file that IniWriteValue writes
        /// to.
        /// </summary>
        public string File_Path
        {
            get => pathDateiIni;
            set => pathDateiIni = value;
        }

        private InstallationEintraege inst;
        #endregion

        public DksConfigIni(string path, InstallationEintraege inst)
        {
            this.pathDateiIni = path;
            this.inst = inst;
        }

        #region Konstanten

        #endregion

        #region Methoden
        public void schreibeConfig(bool crypt)
        {
            // KeyPassword is always written empty; the admin password goes under
            // KeyNewAdminPassword instead.
            IniWriteValue(SektionConfig, KeyPassword, "");

            string pw = inst.SetOS.PcwPwd.Password;
            if (crypt)
                pw = DKSCrypt.Crypt (inst.SetOS.PcwPwd.Password);
            IniWriteValue(SektionConfig, KeyNewAdminPassword, pw);

            // KeyRoom and KeyGroup both receive the same group name.
            IniWriteValue(SektionConfig, KeyRoom, inst.SetOS.Gruppe.Name);
            IniWriteValue(SektionConfig, KeyGroup, inst.SetOS.Gruppe.Name);
            // The protect flag is written as the text "1" or "0".
            string temp = "0";
            if (inst.SetOS.Einstellungen.Guard_Schutz)
                temp = "1";
            IniWriteValue(SektionConfig, KeyProtect, temp);
            // --------------------------------------------------------------------
            IniWriteValue(SektionConfigDki, KeyMsgServer, inst.SetOS.DKI_Freigabe.Name);
            // Example: share name S and group G give S\G\DKI_G.ini here and S\G\Log on the next
            // line.
            IniWriteValue(SektionConfigDki, KeyInstallCfg, inst.SetOS.DKI_Freigabe.Name + "\\" + inst.SetOS.Gruppe.Name + "\\" + "DKI_" + inst.SetOS.Gruppe.Name + ".ini");
            IniWriteValue(SektionConfigDki, KeyInstallLogPath, inst.SetOS.DKI_Freigabe.Name + "\\" + inst.SetOS.Gruppe.Name + "\\Log");
            IniWriteValue(SektionConfigDki, KeyInstallPath, inst.SetOS.DKI_Freigabe.Name);
            IniWriteValue(SektionConfigDki, KeyInstallUser, inst.SetOS.DKI_Freigabe.User);

            pw = inst.SetOS.DKI_Freigabe.Password;
            if (crypt)
                pw = DKSCrypt.Crypt(inst.SetOS.DKI_Freigabe.Password);
            IniWriteValue(SektionConfigDki, KeyInstallPassword, pw);

            // --------------------------------------------------------------------
            if (!inst.SetOS.Logon_DkiUser.Domain.Equals(""))
            {
                // Each of the three logon entries is written only when its value is non-empty; an
                // empty domain, user or password means that key is not written at all.
                IniWriteValue(SektionConfigDki, KeyLogonDomain, inst.SetOS.Logon_DkiUser.Domain);
            }
            if (!inst.SetOS.Logon_DkiUser.User.Equals(""))
            {
                IniWriteValue(SektionConfigDki, KeyLogonUser, inst.SetOS.Logon_DkiUser.User);
            }
            if (!inst.SetOS.Logon_DkiUser.Password.Equals(""))
            {
                pw = inst.SetOS.Logon_DkiUser.Password;
                if (crypt)
                    pw = DKSCrypt.Crypt(inst.SetOS.Logon_DkiUser.Password);
                IniWriteValue(SektionConfigDki, KeyLogonpassword, pw);
            }
        }
        #endregion

        #region Private Methoden
        #endregion

        #region statische-Methoden

        #endregion

        #region Event Handler
        #endregion



    }
}
