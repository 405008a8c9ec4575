/*
 * Fixed strings for reading TORVETOVersions.ini: the DATEIEN section and one section for each
 * WinPE image, the keys of each file entry, and the values written into them.
 */
namespace DrasaRo.Ressource
{
    /// <summary>
    /// Sections, keys and values of TORVETOVersions.ini (the list of template and share files with
    /// their versions).
    /// </summary>
    public class VersionIni
    {
        public const string Sektion_Dateien = "DATEIEN";
        public const string Sektion_winpe10_x86 = "winpe10_x86";
        public const string Sektion_winpe10_x64 = "winpe10_x64";

        public const string Key_Pfad = "Pfad";
        public const string Key_PfadVorlage = "PfadVorlage";
        public const string Key_URL = "URL";
        public const string Key_DateilLng = "DateiLng";
        public const string Key_VersionSoll = "VersionSoll";
        public const string Key_VersionDownload = "VersionDownload";
        public const string Key_VersionIstSearch = "VersionIstSearch";
        public const string Key_HGDos = "HdgOS";
        public const string Key_Bereinigen = "Bereinigen";

        /// <summary>
        /// Flags are stored as text, "1" for on and "0" for off.
        /// </summary>
        public const string Value_Enable = "1";
        public const string Value_Disable = "0";
        public const string Value_IMAGE_NAME = "$IMAGE_NAME$";

        /// <summary>
        /// Negative text values that stand in place of a version; the two can be told apart by
        /// their value.
        /// </summary>
        public const string Error_Version = "-1";
        public const string Error_VersionDatei = "-2";
    }
}
