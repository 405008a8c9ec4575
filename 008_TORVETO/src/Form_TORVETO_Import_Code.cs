/*
 * Imports computers from a CSV file in three user steps. First a file is picked, and its path is
 * remembered in the INI key LastComputerImport. Preview loads the rows into the grid, builds
 * _listRows from the grid cells, and checks them; each problem is listed in the footer box and its
 * cell is coloured. The import button stays enabled only when every check passes. Import then
 * creates missing groups and saves each computer, filling shared fields from DefaultComputer,
 * which must be set before then. Preview must run before import, because _listRows is filled only
 * by Vorschau_FillListRows.
 */
using SQL_Library;
using SQL_Library.RESOURCE;
using static SQL_Library.Typ;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using LanriRia;
using DKI_Library;

namespace TORVETO
{
	public class Form_TORVETO_Import_Code
	{
		private class Weiter
		{
			public const int Laden = 1;
			public const int Speichern = 2;
			public const int Beenden = 3;
		}


		/// <summary>
		/// One entry per grid row. Each cell keeps its grid row and column index so
		/// DataGridView_SetError can colour exactly the cell that failed.
		/// </summary>
		private class ImportRow
		{
			public ImportCell Computername;
			public ImportCell MAC;
			public ImportCell Gruppe;
			public ImportCell Beschreibung;
		}
		private class ImportCell
		{
			public string nameColumn;
			public string Value;
			public int idxRow;
			public int idxColumn;
			/// <summary>
			/// Set by the Check_* methods. Each check resets it first, so it reflects only the
			/// latest preview.
			/// </summary>
			public bool Error;
		}
		private Form_TORVETO_Import _form;

		private TypDKI.ListComputer defaultComputer;
		public TypDKI.ListComputer DefaultComputer
		{
			get { return defaultComputer; }
			set { defaultComputer = value; } 
		}

		private string _pathImportDatei;
		public string PathImportDatei
		{
			get { return _pathImportDatei; }
			set { _pathImportDatei = value; }
		}

		private System.Drawing.Color ErrorColor = System.Drawing.Color.OrangeRed;
		private List<ImportRow> _listRows = new List<ImportRow>();
		private char macTrennzeichen = ':';
		private bool _endImport = false;

		public Form_TORVETO_Import_Code(Form_TORVETO_Import form)
		{
			_form = form;
			Init();
		}

		private void Init()
		{
			_form.RichtTextBox_Kopf.Text = RESOURCE.Resource_Import.Kopf_Text;
			DataGridView_Init();
			_form.Button_Vorschau.Enabled = false;
			_form.Button_Import.Enabled = false;
		}
		private void DataGridView_Init()
		{
			_form.DataGridView_Computer.Columns.Clear();
			_form.DataGridView_Computer.Rows.Clear();
			
			// Columns are named with the field-name resources, and later code looks cells up by
			// these names rather than by position.
			ti.dkiDataGridView.ColumnAdd_TextBox(_form.DataGridView_Computer, Resource_Feldname_Computer.F01_Name									, RESOURCE.Resource_Import.ColumnText01_Computername    , true, false, DataGridViewColumnSortMode.Automatic);
			ti.dkiDataGridView.ColumnAdd_TextBox(_form.DataGridView_Computer, Resource_Feldname_Computer.F03_MAC											, RESOURCE.Resource_Import.ColumnText02_MAC							, true, false, DataGridViewColumnSortMode.Automatic);
            ti.dkiDataGridView.ColumnAdd_TextBox(_form.DataGridView_Computer, Resource_FeldnameGlobal.Group02_NameShow, RESOURCE.Resource_Import.ColumnText03_Gruppe            , true, false, DataGridViewColumnSortMode.Automatic);
			ti.dkiDataGridView.ColumnAdd_TextBox(_form.DataGridView_Computer, Resource_Feldname_Computer.F02_Beschreibung							, RESOURCE.Resource_Import.ColumnText04_Beschreibung				, true, false, DataGridViewColumnSortMode.Automatic);
		
			_form.DataGridView_Computer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
		}

