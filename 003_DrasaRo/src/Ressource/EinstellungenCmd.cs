/*
 * Names of the variables written into the settings .cmd as "set" lines and found again by matching
 * each line against them. The values, not the constant names, appear in the file, so changing a
 * value changes the file format.
 */
namespace DrasaRo.Ressource
{
    /// <summary>
    /// Variable names of the settings .cmd (lines "set NAME=value"). No name is part of another or
    /// likely in a value, since each line is matched by Contains.
    /// </summary>
    public class EinstellungenCmd
    {
        public const string ImageEnv = "IMAGE_ORDNER";
        public const string FullNameEnv = "PCNAME_INDIVIDUELL";
        public const string PcStammEnv = "PCNAME_STAMM";

        public const string NasEnv = "NAS_SHARE";
        public const string NasUserEnv = "NAS_USER";
        public const string NasPasswordEnv = "NAS_PW";

        public const string ProductKeyEnv = "PRODUCT_KEY";
        public const string RaumEnv = "DKI_RAUM";

        public const string DOMAIN_NAME = "DOMAIN_NAME";
        public const string DOMAIN_USER = "DOMAIN_USER";
        public const string DOMAIN_PW = "DOMAIN_PW";

        /// <summary>
        /// DKI_USER, STANDARD_USER, NAS_USER and DOMAIN_USER share the suffix _USER, but none of
        /// them contains another, as the Contains match needs.
        /// </summary>
        public const string DkiBenutzerEnv = "DKI_USER";
        public const string DkiBenutzerPwEnv = "DKI_PW";
        public const string StandardBenutzerEnv = "STANDARD_USER";
        public const string StandardBenutzerPwEnv = "STANDARD_PW";
        public const string AdminAktivEnv = "ADMIN_AKTIV";

        public const string ShowIconComputerEnv = "ICON_COMPUTER";
        public const string ShowIconNetzwerkEnv = "ICON_NETZWERK";
        public const string ShowIconPapierkorbEnv = "ICON_PAPIERKORB";
        public const string ShowIconSystemsteuerung = "ICON_SYSTEMSTEUERUNG";
        public const string ShowIconBenutzerdateienEnv = "ICON_BENUTZERDATEIEN";
        public const string EigeneDateienUmleitenEnv = "EIGENE_DATEIEN_UMLEITEN";

        public const string UEFI = "UEFI_BOOT";
        public const string UEFI_SortString = "UEFI_SORTSTRING";
        public const string DkdInstall = "DKD_INSTALL";

        public const string DRIVE_INSTALL = "DRIVE_INSTALL";
        public const string HDG_INSTALL = "HDG_INSTALL";
        /// <summary>
        /// HDG_SETUP32 and HDG_SETUP64 differ only in their last digits, so neither contains the
        /// other; a new name must keep this, e.g. a name "HDG" would match every HDG_ line.
        /// </summary>
        public const string HDG_SETUP_32 = "HDG_SETUP32";
        public const string HDG_SETUP_64 = "HDG_SETUP64";
        public const string HDG_LIZENZ = "HDG_LIZENZ";
        public const string HDG_PASSWORD = "HDG_PASSWORD";
        public const string HDG_MASTER_NAME = "HDG_MASTER_NAME";
        public const string HDG_MASTER_PORT = "HDG_MASTER_PORT";

        /// <summary>
        /// Prefix of the optional parameters appended as "set OPTIONAL_key=value".
        /// </summary>
        public const string OptionalParameter = "OPTIONAL_";
    }
}
