/*
 * Only constants: the section and key names for reading and writing DKSConfig.ini. The values are
 * what must match the file, so a changed value breaks the lookup at run time, not the build.
 */
namespace DrasaRo.Ressource
{
    /// <summary>
    /// Sections and keys of the DKS configuration INI (DKSConfig.ini).
    /// </summary>
    public class DksConfig
    {
        /// <summary>
        /// Section names as they appear in brackets in the file, e.g. [CONFIG].
        /// </summary>
        public const string SektionConfig = "CONFIG";
        public const string SektionConfigDki = "CONFIG_DKI";

        public const string KeyPassword = "Password";
        public const string KeyNewAdminPassword = "NewAdminPassword";
        public const string KeyRoom = "Room";
        public const string KeyGroup = "Group";
        public const string KeyProtect = "Protect";

        public const string KeyMsgServer = "MsgServer";
        public const string KeyInstallCfg = "InstallCfg";
        public const string KeyInstallLogPath = "InstallLogPath";
        public const string KeyInstallPath = "InstallPath";
        public const string KeyInstallUser = "InstallUser";
        public const string KeyInstallPassword = "InstallPassword";
        public const string KeyLogonDomain = "LogonDomain";
        public const string KeyLogonUser = "LogonUser";
        public const string KeyLogonpassword = "LogonPassword";
    }
}
