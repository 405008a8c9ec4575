/*
 * Each test sets up groups or computers, calls a menu or context-menu handler of the main window
 * through Run, fills in the dialog that handler opens and presses its buttons. It then checks the
 * database through InDatenbank, the tree through Node and the collected Ui.Messages. Database
 * helpers follow one pattern: dbMain is opened, one table call is made and it is closed again
 * before the test goes on. The CSV tests write their file into dir before the UI work starts, so
 * the path can be typed into the import dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SQL_Library;
using TORVETO;
using Xunit;
using static SQL_Library.Typ;

namespace Mono.Tests
{
    /// <summary>
    /// TORVETO's computer dialog and CSV import, driven from the main window's code as the
    /// context menu and the menu call them, on the tests' UI thread (TorvetoTests' Ui, which also
    /// answers the message boxes). Each test starts the program on a database of its own.
    /// </summary>
    [Collection("TORVETO")]
    public class ComputerImportTests : TorvetoProgramm
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so Starten is passed to Ui.Run
        /// once per test, before that test's own Ui.Run body.
        /// </summary>
        public ComputerImportTests()
        {
            Ui.Run(Starten);
        }

        /// <summary>Runs the job; the dialog of type T that it shows is handed to the action.</summary>
        private static void Run<T>(Action job, Action<T> dialog) where T : Form
        {
            // The order matters: the dialog action is handed over before job runs, and Rethrow is
            // called only once job has returned.
            Ui.OnDialog(dialog);
            job();
            Ui.Rethrow();
        }

        private bool InDatenbank(string name)
        {
            // Only Name is set on the search record; Select_Name gets it by ref and its bool
            // result is the answer, while dbMain is closed again before returning.
            var suchen = new TabelleComputer { Name = name };
            ti.dbMain.Open();
            bool gefunden = Tabelle_Computer_Global.Select_Name(ti.dbMain.Command, ref suchen);
            ti.dbMain.Close();
            return gefunden;
        }

        /// <summary>A group as the import puts it into the database, shown in the tree.</summary>
        private TreeNode Gruppe(string name)
        {
            ti.dbMain.Open();
            Tabelle_Gruppe_Global.Insert(ti.dbMain.Command, new TabelleGruppe { Name = name, NameShow = name, IDX_PARENTS = -1 });
            ti.dbMain.Close();
            // The group table is reloaded and the work tree re-initialised, so the freshly
            // inserted group is in the tree when Node(name) looks it up.
            ti.dbGruppe.initTable_SqlDb();
            ti.userControl_Work_Code.Init(true);
            return Node(name);
        }

        private static void Eingeben(Form_TORVETO_Computer form, string name, string mac)
        {
            form.TextBox_Name.Text = name;
            form.ComboBox_MAC.Text = mac;
            // Every computer typed through this helper gets the same PCW password "pcw"; only name
            // and MAC vary between tests.
            form.TextBox_PcwPwd.Text = "pcw";
            form.Button_Speichern.PerformClick();
        }

        [Fact]
        public void NeuerComputer_GespeichertInDatenbankUndBaum()
        {
            Ui.Run(() =>
            {
                // The new computer goes under the last selected node, which the assertion on
                // Node("PC01").Parent checks.
                ti.userControl_Work.LastSelectNode = Gruppe("RAUM1");

                Run<Form_TORVETO_Computer>(ti.userControl_Work_Code_Computer.ContextMenu_Computer_DsNeu_Click,
                    f => Eingeben(f, "pc01", "00:1a:2b:3c:4d:5e"));

                Assert.Empty(Ui.Messages);
                // The name was typed as "pc01" but is looked up as "PC01", so the test expects the
                // dialog to save it in upper case.
                Assert.True(InDatenbank("PC01"));
                Assert.Equal("RAUM1", Node("PC01").Parent.Name);
            });
        }

        [Fact]
        public void NeuerComputer_UnvollständigeMac_WirdAbgewiesen()
        {
            Ui.Run(() =>
            {
                ti.userControl_Work.LastSelectNode = Gruppe("RAUM2");
                // Visible is read inside the dialog action, before Close, because after Close it
                // could no longer tell whether the rejected save kept the dialog open.
                bool offen = false;

                Run<Form_TORVETO_Computer>(ti.userControl_Work_Code_Computer.ContextMenu_Computer_DsNeu_Click, f =>
                {
                    // The MAC has only three of its six byte groups, which the save must reject
                    // with Error07 formatted with exactly this text.
                    Eingeben(f, "pc02", "00:1A:2B");
                    offen = f.Visible;
                    f.Close();
                });

                Assert.Contains(ti.xxFormat(TORVETO.RESOURCE.Resource_Main.Error07_Die_MAC_Adresse__ist_nicht_vollständig__Speichern_wird_abgebrochen, "00:1A:2B"), Ui.Messages);
                Assert.True(offen);
                Assert.False(InDatenbank("PC02"));
            });
        }

        [Fact]
        public void GruppeBearbeiten_ÜbernimmtKennwortUndLizenzFürAlle()
        {
            Ui.Run(() =>
            {
                Gruppe("RAUM3");
                foreach (string name in new[] { "PC03", "PC04" })
                {
                    // Both computers are saved with different passwords (their own names), so the
                    // group dialog has no common value to show and is expected to show
                    // String34_Verschieden instead.
                    var ds = new DKI_Library.TypDKI.ListComputer();
                    ds.Computer.Name = name;
                    ds.Gruppe.Name = "RAUM3";
                    ds.PcwPwd.Password = name;
                    ti.dkiDbComputer.Speichern(ds, true);
                }
                ti.userControl_Work_Code.Init(true);
                // The edit handler works from these three fields; here they name the group RAUM3
                // in TreeView_Auswahl with node type "Gruppe", so the saved password and licence
                // must reach both PC03 and PC04.
                ti.userControl_Work.LastControl = ti.userControl_Work.TreeView_Auswahl;
                ti.userControl_Work.LastSelectNode = Node("RAUM3");
                ti.userControl_Work.LastNodeTyp = "Gruppe";
                string kennwortVorher = null;

                Run<Form_TORVETO_Computer>(ti.userControl_Work_Code_Computer.ContextMenu_Computer_DsBearbeiten_Click, f =>
                {
                    kennwortVorher = f.TextBox_PcwPwd.Text;
                    f.TextBox_PcwPwd.Text = "pcw";
                    f.ComboBox_Lizenz.Text = "ABCDE-FGHIJ";
                    f.Button_Speichern.PerformClick();
                });

                Assert.Equal(TORVETO.RESOURCE.Resource_Main.String34_Verschieden, kennwortVorher);
                foreach (string name in new[] { "PC03", "PC04" })
                {
                    Assert.Equal("pcw", ti.dbComputer.GetDsList(name).PcwPwd.Password);
                    Assert.Equal("ABCDE-FGHIJ", ti.dbComputer.GetDsList(name).Lizenz.Name);
                }
            });
        }

        private string Csv(params string[] zeilen)
        {
            string path = Path.Combine(dir, "import.csv");
            // The header is always the first line, so data row 1 of the file is "Zeile 1" of the
            // import's messages.
            File.WriteAllLines(path, new[] { "Computername;MAC;Gruppe;Beschreibung" }.Concat(zeilen));
            return path;
        }

        [Fact]
        public void Import_LegtGruppenUndComputerAn()
        {
            // PC10 has a MAC with dashes and PC11 one with colons and an empty description; the
            // check on PC10 expects the import to store the MAC as 00:1A:2B:3C:4D:10.
            string csv = Csv("PC10;00-1A-2B-3C-4D-10;RAUM10;erster", "PC11;00:1A:2B:3C:4D:11;RAUM11;");
            Ui.Run(() =>
            {
                // The import is reached through the second top-level entry of the main menu and
                // its item toolStripMenuItem_ComputerImport; Vorschau is pressed before Import,
                // since the next test shows the preview deciding whether Import stays enabled.
                Run<Form_TORVETO_Import>(((ToolStripMenuItem)ti.form_Main.MainMenuStrip.Items[1]).DropDownItems["toolStripMenuItem_ComputerImport"].PerformClick, import =>
                {
                    import.TextBox_DateiCSV.Text = csv;
                    import.Button_Vorschau.PerformClick();
                    import.Button_Import.PerformClick();
                });

                Assert.True(InDatenbank("PC10"));
                Assert.True(InDatenbank("PC11"));
                Assert.Equal("RAUM10", Node("PC10").Parent.Name);
                Assert.Equal("RAUM11", Node("PC11").Parent.Name);
                Assert.Equal("00:1A:2B:3C:4D:10", ti.dbComputer.getDS_Name("PC10").MAC_Adresse);
            });
        }

        [Fact]
        public void ImportVorschau_MarkiertDoppeltenNamen()
        {
            // The two names differ only in case, so the preview is expected to treat them as
            // duplicates.
            string csv = Csv("PC20;00:1A:2B:3C:4D:20;RAUM20;", "pc20;00:1A:2B:3C:4D:21;RAUM20;");
            Ui.Run(() =>
            {
                Form_TORVETO_Import import = null;

                // Here the import is opened through Computer_Import directly, and the form is kept
                // so that its state can be checked after Close.
                Run<Form_TORVETO_Import>(ti.userControl_Work_Code_Computer.Computer_Import, f =>
                {
                    import = f;
                    f.TextBox_DateiCSV.Text = csv;
                    f.Button_Vorschau.PerformClick();
                    f.Close();
                });

                Assert.False(import.Button_Import.Enabled);
                // Row index 1 is the second data row, "pc20", and cell 0 its name column, which
                // the preview marks in OrangeRed and reports as "Zeile 2".
                Assert.Equal(Color.OrangeRed, import.DataGridView_Computer.Rows[1].Cells[0].Style.BackColor);
                Assert.Contains("Zeile 2 Computername: Der Eintrag ist doppelt", import.RichtTextBox_Fuß.Text);
                Assert.False(InDatenbank("PC20"));
            });
        }
    }
}
