using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORVETO;
using TORVETO.RESOURCE;
using Xunit;
using static SQL_Library.Typ;
using SQL_Library;

namespace Mono.Tests
{
    /// <summary>
    /// OS profiles: the list Form_TORVETO_Betriebssystem and the wizard
    /// Form_TORVETO_WizardBetriebssystem, opened as the main window opens them, on a new database
    /// with one image folder and its one Windows version (as the share scan enters them). They run
    /// on the UI thread of TorvetoTests; its timer answers the message boxes with Ui.Reply, and the
    /// wizard is driven from a timer inside its modal loop.
    /// </summary>
    [Collection("TORVETO")]
    public class OsProfileTests : TorvetoProgramm
    {
        const string Ordner = "Win10";
        const string Version = "Windows 10 Pro (10.0.19041) x64";

        public OsProfileTests()
        {
            Ui.Run(() =>
            {
                Starten();
                ti.dbMain.Open();
                var ordner = new TabelleWinImageOrdner { Ordner = Ordner, Path = Path.Combine(dir, Ordner) };
                Tabelle_OSD_WinImageOrdner.Insert(ti.dbMain.Command, ordner);
                Tabelle_OSD_WinImageOrdner.Select_Ordner(ti.dbMain.Command, ref ordner);
                Tabelle_OSD_WinImageInfo.Insert(ti.dbMain.Command, new TabelleWinImageInfo
                { IDX_ImageOrdner = ordner.IDX, Index = "1", Name = "Windows 10 Pro", Version = "10.0.19041", Achitektur = "x64", Show = Version });
                ti.dbMain.Close();
                ti.torveto_DB_Einstellungen.Init_Main();
            });
        }

        #region Helpers
        /// <summary>A wizard as the list opens it for Neu, shown.</summary>
        private static Form_TORVETO_WizardBetriebssystem NewWizard()
        {
            var wizard = new Form_TORVETO_WizardBetriebssystem(Resource_Main.Action26_Einstellung_neu);
            wizard.DsTorvetoEinstellungen = ti.torveto_DB_Einstellungen.SetDS_Default();
            wizard.Code.Init_Main();
            wizard.Show();
            return wizard;
        }

        /// <summary>Page Installation: name, the image folder, its one version.</summary>
        private static void Installation(Form_TORVETO_WizardBetriebssystem wizard, string name)
        {
            wizard.TextBox_Name.Text = name;
            wizard.ComboBox_ImageOrdner.SelectedIndex = wizard.ComboBox_ImageOrdner.FindStringExact(Ordner);
            wizard.ComboBox_VersionenImage.SelectedIndex = 0;
        }

        /// <summary>Weiter until the wizard has saved and closed (at most ten steps).</summary>
        private static void Finish(Form_TORVETO_WizardBetriebssystem wizard)
        {
            for (int i = 0; i < 10 && wizard.Visible && wizard.Button_Weiter.Enabled; i++)
                wizard.Code.Button_Weiter_Click();
        }

        /// <summary>A profile with the defaults, saved through the wizard's code class.</summary>
        private static void Save(string name)
        {
            var wizard = NewWizard();
            Installation(wizard, name);
            wizard.CheckBox_WindowsAktivierung.Checked = true;
            wizard.ComboBox_WinReg_Produktschlüssel.Text = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
            wizard.TextBox_WinReg_Besitzer.Text = "Besitzer";
            wizard.TextBox_WinReg_Organisation.Text = "Firma";
            wizard.Code.Button_Weiter_Click();
            wizard.Code.Button_Weiter_Click();
            wizard.TextBox_AdminKennwort.Text = "geheim";
            wizard.Code.Button_Weiter_Click();
            wizard.CheckBox_HDG_Install.Checked = false;
            Finish(wizard);
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
        }