		/// <summary>
		/// Colours only cells flagged as errors. Beschreibung has no check and is never coloured.
		/// Old colours disappear because Vorschau_ReadDatei clears and re-adds all rows.
		/// </summary>
		private void DataGridView_SetError()
		{
			foreach (ImportRow por in _listRows)
			{
				if (por.Computername.Error) _form.DataGridView_Computer.Rows[por.Computername.idxRow].Cells[por.Computername.idxColumn].Style.BackColor = ErrorColor;
				if (por.MAC.Error) _form.DataGridView_Computer.Rows[por.MAC.idxRow].Cells[por.MAC.idxColumn].Style.BackColor = ErrorColor;
				if (por.Gruppe.Error) _form.DataGridView_Computer.Rows[por.Gruppe.idxRow].Cells[por.Gruppe.idxColumn].Style.BackColor = ErrorColor;
			}
		}

		private void Clear_Form()
		{
			_form.DataGridView_Computer.Rows.Clear();
			Info_Clear();
		}
		
		private void Vorschau_Main()
		{
			Info_Clear();     
			Vorschau_ReadDatei();     
			// The list is built from the grid after loading, so it picks up every value the grid
			// holds.
			Vorschau_FillListRows();
			_form.DataGridView_Computer.ClearSelection();
			// The grid is disabled so cells can't be edited after _listRows has been built from
			// them.
			_form.DataGridView_Computer.Enabled = false;
			_form.Button_Import.Enabled = true;
			// Import is enabled first and switched off again if any check fails.
			if(!Check_Main()) _form.Button_Import.Enabled = false;  
		}
		
		private void Vorschau_ReadDatei()
		{
			List<string[]> rows = new List<string[]>();
			string error = null;
			string[] header = ti.dksCSV.Header_Get(_pathImportDatei);
			rows.Clear();
			ti.dksCSV.Row_Get(ref error, _pathImportDatei, ref rows);          
			_form.DataGridView_Computer.Rows.Clear();
			foreach(string[] row in rows)
			{
				// Loading stops at the first row whose first field is empty; any rows after it are
				// ignored.
				if(string.IsNullOrEmpty(row[0])) break;
				// The string array fills the columns in order: name, MAC, group, description.
				int idxNew = _form.DataGridView_Computer.Rows.Add(row);
				// The 1-based row number shown here matches the "Zeile" number in the messages
				// from Info_CheckWR.
				_form.DataGridView_Computer.Rows[idxNew].HeaderCell.Value = (idxNew + 1).ToString();
			}          
		}
		private void Vorschau_FillListRows()
		{
			_listRows.Clear();
			foreach(DataGridViewRow row in _form.DataGridView_Computer.Rows)
			{
				 ImportRow r = new ImportRow();
				 r.Computername = new ImportCell();
				 r.Computername.nameColumn = RESOURCE.Resource_Import.ColumnText01_Computername;
				 r.Computername.Value = row.Cells[Resource_Feldname_Computer.F01_Name].Value.ToString().Trim();
				 r.Computername.idxRow = row.Index;
				 r.Computername.idxColumn = row.Cells[Resource_Feldname_Computer.F01_Name].ColumnIndex;
				 
				 r.MAC = new ImportCell();
				 r.MAC.nameColumn = RESOURCE.Resource_Import.ColumnText02_MAC;
				 // A MAC such as "aa-bb-cc-dd-ee-ff" becomes "AA:BB:CC:DD:EE:FF". A missing value
				 // becomes empty, and the empty value then fails the empty and format checks.
				 try { r.MAC.Value = row.Cells[Resource_Feldname_Computer.F03_MAC].Value.ToString().Trim().Replace('-',':').ToUpper(); }
				 catch {r.MAC.Value = string.Empty;}
				 // The normalised MAC is written back so the preview shows exactly the value that
				 // gets checked and imported.
				 _form.DataGridView_Computer.Rows[row.Index].Cells[Resource_Feldname_Computer.F03_MAC].Value = r.MAC.Value;
				 r.MAC.idxRow = row.Index;
				 r.MAC.idxColumn = row.Cells[Resource_Feldname_Computer.F03_MAC].ColumnIndex;
				 
				 r.Gruppe = new ImportCell();
				 r.Gruppe.nameColumn = RESOURCE.Resource_Import.ColumnText03_Gruppe;
				 try { r.Gruppe.Value = row.Cells[Resource_FeldnameGlobal.Group02_NameShow].Value.ToString().Trim(); }
				 catch {r.Gruppe.Value = string.Empty;}
				 r.Gruppe.idxRow = row.Index;
				 r.Gruppe.idxColumn = row.Cells[Resource_FeldnameGlobal.Group02_NameShow].ColumnIndex;
				 
				 r.Beschreibung = new ImportCell();
				 r.Beschreibung.nameColumn = RESOURCE.Resource_Import.ColumnText04_Beschreibung;
				 try { r.Beschreibung.Value = row.Cells[Resource_Feldname_Computer.F02_Beschreibung].Value.ToString().Trim(); }
				 catch {r.Beschreibung.Value = string.Empty;}
				 r.Beschreibung.idxRow = row.Index;
				 r.Beschreibung.idxColumn = row.Cells[Resource_Feldname_Computer.F02_Beschreibung].ColumnIndex;
				 
				 _listRows.Add(r);				 
			}         
		}

