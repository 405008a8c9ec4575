/*
 * Groups string constants for the TORVETO license type and for the versions INI: section names and
 * the values of the version-search key. VersionenIni.Init switches on the Value constants.
 * Standard reads a version line from a file, Image takes it from the template file name after _v,
 * Wim takes it from the WinPE image records, and NO counts the file as matching.
 */
namespace DrasaRo
{
    /// <summary>
    /// Konstanten
    /// </summary>
    public class ConstDKI
    {
        public ConstDKI()
        {
        }

        /// <summary>
        /// Struktur: TORVETO
        /// </summary>
        public struct TORVETO
        {
            /// <summary>
            /// Lizenz-Typ: Datei - TORVETO.License
            /// </summary>
            public const string LIZENZ_TYP = "TORVETO"; //Datei - TORVETO.License

            public class INI_Version
            {
                public INI_Version()
                { }

                public class Sektion
                {
                    public const string DATEIEN = "DATEIEN";

                    public const string WINPE10_x86 = "winpe10_x86";
                    public const string WINPE10_x64 = "winpe10_x64";
                }

                public class Key 
                {
                }

                public class Value
                {
                    public const string SEARCH_STANDARD = "Standard";
                    public const string SEARCH_IMAGE = "Image";
                    public const string SEARCH_NO = "NO";
                    public const string SEARCH_WIM = "Wim";
                }
            }
        }
    }
}