        /// <summary>The list with the row of the named profile selected.</summary>
        private static Form_TORVETO_Betriebssystem ListWith(string name)
        {
            var list = new Form_TORVETO_Betriebssystem();
            list.DataGridView_Einstellungen.ClearSelection();
            foreach (DataGridViewRow row in list.DataGridView_Einstellungen.Rows)
                row.Selected = ti.torveto_DB_Einstellungen.GetDs_List(Convert.ToInt32(row.Tag)).Einstellungen.Name == name;
            return list;
        }

        /// <summary>Rows of that name in the database.</summary>
        private static int Count(string name)
        {
            ti.torveto_DB_Einstellungen.Init_Main();
            return ti.torveto_DB_Einstellungen.ListEinstellungen.Count(p => p.Einstellungen.Name == name);
        }
        #endregion

        /// <summary>
        /// Main window, menu OS profiles, Neu, every page of the wizard to Speichern and Beenden: the
        /// profile reads back from the database with what was entered and is offered in the main
        /// window's profile list.
        /// </summary>
        [Fact]
        public void NewProfile_FromMainWindow_SavedAndListed()
        {
            Ui.Run(() =>
            {
                Ui.OnDialog<Form_TORVETO_Betriebssystem>(list =>
                {
                    Ui.OnDialog<Form_TORVETO_WizardBetriebssystem>(wizard =>
                    {
                        Installation(wizard, "Büro");
                        wizard.CheckBox_WindowsAktivierung.Checked = true;
                        wizard.ComboBox_WinReg_Produktschlüssel.Text = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
                        wizard.TextBox_WinReg_Besitzer.Text = "Besitzer";
                        wizard.TextBox_WinReg_Organisation.Text = "Firma";
                        wizard.Code.Button_Weiter_Click();
                        wizard.RadioButton_Einteilung5.PerformClick();
                        wizard.Textbox_Aufteilung5_Größe_C.Text = "100";
                        wizard.Textbox_Aufteilung5_Größe_D.Text = "50";
                        wizard.Code.Button_Weiter_Click();
                        wizard.TextBox_AdminKennwort.Text = "geheim";
                        wizard.CheckBox_Standardbenutzer.Checked = true;
                        wizard.TextBox_Standardbenutzer_Name.Text = "schueler";
                        wizard.TextBox_Standardbenutzer_Kennwort.Text = "s1";
                        wizard.Code.Button_Weiter_Click();
                        wizard.CheckBox_HDG_Install.Checked = false;
                        Finish(wizard);
                    });
                    list.Button_Neu.PerformClick();
                    list.Close();
                });
                ((ToolStripMenuItem)ti.form_Main.MainMenuStrip.Items[1]).DropDownItems["toolStripMenuItem_Betriebssysteme"].PerformClick();
                Ui.Rethrow();

                ti.torveto_DB_Einstellungen.Init_Main();
                var ds = ti.torveto_DB_Einstellungen.GetDs_List("Büro");
                Assert.Equal(Ordner, ds.Einstellungen.ImageOrdner);
                Assert.Equal(Version, ds.WinImageInfo.Find(p => p.IDX == ds.System.IDX_WinImageInfo).Show);
                Assert.Equal(new[] { "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE", "Besitzer", "Firma" }, new[] { ds.WinReg.Key, ds.WinReg.Besitzer, ds.WinReg.Organsiation });
                Assert.Equal(Form_TORVETO_WizardBetriebssystem_Code.HDD_Aufteilung.IDX.AUFTEILUNG5, ds.Einstellungen.AufteilungHDD);
                Assert.Equal(new[] { 100, 50 }, new[] { ds.Einstellungen.PartitonC_Groesse, ds.Einstellungen.PartitonD_Groesse });
                Assert.Equal("geheim", ds.Logon_Admin.Password);
                Assert.Equal(new[] { "schueler", "s1" }, new[] { ds.Logon_StandardUser.User, ds.Logon_StandardUser.Password });
                Assert.False(ds.Einstellungen.Guard_Install);
                Assert.Contains("Büro", ti.userControl_Work.ComboBox_EinstellungName.Items.Cast<string>());
            });
        }