		private void Info_Clear()
		{
			_form.RichtTextBox_Fuß.Clear();
		}
		
		/// <summary>
		/// Appends one line, then moves the caret to the end and scrolls so the newest line stays
		/// visible.
		/// </summary>
		private void Info_WR(string str)
		{
			_form.RichtTextBox_Fuß.Text = _form.RichtTextBox_Fuß.Text + str + Environment.NewLine;
			_form.RichtTextBox_Fuß.SelectionStart = _form.RichtTextBox_Fuß.Text.Length;
			_form.RichtTextBox_Fuß.ScrollToCaret();
		}

		private void Info_CheckWR(string str, int idxRow, string nameColumn)
		{
			// For example, idxRow 2 gives "Zeile 3 <column text>: <message>".
			string txt = string.Format("Zeile {0} {1}: {2}", idxRow+1,nameColumn, str);
			_form.RichtTextBox_Fuß.Text = _form.RichtTextBox_Fuß.Text + txt + Environment.NewLine;
			_form.RichtTextBox_Fuß.SelectionStart = _form.RichtTextBox_Fuß.Text.Length;
			_form.RichtTextBox_Fuß.ScrollToCaret();
		}

		private bool Check_Main()
		{
			bool ok = true;

			// All three checks always run, with no early exit, so every error in the file is
			// reported and coloured in one pass.
			if (!Check_ComputerName()) ok = false;
			if (!Check_MAC()) ok = false;
			if (!Check_Gruppe()) ok = false;

			DataGridView_SetError();
						
			return ok;
		}
		private bool Check_ComputerName()
		{
			bool ok = true;

			for (int i = 0; i < _listRows.Count; i++)
			{
				string name = _listRows[i].Computername.Value;
				_listRows[i].Computername.Error = false;

				if (string.IsNullOrEmpty(name))
				{
					_listRows[i].Computername.Error = true;
					Info_CheckWR("Der Eintrag darf nicht leer sein", i, _listRows[i].Computername.nameColumn);
					ok = false;
				}

				// The comparison ignores case and counts the row itself. "PC1" and "pc1" therefore
				// mark both rows, and so do two empty names.
				List<ImportRow> cn = _listRows.FindAll(c => c.Computername.Value.ToUpper() == name.ToUpper());
				if (cn.Count > 1)
				{
					_listRows[i].Computername.Error = true;
					Info_CheckWR("Der Eintrag ist doppelt", i, _listRows[i].Computername.nameColumn);
					ok = false;
				}

				// A name can collect several messages, for example when it is both a duplicate and
				// already stored.
				if (ti.dbComputer.checkDS_NameToUpper(name))
				{
					_listRows[i].Computername.Error = true;
					Info_CheckWR("Der Eintrag ist schon angelegt", i, _listRows[i].Computername.nameColumn);
					ok = false;
				}
			}

			return ok;
		}
		private bool Check_MAC()
		{
			bool ok = true;

			for (int i = 0; i < _listRows.Count; i++)
			{
				string mac = _listRows[i].MAC.Value;
				_listRows[i].MAC.Error = false;

				if (string.IsNullOrEmpty(mac))
				{
					_listRows[i].MAC.Error = true;
					Info_CheckWR("Der Eintrag darf nicht leer sein", i, _listRows[i].MAC.nameColumn);
					ok = false;
				}

				// Exact comparison works because MAC values were already uppercased and given ':'
				// separators. "aa-bb-…" and "AA:BB:…" therefore count as duplicates.
				List<ImportRow> cn = _listRows.FindAll(c => c.MAC.Value == mac);
				if (cn.Count > 1)
				{
					_listRows[i].MAC.Error = true;
					Info_CheckWR("Der Eintrag ist doppelt", i, _listRows[i].MAC.nameColumn);
					ok = false;
				}

				if (ti.dbComputer.checkDS_MAC(mac))
				{
					_listRows[i].MAC.Error = true;
					Info_CheckWR("Der Eintrag ist schon angelegt", i, _listRows[i].MAC.nameColumn);
					ok = false;
				}

				if (!Import_Check_MAC_Format(mac))
				{
					_listRows[i].MAC.Error = true;
					Info_CheckWR("Das Format ist fehlerhaft", i, _listRows[i].MAC.nameColumn);
					ok = false;
				}


			}

			return ok;
		}
		/// <summary>
		/// Accepts exactly six hex pairs joined by macTrennzeichen, such as "00:1A:2B:3C:4D:5E".
		/// "001A2B3C4D5E" fails on length 17, and "00-1A-…" fails at index 2.
		/// </summary>
		private bool Import_Check_MAC_Format(string mac)
		{		
			List<char> l1 = new List<char>{ '0','1','2','3','4','5','6','7','8','9' ,'0','a','b','c','d','e','f','A','B','C','D','E','F',};

			if (mac.Length != 17) return false;
			for (int i = 0; i < mac.Length; i++)
			{
				char ch = mac[i];
				if (i == 2 || i == 5 || i == 8 || i == 11 || i == 14) { if (mac[i] != macTrennzeichen) return false; }
				else { if (l1.Find(c => c == ch) != ch) return false; }
			}
			return true;
		}

