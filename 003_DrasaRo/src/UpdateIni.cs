/*
 * Fetches a versions INI from a URL and merges changed file sections into the local TORVETO
 * versions INI. The inherited pathDateiIni decides which file each IniReadValue, GetKeys or
 * IniWriteValue call uses. Init therefore switches it again and again between the local and
 * downloaded copies, and the order of those assignments keeps every read and write on the right
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using DrasaRo.Hilfsklassen;
using LanriRia;

namespace DrasaRo
{
    public class UpdateIni : IniFile
    {

        string _pathDownloadIni;
        /// <summary>
        /// Konstruktor
        /// </summary>
        public UpdateIni()
        {}

        /// <summary>
        /// Any exception from WebClient.DownloadFile, such as an unreachable URL or an unwritable
        /// target, yields false instead of propagating.
        /// </summary>
        private bool Download_File(string quelle, string ziel)
        {
            string dateiName = Path.GetFileName(quelle);

            WebClient client = new WebClient();
            try
            {
                client.DownloadFile(quelle, ziel);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }


        /// <summary>
        /// Prüft ob Downloads im Set dlUpdate zur verfügung stehen
        /// </summary>
        /// <param name="count">Anzahl neuer Dateien</param>
        /// <param name="message">String mit Updates</param>
        /// <returns></returns>
        public bool Init(ref int count, ref string message)
        {
            string pathLocalTORVETOVersions = Path.Combine(DKS_File.application_getVerzeichnisDKI(), Ressource.Dateinamen.INI_TORVETO_Versions);
            pathDateiIni = pathLocalTORVETOVersions;
            // The URL and the download target both come from the update section of the local
            // versions file, read before pathDateiIni is switched.
            string urlIni = IniReadValue(Ressource.Dateinamen.INI_TORVETO_Update, Ressource.VersionIni.Key_URL, String.Empty);
            string downloadIni = IniReadValue(Ressource.Dateinamen.INI_TORVETO_Update, Ressource.VersionIni.Key_PfadVorlage, String.Empty);

            string _pathDownloadIni = Path.Combine(DKS_File.application_getVerzeichnisDKI(), downloadIni);

            if (!Download_File(urlIni, _pathDownloadIni))
            {
                message = string.Format("Beim Download der Datei <{0}> ist ein Fehler aufgetreten", downloadIni); 
                return false;
            }

            pathDateiIni = _pathDownloadIni;
            List<string> ini_Section_Dateien = GetKeys(Ressource.VersionIni.Sektion_Dateien);


            // After a successful download the message is rewritten with this header even when no
            // section differs, and Init still returns true; count shows whether anything changed.
            message = "Für folgende Dateien liegen neue Versionen auf dem IST-Server:\n\n";
            // Each key of the downloaded Dateien section names a section. Its display name is read
            // from the local file, then VersionSoll from both files is compared as plain text.
            foreach (string keyDateien in ini_Section_Dateien)
            {
                pathDateiIni = pathLocalTORVETOVersions;
                downloadIni = Path.GetFileName(IniReadValue(keyDateien, Ressource.VersionIni.Key_PfadVorlage, String.Empty));

                string verLocal = IniReadValue(keyDateien, Ressource.VersionIni.Key_VersionSoll, String.Empty);
                pathDateiIni = _pathDownloadIni;
                string verDownload = IniReadValue(keyDateien, Ressource.VersionIni.Key_VersionSoll, String.Empty);
                if (verLocal == verDownload)
                {
                    continue;
                }

                // count grows from the caller's starting value, so a start of 0 with two changed
                // sections ends at 2.
                count = count + 1;
                message += string.Format("{0}: Lokal Ver. {1}, Update Ver. {2}\n", downloadIni, verLocal, verDownload);
                // The keys come from the downloaded section and each value is copied into the
                // local file; keys found only in the local section stay untouched.
                List<string> ini_Section_File = GetKeys(keyDateien);
                foreach (string key in ini_Section_File)
                {
                    pathDateiIni = _pathDownloadIni;
                    string v = IniReadValue(keyDateien, key, String.Empty);

                    pathDateiIni = pathLocalTORVETOVersions;
                    IniWriteValue(keyDateien, key, v);
                }
            }

            return true;
        }

    }
}
