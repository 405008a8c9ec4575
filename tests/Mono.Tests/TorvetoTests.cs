/*
 * Drives TORVETO's main window through whole jobs: setting up the share, ticking and saving
 * computers, reading logs back, the context menu, the PXE check boxes and opening databases.
 * TorvetoProgramm gives each test its own folder, named in TORVETO.ini, and closes the window
 * afterwards. Start builds a full database and share content before each test works on the window.
 * Ui runs every window on one thread and answers message boxes through a timer, recording their
 * texts in Ui.Messages. The TORVETO collection runs these tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DrasaRo.Hilfsklassen;
using LanriRia;
using SQL_Library;
using TORVETO;
using Xunit;
using static DKI_Library.TypDKI;
using static SQL_Library.Typ;

namespace Mono.Tests
{
    /// <summary>
    /// TORVETO's main window: each job driven through Form_Main, UserControl_Work and their code
    /// classes as Program joins them, on a database and a share folder under /tmp that the test
    /// makes. The program keeps its state in the static class ti, so the tests share one UI thread
    /// and run one after the other; message boxes are answered on that thread.
    /// </summary>
    [Collection("TORVETO")]
    public class TorvetoTests : TorvetoProgramm
    {
        private readonly string share;
        private readonly string db;

        public TorvetoTests()
        {
            // share is the UNC name of dir; for example, \\tmp\torveto_abc stands for
            // /tmp/torveto_abc, so files written to the share appear under dir.
            share = @"\\tmp\" + Path.GetFileName(dir);
            // This is where the program creates its database, because TORVETO.ini names dir as
            // HDGmasterDirectory; the first test checks that the file exists.
            db = Path.Combine(dir, "TORVETO.dksdb");
        }

        public override void Dispose()
        {
            // The base class closes the window and removes dir and the ini; the images that WinPE
            // put into the program folder are removed here.
            base.Dispose();
            foreach (var arch in new[] { "x86", "x64" })
                File.Delete(Path.Combine(DKS_File.application_getVerzeichnisDKI(), "SERVER/PXE/boot", arch, "winpe10_" + arch + ".wim"));
        }

        #region Helpers
        /// <summary>
        /// A WinPE image as the download brings it, reduced to the settings file the program
        /// reads out of it (with 7z).
        /// </summary>
        private static void WinPE(string folder, string arch)
        {
            Directory.CreateDirectory(Path.Combine(folder, "boot", arch));
            // A zip holding only the ini entry; Offset=1000 and Laenge=B0 are written in
            // hexadecimal, as the program reads them.
            using (var zip = ZipFile.Open(Path.Combine(folder, "boot", arch, "winpe10_" + arch + ".wim"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("winpe10_" + arch + ".ini").Open()))
                writer.Write("[VERSION]\r\nImage=1.0\r\nWinPE=10\r\n[SET]\r\nOffset=1000\r\nLaenge=B0\r\nStrStart=rem TORVETO_SET0\r\nStrEnd=rem TORVETO_SET1\r\n");
        }

        private UserControl_Work Uc => ti.userControl_Work;

        /// <summary>
        /// Starts the program as Program.Main does on a new database; then the database gets a
        /// group with two computers and an OS profile, the share the files the setup wizard puts
        /// there, and the database is opened again.
        /// </summary>
        private void Start(string architektur = "x64")
        {
            // Starts the program on the fresh folder, which creates the database at db.
            Starten();
            // Application.Run shows the window.
            ti.form_Main.Show();

            // This is the image folder of the Win10 profile on the share.
            Directory.CreateDirectory(Path.Combine(dir, "images/isos/Win10/sources"));
            WinPE(Path.Combine(DKS_File.application_getVerzeichnisDKI(), "SERVER/PXE"), "x86");
            WinPE(Path.Combine(DKS_File.application_getVerzeichnisDKI(), "SERVER/PXE"), "x64");
            // Copies the program's PXE folder, now holding both images, onto the share on this
            // thread; the worker only receives Copy_Main's progress reports, so
            // WorkerReportsProgress must be true.
            var kopieren = new DateienKopieren(Path.Combine(DKS_File.application_getVerzeichnisDKI(), @"SERVER\PXE"), share);
            kopieren.OWorker = new BackgroundWorker { WorkerReportsProgress = true };
            kopieren.Copy_Main(kopieren.OWorker, new DoWorkEventArgs(null));

            ti.dbMain.Open();
            var cmd = ti.dbMain.Command;
            // Each Insert is followed by a Select by name or key, which reads back the IDX the
            // database gave the row; the profile below refers to these IDX values.
            Assert.True(Tabelle_Gruppe_Global.Insert(cmd, new TabelleGruppe { Name = "Raum1", NameShow = "Raum1", IDX_PARENTS = -1 }));
            var gruppe = new TabelleGruppe { Name = "Raum1" };
            Assert.True(Tabelle_Gruppe_Global.Select_Name(cmd, ref gruppe));
            Assert.True(Tabelle_TORVETO_System.Insert(cmd, new TabelleTorvetoSystem { IDX_WinImageInfo = -1, Windows_Version = "10", Windows_Edition = "Pro", Windows_Architektur = architektur }));
            var systeme = new List<TabelleTorvetoSystem>();
            Assert.True(Tabelle_TORVETO_System.Select_All(cmd, ref systeme));
            var admin = new TabelleLogon { User = "Administrator", Password = "Admin-Kennwort", Domain = string.Empty };
            Assert.True(Tabelle_Logon_Global.Insert(cmd, admin));
            Assert.True(Tabelle_Logon_Global.Select_Name(cmd, ref admin));
            var winReg = new TabelleWinReg { Key = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE", Besitzer = "Schule", Organsiation = "Schule" };
            Assert.True(Tabelle_WinReg_Global.Insert(cmd, winReg));
            Assert.True(Tabelle_WinReg_Global.Select_Key(cmd, ref winReg));
            var lizenz = new TabelleLizenz { Name = "LIZENZ" };
            Assert.True(Tabelle_Lizenz_Global.Insert(cmd, lizenz));
            Assert.True(Tabelle_Lizenz_Global.Select_Name(cmd, ref lizenz));
            var master = new TabelleMaster { Name = "master", Port = "4000" };
            Assert.True(Tabelle_Master_Global.Insert(cmd, master));
            Assert.True(Tabelle_Master_Global.Select_Name(cmd, ref master));
            var pcw = new TabelleKennwort { Password = "pcw" };
            Assert.True(Tabelle_Global_Password.Insert(cmd, pcw));
            Assert.True(Tabelle_Global_Password.Select_Name(cmd, ref pcw));
            // Row IDX 0 holds the global settings, which receive the share name and its
            // credentials.
            var global = new TabelleTorvetoGlobal { IDX = 0 };
            Assert.True(Tabelle_TORVETO_Global.Select_Idx(cmd, ref global));
            global.Freigabe_Name = share;
            global.Freigabe_Benutzer = "nasuser";
            global.Freigabe_Kennwort = "naspw";
            Assert.True(Tabelle_TORVETO_Global.Update(cmd, global));
            // The Win10 Pro profile joins the rows inserted above and uses the image folder Win10
            // created on the share.
            Assert.True(Tabelle_TORVETO_Einstellungen.Insert(cmd, new TabelleTorvetoEinstellungen
            {
                Name = "Win10 Pro", ImageOrdner = "Win10", IDX_System = systeme[0].IDX, IDX_Gruppe = gruppe.IDX,
                IDX_Admin = admin.IDX, IDX_WinReg = winReg.IDX,
                IDX_Lizenz = lizenz.IDX, IDX_Master = master.IDX, IDX_Guard_Kennwort = pcw.IDX, IDX_LogonDomain = -1, PcName_Stamm = "RAUM1-PC", PartitonC_Name = "Windows", AufteilungHDD = 0,
                Guard_Setupverzeichnis = string.Empty, Guard_SetupPathX86 = string.Empty, Guard_SetupPathX64 = string.Empty,
                PartitonD_Name = string.Empty,
            }));
            ti.dbMain.Close();
            foreach (var name in new[] { "PC01", "PC02" })
                Assert.True(ti.dkiDbComputer.Speichern(Computer(name), true));
            // PC03 is saved without a MAC, so a test can tick a computer that has none.
            var ohneMac = Computer("PC03");
            ohneMac.Computer.MAC_Default = ohneMac.Computer.MAC_Adresse = string.Empty;
            Assert.True(ti.dkiDbComputer.Speichern(ohneMac, true));

            // Opening the database again loads the new rows into the tree and the profile box.
            Assert.True(ti.form_Main_Code.Datenbank_Öffnen(db));
        }

        private static ListComputer Computer(string name)
        {
            var c = new ListComputer();
            c.Computer.Name = name;
            c.Computer.Beschreibung = string.Empty;
            // The MAC ends in the name's last digit: PC01 gets AA:BB:CC:DD:EE:01, whose boot file
            // on the share is pxelinux.cfg/01-aa-bb-cc-dd-ee-01.
            c.Computer.MAC_Default = c.Computer.MAC_Adresse = "AA:BB:CC:DD:EE:0" + name.Last();
            c.Gruppe.Name = "Raum1";
            c.PcwPwd.Password = "pcw";
            c.Lizenz.Name = "LIZENZ";
            c.Master.Name = "master";
            c.Master.Port = "4000";
            c.WinReg.Key = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
            c.WinReg.Besitzer = "Schule";
            c.WinReg.Organsiation = "Schule";
            c.LogonStandard.User = "schueler";
            c.LogonStandard.Password = "geheim";
            c.LogonDKI.User = "dki";
            c.LogonDKI.Password = "dki";
            c.Share.Name = c.Share.User = c.Share.Password = string.Empty;
            return c;
        }

        /// <summary>
        /// A tick as the tree sets it on a click, followed by the tree's AfterCheck event.
        /// </summary>
        private void Tick(string name, CheckState state = CheckState.Checked)
        {
            // BeforeCheck can cancel the tick, as it does for a computer already planned; a
            // cancelled tick sets no check state and does not call AfterCheck.
            var args = new TreeViewCancelEventArgs(Node(name), false, TreeViewAction.ByMouse);
            ti.userControl_Work_Code.TreeView_Auswahl_BeforeCheck(args);
            if (args.Cancel) return;
            Uc.ExtendedTreeViewControl.SetNodeCheckState(Node(name), state);
            ti.userControl_Work_Code.TreeView_Auswahl_AfterCheck();
        }

        /// <summary>
        /// Because share names dir, a path under dir is the file as seen on the share.
        /// </summary>
        private string ShareFile(string relativ) => Path.Combine(dir, relativ);

        private TabelleTorvetoAuftrag Auftrag(string computer)
        {
            // With no job row for the computer, the result is a row with IDX -1, which the tests
            // use to show that nothing was planned.
            var ds = new TabelleTorvetoAuftrag { IDX_Computer = ti.dbComputer.GetDsList(computer).Computer.IDX };
            ti.dbMain.Open();
            bool found = Tabelle_TORVETO_Auftrag.Select_IdxComputer(ti.dbMain.Command, ref ds);
            ti.dbMain.Close();
            return found ? ds : new TabelleTorvetoAuftrag { IDX = -1 };
        }

        /// <summary>
        /// Opens TORVETO.ini afresh on every call, so the result shows whatever the program has
        /// written up to that point.
        /// </summary>
        private string IniValue(string section, string key) =>
            new MiriLia.IniFile(ini).IniReadValue(section, key, string.Empty);
        #endregion

        [Fact]
        public void Start_CreatesTheDatabaseAndShowsGroupsAndComputersUnlicensed()
        {
            // Start runs inside Ui.Run because the windows must be created on the UI thread.
            Ui.Run(() =>
            {
                Start();
                Assert.True(File.Exists(db));
                Assert.False(ti.lizenzOK);
                Assert.Equal(TORVETO.RESOURCE.Resource_Main.Status04_Keine_Lizenz, ti.form_Main.Label_StatusFoot.Text);

                // Single throws unless there is exactly one node, so the tree must hold exactly
                // one root with exactly one group beneath it.
                TreeNode root = Uc.TreeView_Auswahl.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Alle Gruppen", root.Text);
                TreeNode raum = root.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Raum1", raum.Text);
                Assert.Equal(new[] { "PC01", "PC02", "PC03" }, raum.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n));
                // The recent list in the configuration holds only the database just created.
                Assert.Equal(new[] { db }, ti.dkiDatei.Datei_MenuLastDatei_ListeGetConfigIni());
            });
        }

        [Fact]
        public void OsProfile_ChosenInTheBoxIsStoredAndShown()
        {
            Ui.Run(() =>
            {
                Start();
                Assert.Equal("Win10 Pro", Uc.ComboBox_EinstellungName.Text);
                int idx = Uc.DsTorvetoEinstellungen.Einstellungen.IDX;
                // The profile chosen in the box is also kept as IDX_Last_System, both in memory
                // and in the database row read below.
                Assert.Equal(idx, ti.torveto_DB_Global.DsTorveToGlobal.IDX_Last_System);
                var global = new TabelleTorvetoGlobal { IDX = 0 };
                ti.dbMain.Open();
                Tabelle_TORVETO_Global.Select_Idx(ti.dbMain.Command, ref global);
                ti.dbMain.Close();
                Assert.Equal(idx, global.IDX_Last_System);
                Assert.Equal("Win10", Uc.Label_ImageOrdner.Text);
                Assert.Equal("10/Pro (x64)", Uc.Label_Windows.Text);
                Assert.Equal("RAUM1-PC", Uc.Label_Computername.Text);
                Assert.Contains("Win10 Pro", ti.form_Main.Label_StatusTop.Text);
            });
        }

        [Fact]
        public void Einrichten_PreparesTheShareAndBereinigen_RemovesItsFiles()
        {
            Ui.Run(() =>
            {
                Start();
                Assert.Equal("Einrichten", Uc.Button_Einrichten.Text);
                // The tree stays disabled until Einrichten has prepared the share.
                Assert.False(Uc.TreeView_Auswahl.Enabled);

                // Einrichten writes the profile's files onto the share and renames the button to
                // Bereinigen; pressing it again removes Einstellungen.cmd.
                Uc.Button_Einrichten.PerformClick();
                Assert.Equal("Bereinigen", Uc.Button_Einrichten.Text);
                Assert.True(Uc.TreeView_Auswahl.Enabled);
                Assert.True(File.Exists(ShareFile("images/isos/Win10/sources/autounattend.xml")));
                Assert.True(File.Exists(ShareFile("images/isos/Konfiguration/Einstellungen.cmd")));

                Uc.Button_Einrichten.PerformClick();
                Assert.Equal("Einrichten", Uc.Button_Einrichten.Text);
                Assert.False(File.Exists(ShareFile("images/isos/Konfiguration/Einstellungen.cmd")));
            });
        }

        [Fact]
        public void Tick_Speichern_PlansTheJobsAndWritesTheComputerFiles_Verwerfen_DropsTicks()
        {
            Ui.Run(() =>
            {
                Start();
                Uc.Button_Einrichten.PerformClick();

                Tick("PC01");
                Assert.Equal(new[] { "PC01" }, Uc.ListComputerCheck.Select(c => c.Computer.Name));
                Assert.Equal("PC01", Uc.DataGridView_Computer.Rows[0].Cells[0].Value);
                Assert.True(Uc.Button_Speichern.Enabled);

                // Saving creates a planned job for PC01 only and writes its pxelinux.cfg file,
                // named after its MAC.
                Uc.Button_Speichern.PerformClick();
                Assert.True(Auftrag("PC01").Planung_Soll);
                Assert.Equal(-1, Auftrag("PC02").IDX);
                Assert.True(File.Exists(ShareFile("pxelinux.cfg/01-aa-bb-cc-dd-ee-01")));
                Assert.False(Uc.Button_Speichern.Enabled);
                // A planned computer keeps its tick.
                Tick("PC01", CheckState.Unchecked);
                // The tick stays because BeforeCheck cancels the untick of a planned computer.
                Assert.Equal(CheckState.Checked, Uc.ExtendedTreeViewControl.GetNodeCheckState(Node("PC01")));

                Tick("PC02");
                Assert.Equal(2, Uc.ListComputerCheck.Count);
                // Verwerfen drops only the unsaved tick of PC02, while PC01 keeps its saved job.
                Uc.Button_Verwerfen.PerformClick();
                Assert.Equal(new[] { "PC01" }, Uc.ListComputerCheck.Select(c => c.Computer.Name));
                Assert.Equal(CheckState.Unchecked, Uc.ExtendedTreeViewControl.GetNodeCheckState(Node("PC02")));
            });
        }

        [Fact]
        public void Speichern_RefusedWhileATickedComputerHasNoMac()
        {
            Ui.Run(() =>
            {
                Start();
                Uc.Button_Einrichten.PerformClick();
                Tick("PC01");
                Tick("PC03");
                Uc.Button_Speichern.PerformClick();
                // The message names PC03, and the whole save is refused, so not even PC01 gets a
                // job.
                Assert.Contains(ti.xxFormat(TORVETO.RESOURCE.Resource_Main.Hinweis20_Die_MAC_Adresse_für_den_Computer_Name_ist_leer_Der_Vorgang_wird_abgebrochen, "PC03"), Ui.Messages);
                Assert.Equal(-1, Auftrag("PC01").IDX);
                Assert.True(Uc.Button_Speichern.Enabled);
            });
        }

        [Fact]
        public void Aktualisieren_ReadsTheLogIntoTheJob()
        {
            Ui.Run(() =>
            {
                Start();
                Uc.Button_Einrichten.PerformClick();
                Tick("PC01");
                Uc.Button_Speichern.PerformClick();
                // Without its log the job's state is undetermined (error 2) until the log tells.
                File.Delete(ShareFile("logs/PC01.txt"));
                Uc.Button_Aktualisieren.PerformClick();
                // Without a log file, the job's Error is 2.
                Assert.Equal(2, Auftrag("PC01").Error);

                // Every step line with a 0, and the activation line carrying its text, finishes
                // the job: Mode becomes 2 and Error becomes 0.
                File.WriteAllLines(ShareFile("logs/PC01.txt"), new[] { "PC-Name auslesen=0", "PC-Name aendern=0", "Benutzer anlegen=0",
                    "Netzwerk zuordnen=0", "Desktop-Icons setzen=0", "Windows aktivieren=Der Product Key wurde erfolgreich installiert." });
                Uc.Button_Aktualisieren.PerformClick();
                Assert.Equal(2, Auftrag("PC01").Mode);
                Assert.Equal(0, Auftrag("PC01").Error);
                // A finished install shows its profile in the computer list.
                Assert.Equal("Win10 Pro", Uc.DataGridView_Computer.Rows[0].Cells[TORVETO.RESOURCE.Resource_Main.String14_Betriebssystem].Value);
            });
        }

        [Fact]
        public void ContextMenu_ResetShowLogAndOpenCloseGroups()
        {
            Ui.Run(() =>
            {
                Start();
                Uc.Button_Einrichten.PerformClick();
                Tick("PC01");
                Uc.Button_Speichern.PerformClick();
                File.WriteAllText(ShareFile("logs/PC01.txt"), "[Installation]\nPC-Name auslesen=0\n");

                // Right click on the computer: the menu for one computer.
                Uc.LastSelectNode = Node("PC01");
                Uc.LastNodeTyp = "Computer";
                Uc.LastControl = Uc.TreeView_Auswahl;
                Uc.ContextMenu_Computer_LogdateiAnzeigen.PerformClick();
                // Single requires exactly one log window to be open.
                var log = Application.OpenForms.OfType<DKI_Library.Form_ShowDatei>().Single();
                Assert.Contains("PC-Name auslesen=0", log.Text1);
                log.Close();

                // Zurücksetzen removes the job, the computer's pxelinux.cfg file and its log, and
                // takes the tick away.
                Uc.ContextMenu_Computer_Zurücksetzen.PerformClick();
                Assert.False(Auftrag("PC01").Planung_Soll);
                Assert.False(File.Exists(ShareFile("pxelinux.cfg/01-aa-bb-cc-dd-ee-01")));
                Assert.False(File.Exists(ShareFile("logs/PC01.txt")));
                Assert.Equal(CheckState.Unchecked, Uc.ExtendedTreeViewControl.GetNodeCheckState(Node("PC01")));

                Uc.ContextMenu_Computer_GruppenSchließen.PerformClick();
                Assert.False(Node("Raum1").IsExpanded);
                Uc.ContextMenu_Computer_GruppeÖffnen.PerformClick();
                Assert.True(Node("Raum1").IsExpanded);
            });
        }

        [Fact]
        public void CheckBoxes_UefiAndAttendedInstallGoToTorvetoIni()
        {
            Ui.Run(() =>
            {
                Start();
                // Each change of a check box is written to TORVETO.ini immediately, without a
                // save.
                Uc.CheckBox_UEFI.Checked = true;
                Assert.Equal("True", IniValue("PXE", "UEFI"));
                Assert.Contains(TORVETO.RESOURCE.Resource_Main.String36_UEFI, ti.form_Main.Label_StatusTop.Text);
                Uc.CheckBox_BeaufsichtigteInstallation.Checked = true;
                Assert.Equal("True", IniValue("PXE", "BeaufsichtigteInstallation"));
                Uc.CheckBox_BeaufsichtigteInstallation.Checked = false;
                Assert.Equal("False", IniValue("PXE", "BeaufsichtigteInstallation"));
            });
        }

        [Fact]
        public void Uefi_SwitchedOffForANot64BitSystem()
        {
            // Writing this before Start makes the program find UEFI switched on while it loads an
            // x86 profile.
            File.AppendAllText(ini, "[PXE]\nUEFI=True\n");
            Ui.Run(() =>
            {
                Start("x86");
                // Ui's timer answered the box during Start, and its text is found in Ui.Messages.
                Assert.Contains(TORVETO.RESOURCE.Resource_Main.Hinweis21_Das_Betriebssystem_ist_nicht_64bit_kompatibel_UEFI_wird_ausgeschaltet, Ui.Messages);
                Assert.False(Uc.CheckBox_UEFI.Checked);
                Assert.Equal("False", IniValue("PXE", "UEFI"));
            });
        }

        [Fact]
        public void DateiOeffnen_AnotherDatabaseAndTheRecentList_ForeignFileRefused()
        {
            Ui.Run(() =>
            {
                Start();
                string zweite = Path.Combine(dir, "Zweite.dksdb");
                // An unknown name creates a new, empty database, so the tree shows no nodes.
                Assert.True(ti.form_Main_Code.Datenbank_Öffnen(zweite));
                Assert.Empty(Uc.TreeView_Auswahl.Nodes);
                // The recent list puts the newest database first.
                Assert.Equal(new[] { zweite, db }, ti.dkiDatei.Datei_MenuLastDatei_ListeGetConfigIni());
                Assert.Equal(new[] { zweite, db }, ti.form_Main.ToolStripMenuItem_DateiZuletztGeöffnet.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                // The recent list opens the first database again.
                ti.form_Main.ToolStripMenuItem_DateiZuletztGeöffnet.DropDownItems[1].PerformClick();
                Assert.Equal(db, ti.dbMain.DataSource);
                Assert.Equal("Raum1", Node("Raum1").Text);

                string fremd = Path.Combine(dir, "Fremd.dksdb");
                File.WriteAllText(fremd, "keine Datenbank");
                // A file that is not a database is refused; db stays open, and the file is not
                // added to the recent list.
                Assert.False(ti.form_Main_Code.Datenbank_Öffnen(fremd));
                Assert.Contains(TORVETO.RESOURCE.Resource_Main.Hinweis04_Die_Datenbank_konnte_nicht_geöffnet_werden, Ui.Messages);
                Assert.Equal(db, ti.dbMain.DataSource);
                Assert.DoesNotContain(fremd, ti.dkiDatei.Datei_MenuLastDatei_ListeGetConfigIni());

                // A database of the list that is gone is taken off the list.
                File.Delete(zweite);
                // Choosing a database from the list that no longer exists removes it from the list
                // and leaves db open.
                ti.form_Main.ToolStripMenuItem_DateiZuletztGeöffnet.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == zweite).PerformClick();
                Assert.Equal(new[] { db }, ti.dkiDatei.Datei_MenuLastDatei_ListeGetConfigIni());
                Assert.Equal(db, ti.dbMain.DataSource);
            });
        }
    }

    /// <summary>
    /// DisableParallelization also stops this collection from running next to other collections,
    /// and both test classes belong to it, so they run one at a time.
    /// </summary>
    [CollectionDefinition("TORVETO", DisableParallelization = true)]
    public class TorvetoCollection { }

    /// <summary>
    /// The TORVETO tests' program: TORVETO.ini beside it names a folder under /tmp of the test's
    /// own for the database; Dispose closes the main window and removes both.
    /// </summary>
    public abstract class TorvetoProgramm : IDisposable
    {
        protected readonly string dir = "/tmp/torveto_" + Guid.NewGuid().ToString("N");
        protected readonly string ini = Path.Combine(DKS_File.application_getVerzeichnisDKI(), "TORVETO.ini");

        protected TorvetoProgramm()
        {
            Directory.CreateDirectory(dir);
            // Overwrites TORVETO.ini beside the program with only HDGmasterDirectory; Dispose
            // deletes the file again.
            File.WriteAllText(ini, "[DATEIEN]\nHDGmasterDirectory=" + dir + "\n");
            // Messages is static, so it is cleared here to let each test see only its own boxes.
            Ui.Messages.Clear();
        }

        /// <summary>The start of Program.Main: Check_DLL, Form_Main, Init_Main (on the UI thread).</summary>
        protected static void Starten()
        {
            Assert.True(Check_DLL.Main());
            new Form_Main();
            Assert.True(ti.form_Main_Code.Init_Main());
        }

        /// <summary>
        /// Find searches every level of the tree, and Single fails if the name is missing or
        /// appears more than once.
        /// </summary>
        protected static TreeNode Node(string name) =>
            ti.userControl_Work.TreeView_Auswahl.Nodes.Find(name, true).Single();

        public virtual void Dispose()
        {
            // The null check covers a test that failed before Start created the window.
            Ui.Run(() => { if (ti.form_Main != null) { ti.form_Main.Dispose(); ti.form_Main = null; } });
            Directory.Delete(dir, true);
            File.Delete(ini);
        }
    }

    /// <summary>
    /// One thread for every window of the tests, as a program has. Message boxes shown on it are
    /// answered by a timer: their texts go to Messages, the answer is Yes or OK.
    /// </summary>
    internal static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Another answer than Yes / OK, given as the box's result.</summary>
        public static DialogResult Reply = DialogResult.Yes;
        /// <summary>
        /// Created on the UI thread, so Invoke on it runs code there.
        /// </summary>
        private static Control marshal;
        /// <summary>
        /// Holds the first exception thrown by an OnDialog action until Rethrow.
        /// </summary>
        private static Exception dialogError;

        public static void Run(Action action)
        {
            // The thread is started on first use.
            if (marshal == null) StartThread();
            Exception error = null;
            // Invoke blocks until the action is done. The exception is caught inside so it does
            // not end the UI thread's loop, then rethrown on the caller with
            // ExceptionDispatchInfo, which keeps its stack trace.
            marshal.Invoke(new Action(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs act on the next modal dialog of type T from inside its message loop; an exception
        /// closes the dialog and comes back from Rethrow.
        /// </summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer keeps firing while the modal dialog runs its own message loop,
            // so it can find that dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms because act may close some; LastOrDefault takes the
                // most recently opened modal form of type T.
                T dialog = Application.OpenForms.Cast<Form>().ToList().OfType<T>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                // Disposing the timer first makes act run only once.
                timer.Dispose();
                try { act(dialog); }
                catch (Exception ex) { dialogError = dialogError ?? ex; dialog.Close(); }
            };
            timer.Start();
        }

        public static void Rethrow()
        {
            Exception ex = dialogError;
            dialogError = null;
            // The field is cleared before the throw, so each error is thrown only once; the
            // wrapper marks it as coming from a dialog.
            if (ex != null) throw new Exception("in a dialog", ex);
        }

        private static void StartThread()
        {
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                // marshal and the timer are created on the new thread, so they belong to it.
                marshal = new Control();
                marshal.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                // Signalled before Application.Run; Invoke calls queued before that point are
                // handled once the loop runs.
                ready.Set();
                Application.Run();
            });
            // The thread runs in the background so it does not keep the process alive, and as STA,
            // which Windows Forms windows expect.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        private static void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only message boxes are answered, and their type is matched by name.
                if (form.GetType().Name != "MessageBoxForm") continue;
                // The text of the box is kept in one of its fields.
                foreach (FieldInfo f in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (f.FieldType == typeof(string) && f.GetValue(form) is string text && text.Length > 0) Messages.Add(text);
                // Setting DialogResult on a modal form closes it with that result.
                if (Reply != DialogResult.Yes) { form.DialogResult = Reply; continue; }
                var buttons = form.Controls.OfType<Button>().ToList();
                // A Yes or OK button is preferred, otherwise the first button: a Yes/No box is
                // answered Yes, and an OK box OK.
                var answer = buttons.FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK) ?? buttons.First();
                answer.PerformClick();
            }
        }
    }
}