		/// <summary>
		/// Only emptiness is checked. Group names that don't exist yet are created during import by
		/// Import_Gruppe.
		/// </summary>
		private bool Check_Gruppe()
		{
			bool ok = true;
			for (int i = 0; i < _listRows.Count; i++)
			{
				string gruppe = _listRows[i].Gruppe.Value;
				_listRows[i].Gruppe.Error = false;

				if (string.IsNullOrEmpty(gruppe))
				{
					_listRows[i].Gruppe.Error = true;
					Info_CheckWR("Der Eintrag darf nicht leer sein", i, _listRows[i].Gruppe.nameColumn);
					ok = false;
				}
			}

			return ok;
		}
	
		private void Import_Main()
		{
			_endImport = true;

			foreach (ImportRow por in _listRows)
			{
				TypDKI.ListComputer dsComputer = new TypDKI.ListComputer();
                dsComputer.Computer.Name = por.Computername.Value;
                dsComputer.Computer.MAC_Adresse = por.MAC.Value;
                dsComputer.Computer.MAC_Default = por.MAC.Value;
                dsComputer.Computer.Beschreibung = por.Beschreibung.Value;
                dsComputer.Gruppe.NameShow = por.Gruppe.Value;
                // These shared values come from defaultComputer, which is used here without a null
                // check, so DefaultComputer must be set before the import starts.
                dsComputer.Computer.IDX_WIN_REG = defaultComputer.Computer.IDX_WIN_REG;
                dsComputer.PcwPwd = defaultComputer.PcwPwd;
                dsComputer.Lizenz = defaultComputer.Lizenz;
                dsComputer.Master = defaultComputer.Master;
                dsComputer.WinReg = defaultComputer.WinReg;

                // The group must be resolved first, because Import_Gruppe sets IDX_GLOBAL_GROUPS,
                // which the computer record needs when it is saved.
                Import_Gruppe(ref dsComputer);
                Import_Computer(dsComputer);
            }

            ti.dbComputer.DbChange = true;
            // The count reported is the number of rows in _listRows.
            DksMBox.Hinweis_OK(string.Format("Es wurden {0} Computer importiert",_listRows.Count), "Import");
            _form.DialogResult = System.Windows.Forms.DialogResult.OK;
			_form.Close();
		}
		
