/*
 * Exercises the LanriRia helpers on a fresh temporary folder per test: INI reading and writing,
 * the licence reader, the key input mask of a combo box, the product version check of an .msi
 * built with msibuild, extraction from a zip by file name, child process runs that flood standard
 * error, and folder and file helpers. The constructor creates the folder and Dispose removes it
 * recursively. The 7z test also writes into the program folder and deletes that file itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows.Forms;
using LanriRia;
using Xunit;

namespace Mono.Tests
{
    // LanriRia on a temp folder: INI files through the kernel32 stand-in, licence, key mask,
    // .msi versions (msitools), zip and 7z, file helpers.
    public class LanriRiaTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "lanriria-" + Guid.NewGuid().ToString("N"));

        public LanriRiaTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        [Fact]
        public void IniFiles_ReadAndWrite()
        {
            string path = Path.Combine(dir, "TORVETO.ini");
            var ini = new DKSIniFile(path);
            ini.IniWriteValue("DATEIEN", "License", "lizenz.dks");
            ini.IniWriteValue("DATEIEN", "LastDB_0", "a.db");
            // A second instance on the same path reads the value back, so the writes reach the
            // file rather than staying in the object; a missing key yields the default that was
            // passed in.
            Assert.Equal("lizenz.dks", new DKSIniFile(path).IniReadValue("DATEIEN", "License", ""));
            Assert.Equal("frei", ini.IniReadValue("DATEIEN", "Help", "frei"));

            // The base class of DrasaRo's INI files reads whichever file pathDateiIni names at the call.
            string wim = Path.Combine(dir, "winpe.ini");
            File.WriteAllText(wim, "[SET]\r\nOffset=1F0\r\nLaenge=10\r\n");
            var baseIni = new LanriRia.IniFile { pathDateiIni = path };
            // Keys come back in the order they were written.
            Assert.Equal(new List<string> { "License", "LastDB_0" }, baseIni.GetKeys("DATEIEN"));
            baseIni.pathDateiIni = wim;
            // Both numbers are parsed as hex: "1F0" gives 0x1F0 (496) and "10" gives 16.
            Assert.Equal(0x1F0, baseIni.Get_Int64("SET", "Offset"));
            Assert.Equal(16, baseIni.Get_Int32("SET", "Laenge"));
            // A section that does not exist gives a list holding a single empty string, not an
            // empty list.
            Assert.Equal(new List<string> { "" }, baseIni.GetKeys("FEHLT"));
        }

        [Fact]
        public void Lizenz_FileGivesNoLicensee()
        {
            string path = Path.Combine(dir, "lizenz.dks");
            File.WriteAllText(path, "[LIZENZ]\r\nLicensee=Schule\r\nHost=srv\r\nKey=ABCDE-FGHIJ\r\n");
            var lizenz = new DKSLizenz(path, "TORVETO", false);
            // Even with all three keys filled in, the reader leaves these properties null.
            Assert.Null(lizenz.Licecsee);
            Assert.Null(lizenz.Host);
            Assert.Null(lizenz.MacLicense);
        }

        [Fact]
        public void InputKey_GroupsOfFiveUpToMaximum()
        {
            using (var combo = new ComboBox())
            {
                // With a maximum of 23 and groups of 5, '!' and '-' are dropped and letters keep
                // their case. A hyphen follows every fifth letter, and input stops at 23
                // characters, which is four groups plus three hyphens.
                foreach (char c in "abcde!FGHIJ-KLMNOPQRSTUVWX")
                    DKSLizenz.InputKey_Combobox(new KeyPressEventArgs(c), combo, 23, 5);
                Assert.Equal("abcde-FGHIJ-KLMNO-PQRST", combo.Text);

                // Typing in the middle regroups the rest.
                combo.Text = "ABCDE-FGHIJ";
                combo.SelectionStart = 2;
                combo.SelectionLength = 0;
                var e = new KeyPressEventArgs('x');
                DKSLizenz.InputKey_Combobox(e, combo, 23, 5);
                Assert.True(e.Handled);
                // The 'x' lands at caret 2, giving the letters ABxCDEFGHIJ, which regroup into
                // ABxCD-EFGHI-J; the caret moves just past the new letter.
                Assert.Equal("ABxCD-EFGHI-J", combo.Text);
                Assert.Equal(3, combo.SelectionStart);

                // Backspace is left to the combo box.
                e = new KeyPressEventArgs('\b');
                DKSLizenz.InputKey_Combobox(e, combo, 23, 5);
                Assert.False(e.Handled);
            }
        }

        [Fact]
        public void Msi_ProductVersionInList()
        {
            string msi = Path.Combine(dir, "DriveSetup32.msi");
            // msibuild creates a Property table holding only ProductVersion 10.3.460.
            var build = Process.Start(new ProcessStartInfo("msibuild", $"\"{msi}\" -q \"CREATE TABLE `Property` (`Property` CHAR(72) NOT NULL, `Value` LONGCHAR NOT NULL PRIMARY KEY `Property`)\" -q \"INSERT INTO `Property` (`Property`, `Value`) VALUES ('ProductVersion', '10.3.460')\"") { UseShellExecute = false });
            build.WaitForExit();
            Assert.Equal(0, build.ExitCode);

            // The check is true only when the list contains the exact version of the .msi; a
            // missing file gives false rather than an exception.
            Assert.True(DksMSI.Check_ProduktVersion(msi, new List<string> { "10.3.450", "10.3.460" }));
            Assert.False(DksMSI.Check_ProduktVersion(msi, new List<string> { "10.3.450" }));
            Assert.False(DksMSI.Check_ProduktVersion(Path.Combine(dir, "fehlt.msi"), new List<string> { "10.3.460" }));
        }

        [Fact]
        public void Zip_FileTakenOutOfArchive()
        {
            string zip = Path.Combine(dir, "paket.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("sources/winpe10_lanri.ini").Open()))
                writer.Write("[VERSION]\r\nImage=10.0\r\n");

            // The entry lies under sources/ in the archive but is found by its file name alone and
            // written directly into dir.
            Assert.True(DKSzipFile.extractFileOfZipfile(dir, zip, "winpe10_lanri.ini"));
            Assert.Contains("Image=10.0", File.ReadAllText(Path.Combine(dir, "winpe10_lanri.ini")));
            Assert.False(DKSzipFile.extractFileOfZipfile(dir, zip, "DksPacket.ini"));

            // 7z puts the file into the program folder.
            string local = Path.Combine(DKS_File.application_getVerzeichnisDKI(), "winpe10_lanri.ini");
            try
            {
                Assert.True(DKSzipFile.SevenZip_GetDatei(zip, "winpe10_lanri.ini"));
                Assert.Contains("Image=10.0", File.ReadAllText(local));
                Assert.False(DKSzipFile.SevenZip_GetDatei(zip, "fehlt.ini"));
            }
            finally
            {
                File.Delete(local);
            }
        }

        // Both ways of starting a program read standard error while the program runs, so one that
        // fills that pipe ends.
        [Fact]
        public async Task Programm_ChildFillingStandardErrorEnds()
        {
            // sh writes 40000 lines to standard error, more than a typical pipe buffer holds, then
            // exits with 3.
            const string arg = "-c \"seq 40000 >&2; exit 3\"";
            string message = null, output, error = null;
            var run = Task.Run(() => DRANODOR_Programm.Start("sh", arg, ref message, -1)
                + DRANODOR_Programm.Start("sh", arg, out output, out error, -1));

            // WhenAny yields run only if both calls end within 30 s; otherwise the assertion fails
            // instead of the test hanging.
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(30000)));
            // Each overload returns the exit code 3, so the sum is 6.
            Assert.Equal(6, await run);
            // The message of the first overload and the error of the second each end with the last
            // lines written to standard error.
            Assert.EndsWith("\n39999\n40000\n", message);
            Assert.EndsWith("\n39999\n40000\n", error);
        }

        [Fact]
        public void File_FolderCreateExistsDelete()
        {
            string sub = Path.Combine(dir, "a", "b");
            Assert.True(DKS_File.verzeichnisAnlegen(sub));
            Assert.True(DKS_File.verzeichnisExists(sub));
            string file = Path.Combine(sub, "01-aa-bb");
            DKS_File.fileCreate(file);
            File.AppendAllText(file, "PC01");
            Assert.True(DKS_File.fileExists(file));
            Assert.True(DKS_File.fileDelete(file));
            Assert.False(DKS_File.fileExists(file));
            // Deleting a file that no longer exists still returns true.
            Assert.True(DKS_File.fileDelete(file));
        }
    }
}
