/*
 * Static input checks that return silently on valid input and throw TORVETOExceptions with a
 * Meldungen error code and a message formatted from errorMessages.
 */
using System;

using DrasaRo.Ressource;

using System.Collections.Generic;
using System.Linq;

namespace DrasaRo.Hilfsklassen
{
    public class Hilfsfunktionen
    {
        #region Ueberpruefungen

        public static void checkMacAdresse (string macAdresse)
        {
            // An empty or whitespace-only address counts as valid; a null address throws
            // NullReferenceException in Trim.
            if (macAdresse.Trim() == "")
                return;
            // Only hyphens are removed: "00-1A-2B-3C-4D-5E" becomes 12 characters and passes. With
            // colons as separators the colons stay and fail the letter-or-digit check below.
            string temp = macAdresse.Replace("-", "");
            if (temp.Length < 12)
            {
                int fehlerNr = Meldungen.Errors.ERROR_MAC_TO_SHORT;
                string meldung = String.Format(Meldungen.Errors.errorMessages[fehlerNr], macAdresse);
                throw new TORVETOExceptions(meldung, fehlerNr);
            }
            else
                if (!temp.All(Char.IsLetterOrDigit))
            {
                // This is reached only when the length is at least 12 and some character is
                // neither a letter nor a digit; longer inputs are not rejected.
                int fehlerNr = Meldungen.Errors.ERROR_MAC_WRONG_FORMAT;
                string meldung = String.Format(Meldungen.Errors.errorMessages[fehlerNr], macAdresse);
                throw new TORVETOExceptions(meldung, fehlerNr);
            }

        }

        /// <summary>
        /// Rejects a computer name containing any of the listed characters. A null name throws
        /// NullReferenceException in Contains, not a TORVETOExceptions.
        /// </summary>
        public static void checkRechnername(string name)
        {

            String[] verbotenezeichen = { "\\", "/", ":", "*", "?", "\"", "<", ">", "|" };
            int fehlerNr = Meldungen.Errors.ERROR_UNERLAUBTES_ZEICHEN;
            string meldung;
            List<string> listVerbotenezeichen = new List<string>(verbotenezeichen);
            foreach (string verboten in listVerbotenezeichen)
            {
                if (name.Contains(verboten))
                {
                    // {0} receives the name and the appended {1} receives the list of forbidden
                    // characters; the first forbidden character found throws.
                    meldung = String.Format(Meldungen.Errors.errorMessages[fehlerNr] + Environment.NewLine +
                    "Liste unerlaubter Zeichen {1}", name, "\\, /, :, *, ?, <, >, |, \"");
                    throw new TORVETOExceptions(meldung, fehlerNr);
                }
            }
        }
        #endregion
    }
}
