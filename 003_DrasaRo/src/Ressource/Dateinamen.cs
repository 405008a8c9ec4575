/*
 * Fixed names of the files the install program works with: the version and update INIs, installer
 * and licence files, the templates, and the per-computer copies made from them.
 */
namespace DrasaRo.Ressource
{
    /// <summary>
    /// File names. The VORLAGE_* names are also the sections of TORVETOVersions.ini that describe
    /// each template; "Vorlage" in them stands where the computer name goes in its copies.
    /// </summary>
    public class Dateinamen
    {
        public const string INI_TORVETO_Versions = "TORVETOVersions.ini";
        public const string INI_TORVETO_Update = "TORVETOUpdate.ini";

        public const string DRIVE_SETUP32 = "DriveSetup32.msi";
        public const string DRIVE_SETUP64 = "DriveSetup64.msi";
        public const string DRIVE_LIZENZ = "DriveLizenz.lic";

        public const string VORLAGE_AUTOUNATTEND_BIOS = "Autounattend_BIOS_Vorlage.xml";
        public const string VORLAGE_AUTOUNATTEND_UEFI = "Autounattend_UEFI_Vorlage.xml";
        public const string VORLAGE_EINSTELLUNGEN_CMD = "Einstellungen_Vorlage.cmd";
        public const string VORLAGE_DKS_CONFIG = "DKSConfig_Vorlage.ini";
        public const string VORLAGE_IPXE_BOOT_BIOS = "boot_BIOS_Vorlage.ipxe";
        public const string VORLAGE_IPXE_BOOT_UEFI = "boot_UEFI_Vorlage.ipxe";
        public const string VORLAGE_IPXE_BAT = "iPXE_Vorlage.bat";
        /// <summary>
        /// Unlike the other templates, this name has no file extension.
        /// </summary>
        public const string VORAGE_DEFAULT_NOINSTALL = "default_NoInstall_Vorlage";

        public const string EINSTELLUNGEN_CMD = "Einstellungen.cmd";
        /// <summary>
        /// Wildcard patterns that match the per-computer copies of the settings .cmd and the DKS
        /// config; the * stands where "Vorlage" is in the template name.
        /// </summary>
        public const string EINSTELLUNGEN_CMD_PC = "Einstellungen_*.cmd";
        public const string DKS_CONFIG = "DKSConfig.ini";
        public const string DKS_CONFIG_PC = "DKSConfig_*.ini";
        public const string KONFIGURATION_DKI = "konfiguration.csv";
        public const string TORVETO10_Net_Use = "TORVETO10_Net_Use.cmd";

        public const string PxeLinux = "pxelinux.cfg";

        /// <summary>
        /// Their base names equal the VersionIni sections winpe10_x86 and winpe10_x64.
        /// </summary>
        public const string INI_winpe10_x86 = "winpe10_x86.ini";
        public const string INI_winpe10_x64 = "winpe10_x64.ini";

        public const string eiProf = "ei_Pro.cfg";
        public const string eiEducation = "ei_Education.cfg";
    }
}
