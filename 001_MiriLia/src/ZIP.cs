/*
 * Extracts one named file from a ZIP archive into a folder, using SharpZipLib's streaming reader;
 * the package reader uses it to pull a package's ini and text files out.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace MiriLia
{
    public class ZIP
    {
        /// <summary>
        /// Lesen Datei aus dem Paket
        /// </summary>
        public static bool ExtractFile(string destDirectory, string zipFileName, string searchFileName)
        {
            bool ret = false;
            try
            {
                var zipInputStream = new ZipInputStream(new FileStream(zipFileName, FileMode.Open));
                ZipEntry dskEntry;
                while ((dskEntry = zipInputStream.GetNextEntry()) != null)
                {
                    // Entries are compared by file name only, so a match in any folder of the
                    // archive counts; every match is written, and a later one overwrites an
                    // earlier one.
                    var name = Path.GetFileName(dskEntry.Name);
                    if (name == searchFileName)
                    {
                        ret = true;
                        // File.Create overwrites any existing file of that name.
                        FileStream output = File.Create(Path.Combine(destDirectory, name));

                        const int maxSize = 1048576;//1.048.576 bytes = 1MB
                        byte[] buffer = new byte[maxSize];

                        //Copy all data from the read entry to the output file
                        int i;
                        do
                        {
                            // Read returns 0 at the end of the current entry, which ends the copy.
                            i = zipInputStream.Read(buffer, 0, buffer.Length);
                            if (i > 0)
                            {
                                output.Write(buffer, 0, i);
                            }

                        } while (i > 0);

                        output.Close();
                        continue;
                    }
                }

                zipInputStream.Close();

                return ret;
            }
            catch
            {
                // Any failure, such as a missing or unreadable archive, gives false; when no entry
                // matches, the method also returns false.
                return false;
            }
        }
    }
}
