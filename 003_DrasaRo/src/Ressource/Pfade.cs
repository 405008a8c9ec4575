namespace DrasaRo.Ressource
{
    /// <summary>
    /// Folders on the TORVETO share, relative to its root. "imageordner" is replaced by the image
    /// folder of the OS profile.
    /// </summary>
    public class Pfade
    {
        public const string IsosNas = @"images\isos";
        public const string KonfigurationNas = @"images\isos\Konfiguration";
        public const string ScriptsNas = @"images\isos\imageordner\00_Scripts";
        public const string DriversNas = @"images\isos\imageordner\01_Drivers";
        public const string AutounattendPfadNas = @"images\isos\imageordner\sources";
        public const string TORVETO_Freigabe_Drivers = "drivers";
        public const string TORVETO_Freigabe_Logs = "logs";
        public const string TORVETO_Freigabe_pxelinux_cfg = "pxelinux.cfg";
    }
}
