/*
 * Manages the settings screen's list of operating-system settings and the actions on it. Init
 * reloads the settings through ti.torveto_DB_Einstellungen and binds them to
 * DataGridView_Einstellungen. Edit, copy and delete act on the single selected row, whose record
 * index is read from the row's Tag. New, edit and copy each open a modal wizard, and only an OK
 * result triggers Init to rebuild the grid. A mouse click stores its position so that a later
 * right-click on a cell can open the context menu there.
 */
using TORVETO.RESOURCE;
using static DKI_Library.TypDKI;
using LanriRia;
using SQL_Library;
using static SQL_Library.Typ;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TORVETO
{
    /// <summary>
    /// Controller behind the operating-system settings screen: fills the settings grid, opens the
    /// wizard for new, edit and copy, deletes rows and writes the main window's size and position
    /// to TORVETO.ini.
    /// </summary>
    public class Form_TORVETO_Betriebssystem_Code
    {
        /// <summary>
        /// The form whose controls every method reads and sets; it is assigned once in the
        /// constructor.
        /// </summary>
        public Form_TORVETO_Betriebssystem _form;
        /// <summary>
        /// Holds the position stored by the latest MouseClick on the grid, in grid coordinates;
        /// CellMouseClick uses it to place the context menu.
        /// </summary>
        int _X, _Y;
        public TORVETO_Kopieren torvetoKopieren_PXE;
        private TORVETO_Kopieren torvetoKopieren_Setup;

        /// <summary>
        /// Assigned only in Init, so writeFormMainSize and writeFormMainLocation rely on Init
        /// having run first.
        /// </summary>
        private DKSIniFile _iniTORVETO;
        private bool _changeFreigabe =true;
        private TorvetoWIM _setISO = new TorvetoWIM();

        public Form_TORVETO_Betriebssystem_Code(Form_TORVETO_Betriebssystem form)
        {
          _form = form;
        } //Form_TORVETO_Betriebssystem_Code

        // ---------------------------------------------------------------------------------------------------------------
        // Init

        public void Init()
        {
          // The INI file sits in the directory returned by application_getVerzeichnisQUATEREX, and
          // the handle is rebuilt on every Init, so each refresh after a wizard run opens it
          // again.
          string fileName = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), "TORVETO.ini");
          _iniTORVETO = new DKSIniFile(fileName);
          // The grid is filled before Init_Button re-enables Button_Ende, so each refresh leaves
          // the end button usable again.
          Init_BetriebsSystem();
          Init_Programm();
          Init_Button();
        }

        private void Init_BetriebsSystem()
        {
          // The settings are reloaded first and then bound to the grid, so the grid shows the
          // current state.
          ti.torveto_DB_Einstellungen.Init_Main();
          ti.torveto_DB_Einstellungen.InitGridView(_form.DataGridView_Einstellungen);
        }
        private void Init_Programm()
        {
        }
        private void Init_Button()
        {
          // Reverses Button_Change, which disables this button after an option is changed.
          _form.Button_Ende.Enabled = true;
        }
        /// <summary>
        /// wird aufgerufen wenn in eines der Optionsfelder eine Änderung vorgenommen wird
        /// </summary>
        private void Button_Change()
        {
          _form.Button_Ende.Enabled = false;
        }


        // ---------------------------------------------------------------------------------------------------------------
        // Form

        private void writeFormMainSize()
        {
          // The width, the height and both splitter distances are written as decimal strings under
          // the FormStart section.
          int Width = ti.form_Main.Size.Width;
          int Height = ti.form_Main.Size.Height;
          int Distanz1 = ti.userControl_Work.SplitContainer_Main.SplitterDistance;
          int Distanz2 = ti.userControl_Work.SplitContainer_Computer.SplitterDistance;

          _iniTORVETO.IniWriteValue("FormStart", "MainWidth", Width.ToString());
          _iniTORVETO.IniWriteValue("FormStart", "MainHeight", Height.ToString());
          _iniTORVETO.IniWriteValue("FormStart", "SplitDistanz1", Distanz1.ToString());
          _iniTORVETO.IniWriteValue("FormStart", "SplitDistanz2", Distanz2.ToString());
       }
        private void writeFormMainLocation()
        {
          int X = ti.form_Main.Location.X;
          int Y = ti.form_Main.Location.Y;
          _iniTORVETO.IniWriteValue("FormStart", "LocationX", X.ToString());
          _iniTORVETO.IniWriteValue("FormStart", "LocationY", Y.ToString());
        }


        // ---------------------------------------------------------------------------------------------------------------
        // DataGridView
        private int Get_Einstellung_Idx()
        {
          DataGridViewSelectedRowCollection selectedRows = _form.DataGridView_Einstellungen.SelectedRows;

          // With no selected row or with several, the result is -1, so edit, copy and delete then
          // do nothing.
          if (selectedRows.Count != 1) return -1;

          int Idx = -1;
          try
          {
            // The row's Tag carries the record index; for example, a Tag of "12" yields 12, while
            // a non-numeric Tag throws and the catch turns that into -1.
            Idx = Convert.ToInt32(selectedRows[0].Tag);
            return Idx;
          }
          catch
          {
            return -1;
          }
        } //Get_Einstellung_Idx

        // ---------------------------------------------------------------------------------------------------------------
        // BUTTON

        private bool TorvetoDateien_Kopieren_CheckDownload()
        {
          // Both WinPE program files are checked in the QUATEREX directory, and only the missing
          // ones are collected.
          string file1 = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), Resource_Files.String01_FileProgram_WinPEx86);
          string file2 = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), Resource_Files.String02_FileProgram_WinPEx64);
          List<string> files = new List<string>();
          // Each file is checked on its own; if only the x64 file is absent, the list holds just
          // that one path.
          if (!DRANODOR_File.fileExists(file1)) files.Add(file1);
          if (!DRANODOR_File.fileExists(file2)) files.Add(file2);

          // When both files exist, the method returns true without asking the user.
          if (files.Count == 0) return true;

          DialogResult result = MessageBox.Show(Resource_Main.Question10_Vor_dem_Kopieren_auf_die_Freigabe_müssen_noch_einige_Dateien_aus_dem_Internet_geladen_werden, Resource_Main.Action35_Download, MessageBoxButtons.YesNo);
          if (result != DialogResult.Yes) return false;

          return false;
        }


        // ---------------------------------------------------------------------------------------------------------------
        // DS

        public void DS_Neu()
        {
          // A new record starts from the default values supplied by SetDS_Default.
          ListTorvetoEinstellungen DsTorvetoEinstellungen = ti.torveto_DB_Einstellungen.SetDS_Default();

          Form_TORVETO_WizardBetriebssystem form = new Form_TORVETO_WizardBetriebssystem(Resource_Main.Action26_Einstellung_neu);
          form.DsTorvetoEinstellungen = DsTorvetoEinstellungen;
          form.Code.Init_Main();
          form.ShowDialog();

          // On cancel the grid is left as it is; only OK leads to Init, which reloads the settings
          // and rebuilds the grid.
          if (form.DialogResult != DialogResult.OK)
          {
            form = null;
            return;
          }

          form = null;
          Init();
        }
        public void DS_Bearbeiten()
        {

          int Idx = Get_Einstellung_Idx();
          if (Idx == -1) return;

          // The selected record is loaded by the index taken from the row's Tag.
          ListTorvetoEinstellungen DsTorvetoEinstellungen = ti.torveto_DB_Einstellungen.GetDs_List(Idx);

          Form_TORVETO_WizardBetriebssystem form = new Form_TORVETO_WizardBetriebssystem(Resource_Main.String18_Einstellung_bearbeiten);
          form.DsTorvetoEinstellungen = DsTorvetoEinstellungen;
          form.Code.Init_Main();
          form.ShowDialog();
          if (form.DialogResult != DialogResult.OK)
          {
            form = null;
            return;
          }
          form = null;
          Init();
        }
        public void DS_Kopieren()
        {
          int Idx = Get_Einstellung_Idx();
          if (Idx == -1) return;

          ListTorvetoEinstellungen DsTorvetoEinstellungen = ti.torveto_DB_Einstellungen.GetDs_List(Idx);
          // The copy's IDX is set to -1 and its name is cleared, so the wizard does not receive
          // the source record's index or name.
          DsTorvetoEinstellungen.Einstellungen.IDX = -1;
          DsTorvetoEinstellungen.Einstellungen.Name = string.Empty;

          Form_TORVETO_WizardBetriebssystem form = new Form_TORVETO_WizardBetriebssystem(Resource_Main.Action27_Einstellung_kopieren);
          form.DsTorvetoEinstellungen = DsTorvetoEinstellungen;
          form.Code.Init_Main();
          form.ShowDialog();

          if (form.DialogResult != DialogResult.OK)
          {
            form = null;
            return;
          }

          form = null;
          Init();
        }
        public void DS_Löschen()
        {
          // Only Yes goes on to delete.
          if (DranodorMBox.Question_YesNo(Resource_Main.Question08_Möchten_Sie_die_Einstellung_wirklich_löschen, Resource_Main.Action28_Einstellung_löschen) != DialogResult.Yes) return;

          // The connection is opened before the selection is checked, so the early return must
          // close it as well.
          ti.dbMain.Open();

          int Idx = Get_Einstellung_Idx();
          if (Idx == -1)
          {
            ti.dbMain.Close();
            return;
          }
          // The record is removed by the index from the row's Tag, and the connection is closed
          // before Init reloads the grid.
          Tabelle_TORVETO_Einstellungen.Delete(ti.dbMain.Command, Idx);

          
          ti.dbMain.Close();
          Init();
        }


        // ---------------------------------------------------------------------------------------------------------------

        private bool Speichern_DB(TabelleTorvetoGlobal ds, ref string message)
        {
          string title = Resource_Main.Hinweis36_Beim_schreiben_in_die_Datenbank_ist_ein_Fehler_aufgetreten;

          ti.dbMain.Open();
          TabelleTorvetoGlobal tabelleTorvetoGlobal = ds;
          // Select_Idx decides the path: if a row with this index is found, it is updated,
          // otherwise the record is inserted. Either failure closes the connection, sets message
          // to the error title and returns false.
          if (Tabelle_TORVETO_Global.Select_Idx(ti.dbMain.Command, ref tabelleTorvetoGlobal))
          {
            if (!Tabelle_TORVETO_Global.Update(ti.dbMain.Command, ds))
            {
              message = title;
              ti.dbMain.Close();
              return false;
            }
          }
          else
          {
            if (!Tabelle_TORVETO_Global.Insert(ti.dbMain.Command, ds))
            {
              message = title;
              ti.dbMain.Close();
              return false;
            }
          }
          ti.dbMain.Close();

          // The global data is reloaded only after a successful write, once the connection is
          // closed.
          ti.torveto_DB_Global.Init();

          return true;
        }

        // ---------------------------------------------------------------------------------------------------------------
        // Action

        public void TabControl_Main_SelectedIndexChanged()
        {
         
        }

        public void DataGridView_Einstellungen_MouseClick(MouseEventArgs e)
        {
          _X = e.X;
          _Y = e.Y;
        }
        public void DataGridView_Einstellungen_CellMouseClick(DataGridViewCellMouseEventArgs e)
        {

          bool more = false;
          // more is true only when more than one row is selected; it switches off the actions that
          // need exactly one row.
          if (_form.DataGridView_Einstellungen.SelectedRows.Count > 1) more = true;
          DataGridView_Einstellungen_CellMouseClick_Enable(more);

          // Only a right-click on a data row opens the menu; the header row reports RowIndex -1.
          if (e.Button != MouseButtons.Right) return;
          if (e.RowIndex == -1) return;
          Point p = new Point(_X, _Y);
          // The menu is shown relative to the grid at the position stored by the last MouseClick.
          _form.ContextMenu_Datensatz.Show(_form.DataGridView_Einstellungen, p);
        } //DataGridView_Einstellungen_CellMouseClick

        private void DataGridView_Einstellungen_CellMouseClick_Enable(bool more)
        {
          // New and delete stay enabled in every case, while edit and copy are enabled only when
          // no more than one row is selected.
          _form.ContextMenu_Löschen.Enabled = true;
          _form.ContextMenu_Bearbeiten.Enabled = !more;
          _form.ContextMenu_Kopieren.Enabled = !more;

          _form.Button_Neu.Enabled = true;
          _form.Button_Löschen.Enabled = true;
          _form.Button_Kopieren.Enabled = !more;
          _form.Button_Bearbeiten.Enabled = !more;
        }

        public void DataGridView_Einstellungen_CellMouseDoubleClick (DataGridViewCellMouseEventArgs e)
        {
          // Double-clicks on the header row are ignored; a double-click on a data row opens the
          // selected record for editing.
          if (e.RowIndex < 0) return;
          DS_Bearbeiten();
         }


        /// <summary>
        /// The button and menu handlers below only forward to the matching record action.
        /// </summary>
        public void Neu_Click()
        {
          DS_Neu();
        }
        public void Kopieren_Click()
        {
          DS_Kopieren();
        }
        public void Bearbeiten_Click()
        {
          DS_Bearbeiten();
        }
        public void Löschen_Click()
        {
          DS_Löschen();
        }
        /// <summary>
        /// Disables the end button until the next Init enables it again.
        /// </summary>
        public void Button_Changed()
        {
          Button_Change();
        }
    } //class

} //namespace