        /// <summary>Bearbeiten saves the changes into the same row and keeps the product key.</summary>
        [Fact]
        public void Edit_SavesIntoSameRow()
        {
            Ui.Run(() =>
            {
                Save("Raum");
                int idx = ti.torveto_DB_Einstellungen.GetDs_List("Raum").Einstellungen.IDX;
                Ui.OnDialog<Form_TORVETO_WizardBetriebssystem>(wizard =>
                {
                    wizard.Code.Button_Weiter_Click();
                    wizard.Code.Button_Weiter_Click();
                    wizard.TextBox_AdminKennwort.Text = "neu";
                    Finish(wizard);
                });
                ListWith("Raum").ContextMenu_Bearbeiten.PerformClick();
                Ui.Rethrow();

                Assert.Equal(1, Count("Raum"));
                var ds = ti.torveto_DB_Einstellungen.GetDs_List("Raum");
                Assert.Equal(idx, ds.Einstellungen.IDX);
                Assert.Equal("neu", ds.Logon_Admin.Password);
                Assert.Equal("AAAAA-BBBBB-CCCCC-DDDDD-EEEEE", ds.WinReg.Key);
            });
        }

        /// <summary>
        /// Kopieren opens the wizard on the selected profile with the name emptied; saved under a
        /// new name it is a new row beside the original.
        /// </summary>
        [Fact]
        public void Copy_OpensWithEmptyName_SavesNewRow()
        {
            Ui.Run(() =>
            {
                Save("Labor");
                string nameShown = null;
                Ui.OnDialog<Form_TORVETO_WizardBetriebssystem>(wizard =>
                {
                    nameShown = wizard.TextBox_Name.Text;
                    wizard.TextBox_Name.Text = "Labor 2";
                    Finish(wizard);
                });
                ListWith("Labor").ContextMenu_Kopieren.PerformClick();
                Ui.Rethrow();

                Assert.Equal(string.Empty, nameShown);
                Assert.Equal(1, Count("Labor"));
                var copy = ti.torveto_DB_Einstellungen.GetDs_List("Labor 2");
                Assert.NotEqual(ti.torveto_DB_Einstellungen.GetDs_List("Labor").Einstellungen.IDX, copy.Einstellungen.IDX);
                Assert.Equal("geheim", copy.Logon_Admin.Password);
            });
        }

        /// <summary>Löschen asks first: No keeps the profile, Yes deletes it.</summary>
        [Fact]
        public void Delete_Asks_NoKeeps_YesDeletes()
        {
            Ui.Run(() =>
            {
                Save("Alt");
                try
                {
                    Ui.Reply = DialogResult.No;
                    ListWith("Alt").ContextMenu_Löschen.PerformClick();
                }
                finally { Ui.Reply = DialogResult.Yes; }
                Assert.Contains(Resource_Main.Question08_Möchten_Sie_die_Einstellung_wirklich_löschen, Ui.Messages);
                Assert.Equal(1, Count("Alt"));

                ListWith("Alt").ContextMenu_Löschen.PerformClick();
                Assert.Equal(0, Count("Alt"));
            });
        }

        /// <summary>A partition size of 0 keeps Weiter disabled and says why.</summary>
        [Fact]
        public void PartitionSizeZero_Refused()
        {
            Ui.Run(() =>
            {
                var wizard = NewWizard();
                Installation(wizard, "Null");
                wizard.Code.Button_Weiter_Click();
                wizard.RadioButton_Einteilung2.PerformClick();
                Assert.True(wizard.Button_Weiter.Enabled);

                wizard.Textbox_Aufteilung2_Größe_C.Text = "0";
                Assert.False(wizard.Button_Weiter.Enabled);
                Assert.Contains("nicht 0", wizard.RichtTextBox_Fuß.Text);
                wizard.Close();
            });
        }
    }
}
