/*
 * Defines the numeric error codes and their German message templates. Codes are negative constants
 * from -1 to -34, and the static dictionary maps each code to a text. Callers such as
 * Hilfsfunktionen look up the text by code, fill its placeholders with String.Format, and throw
 * the result together with the code in a TORVETOExceptions.
 */
using System.Collections.Generic;

namespace DrasaRo.Hilfsklassen
{
    public class Meldungen
    {
        #region Fehler
        /// <summary>
        /// Nested class so that callers write Meldungen.Errors.NAME for both the code and the
        /// message table.
        /// </summary>
        public class Errors
        {
            /// <summary>
            /// The codes are const, so their values are compiled into the calling code; changing a
            /// number means rebuilding every caller.
            /// </summary>
            public const int ERROR = -1;
            public const int ERROR_MAC_TO_SHORT = -2;
            public const int ERROR_MAC_WRONG_FORMAT = -3;
            public const int ERROR_UNERLAUBTES_ZEICHEN = -4;
            public const int ERROR_SIZE_SYSTEM = -5;
            public const int ERROR_DKI_FREIGABE = -6;
            public const int ERROR_DKI_RAUM = -7;
            public const int ERROR_DKI_FREIGABE_BENUTZER = -8;
            public const int ERROR_DKI_FREIGABE_PW = -9;
            public const int ERROR_IMAGEORDNER_INPUT = -10;
            public const int ERROR_IMAGEORDNER_EXISTIERT_NICHT = -11;
            public const int ERROR_DR_GUARD_ORDNER_FEHLT = -12;
            public const int ERROR_DR_GUARD_ORDNER_EXISTIERT_NICHT = -13;
            public const int ERROR_DKI_BENUTZER_FEHLT = -14;
            public const int ERROR_DKI_BENUTZER_PW_FEHLT = -15;
            public const int ERROR_STANDARD_BENUTZER_FEHLT = -16;
            public const int ERROR_ADMIN_PW_FEHLT = -17;
            public const int ERROR_PC_STAMM_FEHLT = -18;
            public const int ERROR_DR_KAISER = -19;
            public const int ERROR_KONFIGURATION_FEHLT = -20;
            public const int ERROR_DEFAULT_FEHLT = -21;
            /// <summary>
            /// In the WinPE messages {0} is the folder and {1} is the file name part before
            /// "32bit.iso" or "64bit.iso".
            /// </summary>
            public const int ERROR_WINPE_32_NICHT_VORHANDEN = -22;
            public const int ERROR_WINPE_64_NICHT_VORHANDEN = -23;
            public const int ERROR_WINPE_64_ZU_VIEL = -24;
            public const int ERROR_WINPE_32_ZU_VIEL = -25;
            public const int ERROR_BENUTZER_NAME = -26;
            public const int ERROR_GUARD_SETUP32_INPUT = -27;
            public const int ERROR_GUARD_SETUP64_INPUT = -28;
            /// <summary>
            /// Its message is built with $ and doubled braces, so the stored text keeps a literal
            /// {0} for a later String.Format to fill.
            /// </summary>
            public const int ERROR_GUARD_SETUP_EXIST = -29;
            public const int ERROR_GUARD_SETUP64_EXIST = -30;
            public const int ERROR_GUARD_SETUP_VERSION = -31;
            public const int ERROR_GUARD_LIZENZ = -32;
            public const int ERROR_GUARD_LIZENZ_VERSION = -33;
            /// <summary>
            /// Codes are not declared in numeric order, and the dictionary below lists -34 out of
            /// order as well; lookups are by key, so order does not matter.
            /// </summary>
            public const int ERROR_SIZE_DATEN = -34; 
            #region Fehlermeldungen
            
