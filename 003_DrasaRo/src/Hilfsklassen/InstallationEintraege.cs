using System.Collections.Generic;
using static DKI_Library.TypDKI;

namespace DrasaRo.Hilfsklassen
{
    /// <summary>
    /// The settings of one install run: the OS profile, the program's global settings, whether the
    /// image is the guard's own OS, and the optional "set" lines for the settings .cmd.
    /// </summary>
    public class InstallationEintraege
    {
        public ListTorvetoEinstellungen SetOS { get; set; }

        public VarEinstellungTORVETO SetGlobal { get; set; }

        public bool HdgOS { get; set; }

        public Dictionary<string, object> OptionalParameters { get; set; } = new Dictionary<string, object>();
    }
}
