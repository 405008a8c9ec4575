using System;
using System.IO;
using System.Windows.Forms;

namespace LanriRia
{
    /// <summary>
    /// Datei- und Verzeichnis-Funktionen, Datei- und Ordnerauswahl
    /// </summary>
    public class DKS_File
    {
        /// <summary>
        /// Programmverzeichnis (folder of the running program)
        /// </summary>
        public static string application_getVerzeichnisDKI()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        public static bool fileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// Deletes the file if it is there; false when it could not be deleted.
        /// </summary>
        public static bool fileDelete(string path)
        {
            try
            {
                if (File.Exists(path)) File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates an empty file (an existing one is emptied) and closes it again.
        /// </summary>
        public static void fileCreate(string path)
        {
            File.Create(path).Close();
        }

        public static bool verzeichnisExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Creates the folder with its parents; true when it exists afterwards.
        /// </summary>
        public static bool verzeichnisAnlegen(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Datei auswählen. Returns the chosen files; { "" } when the dialog was cancelled.
        /// </summary>
        public static string[] getFile(string title, string directory, string file, string filter, int filterIndex, bool multiselect)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.InitialDirectory = directory;
                dialog.FileName = file;
                dialog.Filter = filter;
                dialog.FilterIndex = filterIndex;
                dialog.Multiselect = multiselect;
                if (dialog.ShowDialog() != DialogResult.OK) return new string[] { string.Empty };
                return dialog.FileNames;
            }
        }

        /// <summary>
        /// Verzeichnis auswählen. Returns "" when the dialog was cancelled.
        /// </summary>
        public static string getVerzeichnis(string text, string directory)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = text;
                dialog.SelectedPath = directory;
                if (dialog.ShowDialog() != DialogResult.OK) return string.Empty;
                return dialog.SelectedPath;
            }
        }
    }

    public class DRANODOR_File : DKS_File
    {
        public static string application_getVerzeichnisQUATEREX()
        {
            return application_getVerzeichnisDKI();
        }
    }
}
