/*
 * Holds one computer's name, MAC address and DKI settings. The name and MAC setters pass each
 * value to the helper checks from Hilfsfunktionen, and the two-argument constructor goes through
 * those setters.
 */
using System;
using static DrasaRo.Hilfsklassen.Hilfsfunktionen;

namespace DrasaRo
{
    public class Computer
    {
        string name;
        string macAdresse;
        DKI dkiEinstellungen;

        public DKI DkiEinstellungen
        {
            get { return dkiEinstellungen; }
            set { dkiEinstellungen = value; }
        }

        public string MacAdresse
        {
            get { return macAdresse; }
            set
            {
                // Colons become hyphens before the check, and the field is written first, so
                // 00:1A:2B reaches checkMacAdresse as 00-1A-2B.
                macAdresse = value.Replace(":", "-");
                checkMacAdresse(macAdresse);
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                checkRechnername(value);
                name = value;
            }
        }

        public Computer( string name, string macAdresse)
        {
            Name = name;
            MacAdresse = macAdresse;
        }

        public Computer()
        {
            name = null;
            macAdresse = null;

        }
    }
}
