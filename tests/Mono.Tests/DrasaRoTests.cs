/*
 * Each test gets its own share folder, filled as the program fills it, then drives DrasaRo's share
 * setup, per-computer files, reset and cleanup, log evaluation and version checks against it and
 * reads back the files left behind. Profil builds one Windows 10 profile whose values (partition
 * sizes, product key, image index, UEFI) reappear in the generated files, and Einrichten writes
 * the share-wide files from it; the per-computer and cleanup tests call it first. Versionen reads
 * the program's versions INI for the image folder Win10 and serves both to list the files to write
 * and to clean them up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using DrasaRo;
using DrasaRo.Dateien;
using DrasaRo.Hilfsklassen;
using DrasaRo.Ressource;
using LanriRia;
using Xunit;
using static DKI_Library.TypDKI;
using static SQL_Library.Typ;

namespace Mono.Tests
{
    /// <summary>
    /// DrasaRo's jobs on a share folder under /tmp, handed to the code under its UNC name.
    /// </summary>
    public class DrasaRoTests : IDisposable
    {
        private readonly string dir = "/tmp/drasa_" + Guid.NewGuid().ToString("N");
        private readonly string share;

        public DrasaRoTests()
        {
            // The code gets \\tmp\drasa_<guid> while the tests read back under /tmp/drasa_<guid>,
            // so every assertion relies on that UNC name reaching dir.
            share = @"\\tmp\" + Path.GetFileName(dir);
            // The share as TORVETO sets it up: the program's share files copied onto it, the
            // Windows setup copied into its image folder.
            Directory.CreateDirectory(Path.Combine(dir, "images/isos/Win10/sources"));
            var kopieren = new DateienKopieren(Path.Combine(DKS_File.application_getVerzeichnisDKI(), @"SERVER\PXE"), share);
            // WorkerReportsProgress must be true, because BackgroundWorker.ReportProgress throws
            // InvalidOperationException otherwise; Copy_Main is then called directly, so the copy
            // runs synchronously before any test.
            kopieren.OWorker = new BackgroundWorker { WorkerReportsProgress = true };
            kopieren.Copy_Main(kopieren.OWorker, new DoWorkEventArgs(null));
            Assert.True(kopieren.Check());
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, so the whole share folder is removed
            // recursively, including files the program wrote.
            Directory.Delete(dir, true);
        }

        private string Read(string relativ)
        {
            return File.ReadAllText(Path.Combine(dir, relativ));
        }

        private VersionenIni Versionen()
        {
            var versionen = new VersionenIni(Path.Combine(DKS_File.application_getVerzeichnisDKI(), Dateinamen.INI_TORVETO_Versions), share);
            // "Win10" matches the images/isos/Win10 folder made in the constructor; both WinPE
            // descriptions passed to Init are empty.
            versionen.ImageName = "Win10";
            versionen.Init(new VarImagePE(), new VarImagePE());
            return versionen;
        }

        private static InstallationEintraege Profil()
        {
            var os = new ListTorvetoEinstellungen();
            os.Einstellungen.ImageOrdner = "Win10";
            os.Einstellungen.PcName_Stamm = "RAUM1-PC";
            os.Einstellungen.PartitonC_Name = "Windows";
            os.Einstellungen.PartitonD_Name = "Daten";
            // With AufteilungHDD 4 both sizes are used, and the test expects 61440 and 20480 as
            // <Size> entries in autounattend.xml.
            os.Einstellungen.AufteilungHDD = 4;
            os.Einstellungen.PartitonC_Groesse = 61440;
            os.Einstellungen.PartitonD_Groesse = 20480;
            os.System.Architektur64 = true;
            os.System.Windows_Version = "10";
            os.System.Windows_Edition = "Pro";
            // IDX_WinImageInfo 7 selects the WinImageInfo entry with IDX 7, whose Index "6" is
            // expected as the /IMAGE/INDEX value.
            os.System.IDX_WinImageInfo = 7;
            os.WinImageInfo = new List<TabelleWinImageInfo> { new TabelleWinImageInfo { IDX = 7, Index = "6", Version = "10.0.19041", Name = "Windows 10 Pro" } };
            os.Logon_Admin.Password = "Admin-Kennwort";
            os.WinReg = new TabelleWinReg { Key = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE", Besitzer = "Schule", Organsiation = "" };
            os.Lizenz.Name = "";
            var global = new VarEinstellungTORVETO { UEFI = true, PxeMem = "" };
            return new InstallationEintraege { SetOS = os, SetGlobal = global, HdgOS = true };
        }

        private void Einrichten(InstallationEintraege inst)
        {
            string app = DKS_File.application_getVerzeichnisDKI();
            // The NAS user and password given here are expected back in TORVETO10_Net_Use.cmd as
            // "net use <share> naspw /user:nasuser".
            var einrichten = new Install_Einrichten_IST(inst, new Nas(share, "nasuser", "naspw"), Path.Combine(app, "VORLAGEN"), Path.Combine(app, @"SERVER\SCRIPTS"));
            einrichten.Erstellen_Main(Versionen().ListDateien, new List<string>());
        }

        private static ListComputer Computer(string name, string mac)
        {
            var computer = new ListComputer();
            computer.Computer.Name = name;
            computer.Computer.MAC_Default = mac;
            computer.LogonStandard = new TabelleLogon { User = "schueler", Password = "pw" };
            computer.Lizenz.Name = "";
            return computer;
        }

        [Fact]
        public void Einrichten_WritesAutounattendCmdAndIpxeOnShare()
        {
            Einrichten(Profil());

            string xml = Read("images/isos/Win10/sources/autounattend.xml");
            Assert.Contains("<Size>61440</Size>", xml);
            Assert.Contains("<Size>20480</Size>", xml);
            Assert.Contains("<Key>AAAAA-BBBBB-CCCCC-DDDDD-EEEEE</Key>", xml);
            Assert.Contains("<Key>/IMAGE/INDEX</Key>", xml);
            Assert.Contains("<value>6</value>", xml);
            // Carriage returns are removed so the check works with either line ending; PartitionID
            // 3 must be followed on the next line by the closing InstallTo tag, indentation
            // included.
            Assert.Contains("<PartitionID>3</PartitionID>\n          </InstallTo>", xml.Replace("\r", ""));
            Assert.Contains("processorArchitecture=\"amd64\"", xml);
            Assert.Contains("<Besitzer>Schule</Besitzer>", xml);
            Assert.DoesNotContain("processorArchitecture=\"x86\"", xml);

            string cmd = Read("images/isos/Konfiguration/Einstellungen.cmd");
            Assert.Contains("set PCNAME_STAMM=RAUM1-PC", cmd);
            Assert.Contains("set PRODUCT_KEY=AAAAA-BBBBB-CCCCC-DDDDD-EEEEE", cmd);
            Assert.Contains("set NAS_SHARE=" + share, cmd);
            Assert.Contains("set UEFI_BOOT=1", cmd);

            Assert.Contains("chain iPXE.bat", Read("boot.ipxe"));
            string ipxe = Read("iPXE.bat");
            Assert.Contains("initrd boot/x64/winpe10_x64.wim winpe10_x64.wim", ipxe);
            Assert.Contains("initrd boot/x64/BCD BCD", ipxe);
            Assert.Contains("set uefi true", ipxe);
            Assert.Contains("net use " + share + " naspw /user:nasuser", Read("TORVETO10_Net_Use.cmd"));
            // Edition "Pro" in the profile is expected as "Professional" in ei.cfg.
            Assert.Contains("Professional", Read("images/isos/Win10/sources/ei.cfg"));
            Assert.True(File.Exists(Path.Combine(dir, "images/isos/Win10/00_Scripts/TORVETO_Client.cmd")));
            // The shortcut comes from the WshShell stub, which saves the target path as plain
            // text; replacing '/' with '\' makes the comparison independent of the separator
            // written.
            Assert.Equal(share + @"\images\isos\Win10\01_Drivers", Read("drivers/Win10.lnk").Replace('/', '\\'));
        }

        [Fact]
        public void Einrichten_SizeOfFixedPartitionMissing_ThrowsItsErrorCode()
        {
            var inst = Profil();
            var os = inst.SetOS;
            // AufteilungHDD 1 with a C size of 0 must make Einrichten throw with HResult
            // ERROR_SIZE_SYSTEM.
            os.Einstellungen.AufteilungHDD = 1;
            os.Einstellungen.PartitonC_Groesse = 0;
            // The changed settings are written back into inst, which keeps the change whether
            // SetOS holds a copy or a reference.
            inst.SetOS = os;

            var ex = Assert.Throws<TORVETOExceptions>(() => Einrichten(inst));
            Assert.Equal(Meldungen.Errors.ERROR_SIZE_SYSTEM, ex.HResult);
            // No iPXE.bat shows that the size check stops the run before the share files are
            // written.
            Assert.False(File.Exists(Path.Combine(dir, "iPXE.bat")));
        }

        [Fact]
        public void ComputerMain_WritesPxeEntryCmdLogAndCsvLine()
        {
            var inst = Profil();
            Einrichten(inst);
            // The existing CSV has a line for the same MAC under the name ALT and one for another
            // computer, PC99.
            File.WriteAllText(Path.Combine(dir, "images/isos/Konfiguration/konfiguration.csv"), "AA-BB-CC-DD-EE-01;ALT\nFF-FF-FF-FF-FF-FF;PC99\n");

            // The MAC is given in lower case with colons, e.g. aa:bb:cc:dd:ee:01; the PXE entry is
            // expected as 01-aa-bb-cc-dd-ee-01 and the CSV line as AA-BB-CC-DD-EE-01.
            Install_WriteFiles.Computer_Main_IST(share, new List<ListComputer> { Computer("PC01", "aa:bb:cc:dd:ee:01") }, inst, new List<string>());

            Assert.Equal("PC01", Read("pxelinux.cfg/01-aa-bb-cc-dd-ee-01"));
            string cmd = Read("images/isos/Konfiguration/Einstellungen_PC01.cmd");
            Assert.Contains("set STANDARD_USER=schueler", cmd);
            Assert.Contains("set PCNAME_STAMM=RAUM1-PC", cmd);
            Assert.Contains("PC01", Read("logs/PC01.txt"));
            // ALT is replaced by PC01 in place, and the line for PC99 is kept in its position.
            Assert.Equal(new[] { "AA-BB-CC-DD-EE-01;PC01", "FF-FF-FF-FF-FF-FF;PC99" }, File.ReadAllLines(Path.Combine(dir, "images/isos/Konfiguration/konfiguration.csv")));
        }

        [Fact]
        public void BereinigenAndReset_RemoveTheComputerFiles()
        {
            var inst = Profil();
            Einrichten(inst);
            var computer = new List<ListComputer> { Computer("PC01", "AA:BB:CC:DD:EE:01"), Computer("PC02", "AA:BB:CC:DD:EE:02") };
            Install_WriteFiles.Computer_Main_IST(share, computer, inst, new List<string>());

            // Reset of one computer (Zurücksetzen_Computer).
            Install_WriteFiles.Delete_PxeBootMenu(share, computer.GetRange(0, 1));
            Install_WriteFiles.Log_Delete(share, computer.GetRange(0, 1));
            Install_WriteFiles.Delete_ComputerIni(share, "PC01");
            Assert.False(File.Exists(Path.Combine(dir, "pxelinux.cfg/01-aa-bb-cc-dd-ee-01")));
            Assert.False(File.Exists(Path.Combine(dir, "logs/PC01.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "images/isos/Konfiguration/Einstellungen_PC01.cmd")));
            Assert.True(File.Exists(Path.Combine(dir, "pxelinux.cfg/01-aa-bb-cc-dd-ee-02")));

            // Bereinigen (Make_Bereinigen).
            var bereinigt = new List<string>();
            Versionen().Dateien_Bereinigen(ref bereinigt);
            Install_WriteFiles.Delete_Unattended_All(share, ref bereinigt);
            Install_WriteFiles.Delete_ComputerIni_All(share, ref bereinigt);
            Assert.Contains("iPXE.bat", bereinigt);
            Assert.False(File.Exists(Path.Combine(dir, "iPXE.bat")));
            Assert.False(File.Exists(Path.Combine(dir, "images/isos/Konfiguration/Einstellungen.cmd")));
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "pxelinux.cfg")));
            Assert.False(File.Exists(Path.Combine(dir, "images/isos/Konfiguration/Einstellungen_PC02.cmd")));
            Assert.True(File.Exists(Path.Combine(dir, "images/isos/Win10/sources/autounattend.xml")));
        }

        [Fact]
        public void LogAuswerten_GivesTheInstallStatusOfTheLog()
        {
            string log = Path.Combine(dir, "logs/PC01.txt");
            // Without a log file the status is CODE_UNBESTIMMT.
            Assert.Equal(LogAuswerten.CODE_UNBESTIMMT, LogAuswerten.Main(share, "PC01", true, false, false, false));

            var zeilen = new List<string> { "PC-Name auslesen=0", "PC-Name aendern=0", "Benutzer anlegen=0", "Netzwerk zuordnen=0", "Desktop-Icons setzen=0" };
            File.WriteAllLines(log, zeilen);
            // Five steps each with value 0 are not enough: the status stays CODE_NICHT_FERTIG.
            Assert.Equal(LogAuswerten.CODE_NICHT_FERTIG, LogAuswerten.Main(share, "PC01", true, false, false, false));

            // The activation step counts as done with this message as its value, not with 0.
            zeilen.Add("Windows aktivieren=Der Product Key wurde erfolgreich installiert.");
            zeilen.Add("UEFI-Bootreihenfolge setzen=0");
            File.WriteAllLines(log, zeilen);
            Assert.Equal(LogAuswerten.CODE_FERTIG_OK, LogAuswerten.Main(share, "PC01", true, false, false, false));
            // Spaces around "=" are expected to give the same result.
            File.WriteAllLines(log, zeilen.ConvertAll(z => z.Replace("=", " = ")));
            Assert.Equal(LogAuswerten.CODE_FERTIG_OK, LogAuswerten.Main(share, "PC01", true, false, false, false));

            // A second line for "Benutzer anlegen" with value 2 turns the result into
            // CODE_FERTIG_ERROR although an earlier line gave 0 for that step.
            zeilen.Add("Benutzer anlegen=2");
            File.WriteAllLines(log, zeilen);
            Assert.Equal(LogAuswerten.CODE_FERTIG_ERROR, LogAuswerten.Main(share, "PC01", true, false, false, false));
        }

        /// <summary>
        /// A WinPE image (read as an archive) holding its version INI.
        /// </summary>
        private static void WinPE(string folder, string arch, string version)
        {
            // The .wim is written as a zip whose entry sources/winpe10_<arch>.ini holds the SET
            // and VERSION sections; Offset is hexadecimal, so 1A0 is read back as 0x1A0.
            Directory.CreateDirectory(folder);
            using (var zip = ZipFile.Open(Path.Combine(folder, "winpe10_" + arch + ".wim"), ZipArchiveMode.Create))
            using (var ini = new StreamWriter(zip.CreateEntry("sources/winpe10_" + arch + ".ini").Open()))
                ini.Write("[SET]\nOffset=1A0\nLaenge=B0\nStrStart=rem TORVETO_SET0\nStrEnd=rem TORVETO_SET1\n[VERSION]\nImage=" + version + "\nWinPE=10.0\n");
        }

        [Fact]
        public void VersionenIni_FindsOutdatedShareFiles()
        {
            string app = DKS_File.application_getVerzeichnisDKI();
            // The version marker in each file sets its version on the share: iPXE.bat at 1.0 and
            // Einstellungen.cmd at 0.9.
            File.WriteAllText(Path.Combine(dir, "iPXE.bat"), "#!ipxe\n# $TORVETO_FILE_VERSION$ = [1.0]\n");
            File.WriteAllText(Path.Combine(dir, "images/isos/Konfiguration/Einstellungen.cmd"), "@echo off\nrem $TORVETO_FILE_VERSION$ = [0.9]\n");
            try
            {
                // The program's WinPE images and those on the share, the x64 one on the share outdated.
                WinPE(Path.Combine(app, "SERVER/PXE/boot/x86"), "x86", "1.0");
                WinPE(Path.Combine(app, "SERVER/PXE/boot/x64"), "x64", "1.0");
                WinPE(Path.Combine(dir, "boot/x86"), "x86", "1.0");
                WinPE(Path.Combine(dir, "boot/x64"), "x64", "0.9");
                var wim = new WimIni();
                Assert.True(wim.Init(share, out string datei));
                Assert.Equal(0x1A0, wim.VarImagePE_Share.x64.Offset);
                Assert.Equal("rem TORVETO_SET0", wim.VarImagePE_Share.x64.StrStart);

                var versionen = new VersionenIni(Path.Combine(app, Dateinamen.INI_TORVETO_Versions), share);
                versionen.Init(wim.VarImagePE_Local, wim.VarImagePE_Share);

                // False means outdated files were found; the test expects exactly
                // Einstellungen.cmd and the x64 WinPE at 0.9 to be listed, and iPXE.bat and the
                // x86 WinPE at 1.0 to count as current.
                Assert.False(versionen.Dateien_Check_Freigabe(true));
                Assert.Contains(versionen.ResultCheckFreigabe, d => d.Name == Dateinamen.VORLAGE_EINSTELLUNGEN_CMD && d.VersionIstFreigabe == "0.9");
                Assert.Contains(versionen.ResultCheckFreigabe, d => d.Name == VersionIni.Sektion_winpe10_x64 && d.VersionIstFreigabe == "0.9");
                Assert.DoesNotContain(versionen.ResultCheckFreigabe, d => d.Name == Dateinamen.VORLAGE_IPXE_BAT || d.Name == VersionIni.Sektion_winpe10_x86);
                Assert.True(versionen.Dateien_Check_Vorlage());
            }
            finally
            {
                // The program-folder images lie outside dir, so Dispose would not remove them;
                // deleting them here keeps them from reaching other tests.
                foreach (string arch in new[] { "x86", "x64" })
                    File.Delete(Path.Combine(app, "SERVER/PXE/boot", arch, "winpe10_" + arch + ".wim"));
            }
        }
    }
}
