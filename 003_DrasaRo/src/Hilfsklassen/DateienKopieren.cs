/*
 * Mirrors the source tree below destination: Ziel maps each source path to the same relative path
 * there, Copy_Main runs as the worker's DoWork handler, and Check compares afterwards. Copy_Main
 * first counts all files and reports that number, then walks the root and every subfolder,
 * creating each target folder before copying its files with overwrite, so the progress count runs
 * from 1 up to NumberOfFiles. OWorker must be set and must allow progress reports and cancellation
 * before the worker starts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace DrasaRo.Hilfsklassen
{
    /// <summary>
    /// Copies a folder tree onto the share on a BackgroundWorker, or checks that all its files are
    /// there. Progress UserState: 1 = folder created (CurrentFolder), 2 = number of files known
    /// (NumberOfFiles), 3 = file copied (CurrentFileNameShort, running number as percentage).
    /// </summary>
    public class DateienKopieren
    {
        private readonly string source;
        private readonly string destination;

        public BackgroundWorker OWorker { get; set; }
        public string CurrentFolder { get; private set; }
        public string CurrentFileNameShort { get; private set; }
        public int NumberOfFiles { get; private set; }
        /// <summary>
        /// Files of the source missing on the destination, as destination paths.
        /// </summary>
        public List<string> ListError { get; private set; } = new List<string>();

        public DateienKopieren(string source, string destination)
        {
            this.source = source;
            this.destination = destination;
        }

        private string Ziel(string path)
        {
            // Strips the source prefix and any leading separator, e.g. source "C:\A" and file
            // "C:\A\x\f.txt" give destination\x\f.txt; the path must start with source.
            return Path.Combine(destination, path.Substring(source.Length).TrimStart('\\', '/'));
        }

        public bool Check()
        {
            // A new list on each call, so the errors of an earlier check do not remain.
            ListError = new List<string>();
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                if (!File.Exists(Ziel(file)))
                    ListError.Add(Ziel(file));
            }
            return ListError.Count == 0;
        }

        public void Copy_Main(object sender, DoWorkEventArgs e)
        {
            NumberOfFiles = Directory.GetFiles(source, "*", SearchOption.AllDirectories).Length;
            OWorker.ReportProgress(0, 2);

            int count = 0;
            List<string> folders = new List<string> { source };
            folders.AddRange(Directory.GetDirectories(source, "*", SearchOption.AllDirectories));
            foreach (string folder in folders)
            {
                CurrentFolder = Ziel(folder);
                Directory.CreateDirectory(CurrentFolder);
                OWorker.ReportProgress(count, 1);

                foreach (string file in Directory.GetFiles(folder))
                {
                    // Cancellation is checked only between files, so the current copy finishes
                    // first, and the folders already created remain.
                    if (OWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    CurrentFileNameShort = Path.GetFileName(file);
                    File.Copy(file, Ziel(file), true);
                    OWorker.ReportProgress(++count, 3);
                }
            }
        }
    }
}
