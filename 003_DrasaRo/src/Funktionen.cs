/*
 * Static helpers for a NAS share. They build a one-line license text, list the image folders under
 * the ISO path, and set up a drivers folder with one shortcut per image. createDriversFolder takes
 * a list of image names such as getImages returns. When the NAS is not connected, getImages
 * returns an empty list and createDriversFolder returns at once.
 */
using DrasaRo.Hilfsklassen;
using DrasaRo.Ressource;
using LanriRia;
using System;
using System.Collections.Generic;
using System.IO;
using WshRuntimeLibrary = IWshRuntimeLibrary;

namespace DrasaRo
{
    public class Funktionen
    {
        /// <summary>
        /// Starts with the licensee and appends only the non-null parts. For example, licensee A,
        /// Info0 B and host H give "Lizenziert für: A, B - H".
        /// </summary>
        public static string getLizenzString( DKSLizenz lizenz)
        {
            string licenseString = string.Format("Lizenziert für: {0}", lizenz.Licecsee);
            if(lizenz.Info0 != null)
                licenseString += string.Format(", {0}", lizenz.Info0);
            if(lizenz.Info1 != null)
                licenseString += string.Format(", {0}", lizenz.Info1);
            if(lizenz.Info2 != null)
                licenseString += string.Format(", {0}", lizenz.Info2);
            if (lizenz.Host != null)
                licenseString += string.Format(" - {0}", lizenz.Host);
            if (lizenz.MacLicense != null)
                licenseString += string.Format(" (MAC: {0})", lizenz.MacLicense);

            return licenseString;
        }

        /// <summary>
        /// Lese Verzeichnisnamen im Pfad $isos
        /// </summary>
        /// <param name="verbundenNAS"></param>
        /// <param name="nas"></param>
        /// <returns></returns>
        public static List<string> getImages( bool verbundenNAS, Nas nas)
        {
            string pathIsos = Path.Combine(nas.NasFreigabe, Pfade.IsosNas);
            List<string> listIso = new List<string>();

            if (verbundenNAS)
            {
                if (Directory.Exists(pathIsos))
                {
                    // Only the last path part of each subfolder is kept, so a subfolder ending in
                    // Win10 adds Win10. The Konfiguration entry is removed afterwards; List.Remove
                    // takes out its first occurrence and does nothing when it is absent.
                    string[] directories = Directory.GetDirectories(pathIsos);
                    foreach (string d in directories)
                    {
                        listIso.Add(Path.GetFileName(d));
                    }
                    try
                    {
                        listIso.Remove("Konfiguration");
                    }
                    catch (Exception) { };
                }
            }

            return listIso;
        }

        public static void createDriversFolder(bool verbundenNAS, Nas nas, List<string> listImages)
        {
            string pathDriversShare = Path.Combine(nas.NasFreigabe, "drivers");

            if (!verbundenNAS)
                return;

            // Errors while creating the shared drivers folder are swallowed. The per-image steps
            // below are not guarded, so their exceptions reach the caller.
            if (!Directory.Exists(pathDriversShare))
            {
                try
                {
                    Directory.CreateDirectory(pathDriversShare);
                }
                catch (Exception) { };
            }

            foreach (string item in listImages)
            {
                // The imageordner part of the DriversNas template is replaced by the image name,
                // so image Win10 gets its own drivers folder. A Win10.lnk shortcut in the shared
                // drivers folder is then pointed at it through the WSH COM shell.
                string pathDriversImage = Path.Combine(nas.NasFreigabe, Pfade.DriversNas.Replace("imageordner", item));
                string pathShortcut = Path.Combine(pathDriversShare, item);

                if (!Directory.Exists(pathDriversImage))
                {
                    Directory.CreateDirectory(pathDriversImage);
                }

                WshRuntimeLibrary.WshShell objShell = new WshRuntimeLibrary.WshShell();
                WshRuntimeLibrary.IWshShortcut shortcut = (WshRuntimeLibrary.IWshShortcut)objShell.CreateShortcut(pathShortcut + ".lnk");

                shortcut.TargetPath = pathDriversImage;
                shortcut.Save();
            }

        }

    }
}