            /// <summary>
            /// The interpolated entries embed the Dateinamen constants once, when the dictionary is
            /// created. Every other template keeps its {0} and {1} placeholders for String.Format.
            /// The field is public static and can be changed by any caller.
            /// </summary>
            public static Dictionary<int, string> errorMessages = new Dictionary<int, string>()
            {
                {ERROR, "Es ist ein Fehler aufgetreten" },
                {ERROR_MAC_TO_SHORT, "Die Mac-Adresse {0} ist zu kurz" },
                {ERROR_MAC_WRONG_FORMAT, "Die Mac-Adresse {0} hat einfach falsches Format" },
                {ERROR_UNERLAUBTES_ZEICHEN, "Der Rechnername {0} enthält min. ein unerlaubtes Zeichen " },
                {ERROR_SIZE_SYSTEM, "Die Einstellung für die Größe der Systempartition darf nicht leer sein!" },
                {ERROR_SIZE_DATEN, "Die Einstellung für die Größe der Datenpartition darf nicht leer sein!" },
                {ERROR_DKI_FREIGABE, "DKS-Install Freigabeverzeichnis fehlt!" },
                {ERROR_DKI_RAUM, "DKS-Install Gruppe fehlt!" },
                {ERROR_DKI_FREIGABE_BENUTZER, "Freigabebenutzername fehlt!" },
                {ERROR_DKI_FREIGABE_PW, "Passwort des Freigabebenutzers fehlt!" },
                {ERROR_IMAGEORDNER_INPUT, "Name des Imageordners fehlt!" },
                {ERROR_IMAGEORDNER_EXISTIERT_NICHT, "Imageordner <{0}> existiert nicht unter <{1}>!" },
                {ERROR_DR_GUARD_ORDNER_FEHLT, "Angabe zum DKS-Produkte Verzeichnis fehlt!" },
                {ERROR_DR_GUARD_ORDNER_EXISTIERT_NICHT, "Pfad zum DKS-Produkte Verzeichnis ist ungültig!" },
                {ERROR_DKI_BENUTZER_FEHLT, "DKS-Install Benutzername fehlt!" },
                {ERROR_DKI_BENUTZER_PW_FEHLT, "DKS-Install Benutzerkennwort fehlt!" },
                {ERROR_STANDARD_BENUTZER_FEHLT, " Standardbenutzername fehlt!" },
                {ERROR_ADMIN_PW_FEHLT, "Administratorkennwort fehlt!" },
                {ERROR_PC_STAMM_FEHLT, "Der Stamm für die PC-Namen fehlt!" },
                {ERROR_DR_KAISER, "Im  DKS-Produkte Verzeichnis muss eine Setup-Datei für Drive oder den PC-Wächtern vorhanden sein!" },
                {ERROR_KONFIGURATION_FEHLT, "Ordner Konfiguration auf dem NAS nicht vorhanden!" },
                {ERROR_DEFAULT_FEHLT, "Defaut Datei fehlt auf dem NAS. Richten Sie das NAS neu ein!" },
                {ERROR_WINPE_32_NICHT_VORHANDEN, "Es ist kein WinPE Image mit der Endung {1}32bit.iso in dem Ordner {0} vorhanden" },
                {ERROR_WINPE_64_NICHT_VORHANDEN, "Es ist kein WinPE Image mit der Endung {1}64bit.iso in dem Ordner {0} vorhanden" },
                {ERROR_WINPE_64_ZU_VIEL, "Es ist mehr als ein WinPE Image mit der Endung {1}64bit.iso in dem Ordner {0} vorhanden" },
                {ERROR_WINPE_32_ZU_VIEL, "Es ist mehr als ein WinPE Image mit der Endung {1}32bit.iso in dem Ordner {0} vorhanden" },
                {ERROR_BENUTZER_NAME, "Der Name <Benutzer> ist kein zulässiger Benutzername!" },
                {ERROR_GUARD_SETUP32_INPUT, $"Die Einstellung für die 32Bit-Setupdatei darf nicht leer sein!" },
                {ERROR_GUARD_SETUP64_INPUT, $"Die Einstellung für die 64Bit-Setupdatei darf nicht leer sein!" },
                {ERROR_GUARD_SETUP_EXIST, $"Die Datei <{{0}}> ist nicht vorhanden!" },
                {ERROR_GUARD_SETUP_VERSION, $"Die Dateiversionen von  <{DrasaRo.Ressource.Dateinamen.DRIVE_SETUP32}> und <{DrasaRo.Ressource.Dateinamen.DRIVE_SETUP64}> sind verschieden" },
                {ERROR_GUARD_LIZENZ, $"Im Setupverzeichnis fehlt die Datei <{DrasaRo.Ressource.Dateinamen.DRIVE_LIZENZ}>" },
                {ERROR_GUARD_LIZENZ_VERSION, $"Die Version der Drive-Lizenz stimmt nicht mit dem Drive-Setup überein" }
            };
            #endregion
        }
        #endregion
    }
}
