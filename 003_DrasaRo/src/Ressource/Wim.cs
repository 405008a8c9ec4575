namespace DrasaRo.Ressource
{
    /// <summary>
    /// Sections and keys of the version INI inside a WinPE image (winpe10_x86.ini / winpe10_x64.ini).
    /// </summary>
    public class Wim
    {
        public const string Section_Set = "SET";
        public const string Section_Version = "VERSION";

        public const string Key_Image = "Image";
        public const string Key_WinPe = "WinPE";
        public const string Key_Offset = "Offset";
        public const string Key_Laenge = "Laenge";
        public const string Key_StrStart = "StrStart";
        public const string Key_StrEnd = "StrEnd";
    }
}