		/// <summary>
		/// Looks the group up by NameShow. If it is missing, a top-level group (IDX_PARENTS -1) is
		/// inserted with Name equal to NameShow. It is then read again to obtain the IDX given by
		/// the database. The connection is closed on every return path.
		/// </summary>
		private bool Import_Gruppe(ref TypDKI.ListComputer dsComputer)
		{
			ti.dbMain.Open();
			TabelleGruppe dsGruppe = new TabelleGruppe();
			dsGruppe.NameShow = dsComputer.Gruppe.NameShow;

			if (!Tabelle_Gruppe_Global.Select_NameShow(ti.dbMain.Command, ref dsGruppe))
			{
				dsGruppe.NameShow = dsComputer.Gruppe.NameShow;
				dsGruppe.Name = dsComputer.Gruppe.NameShow;
				dsGruppe.IDX_PARENTS = -1;
				if (!Tabelle_Gruppe_Global.Insert(ti.dbMain.Command, dsGruppe))
				{
					ti.dbMain.Close();
					return false;
				}
				if (!Tabelle_Gruppe_Global.Select_NameShow(ti.dbMain.Command, ref dsGruppe))
				{
					ti.dbMain.Close();
					return false;
				}
			}

			// Replaces the group from the file with the database record, so the computer carries
			// the stored group and its IDX.
			dsComputer.Gruppe = dsGruppe;
			dsComputer.Computer.IDX_GLOBAL_GROUPS = dsGruppe.IDX;
			ti.dbMain.Close();
			return true;
		}
		
		private void Import_Computer(TypDKI.ListComputer dsComputer)
		{
            ti.dbMain.Open();
            // Loads the logon and share records with IDX 0 into the computer before saving. The
            // connection is closed before ti.dkiDbComputer.Speichern is called.
            dsComputer.LogonDKI.IDX = 0;
            Tabelle_Logon_Global.Select_Idx(ti.dbMain.Command, ref dsComputer.LogonDKI);
            dsComputer.Share.IDX = 0;
            Tabelle_Share_Global.Select_Idx(ti.dbMain.Command, ref dsComputer.Share);
            ti.dbMain.Close();
            
            ti.dkiDbComputer.Speichern(dsComputer, true);
		}

		
		public void Button_DateiCSV_Click()
		{
			string[] fileName;
			string LastImportCSV = ti.varStart.Dki_IniFile.IniReadValue("DATEIEN", "LastComputerImport", string.Empty);
			// With no remembered path, the dialog opens in C:\. Otherwise it opens in the folder
			// of the last imported file, with that file preselected.
			if (LastImportCSV == string.Empty)
			{
				fileName = DKS_File.getFile(RESOURCE.Resource_Main.Action20_Import_Computer, "C:\\", string.Empty, "csv files (*.csv)|*.csv|All files (*.*)|*.*", 1, false);
			}
			else
			{
				string verz = Path.GetDirectoryName(LastImportCSV);
				string file = Path.GetFileName(LastImportCSV);
				fileName = DKS_File.getFile(RESOURCE.Resource_Main.Action20_Import_Computer, verz, file, "csv files (*.csv)|*.csv|All files (*.*)|*.*", 1, false);
			}
			LastImportCSV = fileName[0];
			// Only a path that exists is remembered and put into the text box. The path reaches
			// _pathImportDatei only through TextBox_DateiCSV_TextChanged.
			if (!DKS_File.fileExists(LastImportCSV)) return;
			ti.varStart.Dki_IniFile.IniWriteValue("DATEIEN", "LastComputerImport", LastImportCSV);
			_form.TextBox_DateiCSV.Text = LastImportCSV;
		}
		
		public void TextBox_DateiCSV_TextChanged()
		{
			// Every text change clears the grid and the messages, so an earlier preview is not
			// shown next to a different path.
			Clear_Form();
			_form.Button_Vorschau.Enabled = true;
			if (!DKS_File.fileExists(_form.TextBox_DateiCSV.Text))
			{
				// An empty path disables the buttons without printing a message.
				if (!string.IsNullOrEmpty(_form.TextBox_DateiCSV.Text)) Info_WR(string.Format(" Die Datei <{0}> wurde nicht gefunden", _form.TextBox_DateiCSV.Text));
				_form.Button_Vorschau.Enabled = false;
				_form.Button_Import.Enabled = false;
			}

			// The path is stored even when the file is missing, but Preview stays disabled in that
			// case.
			_pathImportDatei = _form.TextBox_DateiCSV.Text;
		}
		
		public void Button_Vorschau_Click()
		{
			Vorschau_Main();
		}
		
		public void Button_Import_Click()
		{
			Import_Main();
		}
		
		public void Button_Abbrechen_Click()
		{
			_form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			_form.Close();
		}
	}
}
