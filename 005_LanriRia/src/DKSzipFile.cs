using System;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace LanriRia
{
    /// <summary>
    /// Einzelne Dateien aus Archiven holen
    /// </summary>
    public class DKSzipFile
    {
        /// <summary>
        /// Takes fileName, from whatever folder of the archive (ISO, WIM, zip, ...), into the
        /// program folder with 7-Zip's command-line program "7z".
        /// </summary>
        public static bool SevenZip_GetDatei(string archivePath, string fileName)
        {
            string target = DKS_File.application_getVerzeichnisDKI();
            string message = null;
            string arg = string.Format("e -y -r \"-o{0}\" \"{1}\" \"{2}\"", Pfad_Extern(target), Pfad_Extern(archivePath), fileName);
            if (DRANODOR_Programm.Start("7z", arg, ref message, -1) != 0) return false;
            return File.Exists(Path.Combine(target, fileName));
        }

        /// <summary>
        /// Extracts the first entry named fileName (in any folder of the zip) into targetDirectory,
        /// overwriting an older copy. False when there is no such entry or the zip can't be read.
        /// </summary>
        public static bool extractFileOfZipfile(string targetDirectory, string zipPath, string fileName)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(zipPath))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.Name != fileName) continue;
                        entry.ExtractToFile(Path.Combine(targetDirectory, fileName), true);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// A path as a started program needs it: on Unix, Mono maps backslash and share paths
        /// (MONO_IOMAP) only for its own file calls, so "\\srv\x\a.iso" is handed on as "/srv/x/a.iso".
        /// </summary>
        internal static string Pfad_Extern(string path)
        {
            if (Path.DirectorySeparatorChar == '\\') return path;
            return Regex.Replace(path.Replace('\\', '/'), "^/+", "/");
        }
    }
}
