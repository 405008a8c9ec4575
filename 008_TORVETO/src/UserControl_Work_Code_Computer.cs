/*
 * Drives the computer actions of a work screen: it builds a computer grid from the computers
 * checked in a tree view, and it runs create, import, edit, reset and log-view actions for tree,
 * grid and context-menu events. Its state lives in the control passed to the constructor: the last
 * selected node and its type, the last control used, the chosen computer index and the list of
 * checked computers. Event handlers therefore set those values before the actions read them.
 * DataGridView_Computer_Init must run before DataGridView_Computer_Update, and
 * Init_ListComputerCheck must run before the update, because the update reads that list.
 */
namespace TORVETO
{
    //mein Code für den Hauptbildschirm
    public class UserControl_Work_Code_Computer
    {
        /// <summary>
        /// Every method reads and writes its state through this control. The constructor sets it
        /// and nothing here resets it, so all methods assume it is not null.
        /// </summary>
        private UserControl_Work _uc = null;
        /// <summary>
        /// Working list that Computer_GetList appends to. Callers assign a new list before each
        /// use, since the constructor never creates it and Computer_GetList only adds.
        /// </summary>
        private System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer> _listComputer;

        public UserControl_Work_Code_Computer(UserControl_Work uc)
        {
            _uc = uc;
        }
        #region *** Intern - allgemein ***
        /// <summary>
        /// Used around the reset action. Computer_Zurücksetzen_Main restores the default cursor on
        /// both its exit paths.
        /// </summary>
        private void SetCursorWait()
        {
            _uc.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        }
        private void SetCursorDefault()
        {
            _uc.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        //-------------------------------------------------------------------------------------------------------------------
        //public: *** Aufruf bei der Initialiserung ***

        private void Init(bool first = false)
        {
            // Forwards the flag unchanged. Computer_Import is the only caller here that passes
            // true; the others use the default false.
            ti.userControl_Work_Code.Init(first);
        }

        #region *** Ereignisse auf dem DatagridView ***
        /// <summary>
        /// Derives a check state from the job stored for a computer index. The result is Checked
        /// only when the lookup succeeds and Planung_Soll is true. A failed lookup or a false flag
        /// gives Unchecked, and Indeterminate is never returned.
        /// </summary>
        private System.Windows.Forms.CheckState TreeView_Auswahl_Init_GetCheck(int idxComputer)
        {
            DKI_Library.TypDKI.ListTorvetoAuftrag dsFromComputer = new DKI_Library.TypDKI.ListTorvetoAuftrag();
            dsFromComputer.Auftrag.IDX_Computer = idxComputer;
            if (ti.torveto_DB_Auftrag.GetDs_IdxComputer(ref dsFromComputer) == false) return System.Windows.Forms.CheckState.Unchecked;
            if (dsFromComputer.Auftrag.Planung_Soll == true) return System.Windows.Forms.CheckState.Checked;
            return System.Windows.Forms.CheckState.Unchecked;
        }
        #endregion
        //-------------------------------------------------------------------------------------------------------------------
        #region *** Ereignisse auf dem DataGridView Computer ***
        #region *** DataGridView_Computer***
        public void DataGridView_Computer_Init()
        {
            // Clearing columns as well as rows lets this run again without adding a second set of
            // columns.
            _uc.DataGridView_Computer.Columns.Clear();
            _uc.DataGridView_Computer.Rows.Clear();

            // The first key argument becomes the column name that cells are looked up by.
            // Get_IdxComputer and Computer_Zurücksetzen_Computerliste read the IDX_COMPUTER column
            // by that name, so renaming it breaks both.
            ti.dkiDataGridView.ColumnAdd_TextBox(_uc.DataGridView_Computer, SQL_Library.Const.torvetoAuftagFN.NAME, SQL_Library.Const.torvetoAuftagFN.NAME,
                true, true, System.Windows.Forms.DataGridViewColumnSortMode.Automatic);
            // This column passes ti.debug where the others pass true. Every row still puts the
            // computer index into it whatever that value is.
            ti.dkiDataGridView.ColumnAdd_TextBox(_uc.DataGridView_Computer, SQL_Library.Const.torvetoAuftagFN.IDX_COMPUTER, SQL_Library.Const.torvetoAuftagFN.IDX_COMPUTER,
                ti.debug, true, System.Windows.Forms.DataGridViewColumnSortMode.Automatic);
            ti.dkiDataGridView.ColumnAdd_TextBox(_uc.DataGridView_Computer, SQL_Library.Const.Global_ComputerFN.MAC_ADRESSE, RESOURCE.Resource_Main.String13_MAC_Adresse,
                true, true, System.Windows.Forms.DataGridViewColumnSortMode.Automatic);
            ti.dkiDataGridView.ColumnAdd_TextBox(_uc.DataGridView_Computer, SQL_Library.RESOURCE.Resource_FeldnameGlobal.Lizenz01_Name, RESOURCE.Resource_IST.String04_HDGUARD_Lizenz,
                true, true, System.Windows.Forms.DataGridViewColumnSortMode.Automatic);
            ti.dkiDataGridView.ColumnAdd_TextBox(_uc.DataGridView_Computer, SQL_Library.RESOURCE.Resource_FeldnameGlobal.Master01_Name, RESOURCE.Resource_IST.String05_HDGUARD_Master,
                true, true, System.Windows.Forms.DataGridViewColumnSortMode.Automatic);
            ti.dkiDataGridView.ColumnAdd_TextBox(_uc.DataGridView_Computer, SQL_Library.Const.DKI_ComputerFN.WINREG_KEY, RESOURCE.Resource_Main.String15_Produktkey,
                true, true, System.Windows.Forms.DataGridViewColumnSortMode.Automatic);
            // This column is keyed by a resource string, not a field constant. Rows fill it with
            // the job's Einstellungen name.
            ti.dkiDataGridView.ColumnAdd_TextBox(_uc.DataGridView_Computer, RESOURCE.Resource_Main.String14_Betriebssystem, RESOURCE.Resource_Main.String14_Betriebssystem,
                true, true, System.Windows.Forms.DataGridViewColumnSortMode.Automatic);
            ti.dkiDataGridView.ColumnAdd_TextBox(_uc.DataGridView_Computer, SQL_Library.Const.torvetoAuftagFN.INTALL_TIME, RESOURCE.Resource_Main.String16_Installationszeit,
                true, true, System.Windows.Forms.DataGridViewColumnSortMode.Automatic);

            // AllCells sizes each column to its widest cell, header included, after every column
            // has been added.
            _uc.DataGridView_Computer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        }

        public void DataGridView_Computer_Update()
        {
            // Only the rows are rebuilt; the columns from DataGridView_Computer_Init stay. The
            // loop reads ListComputerCheck, so that list must be current first.
            _uc.DataGridView_Computer.Rows.Clear();

            //Daten auffrischen
            foreach (DKI_Library.TypDKI.ListComputer comp in _uc.ListComputerCheck)
            {
                DKI_Library.TypDKI.ListComputer comp2 = comp;  //Eignalanweiserfehler vermeiden
                string inst = string.Empty;
                string time = string.Empty;
                DKI_Library.TypDKI.ListTorvetoAuftrag dsFromComputer = new DKI_Library.TypDKI.ListTorvetoAuftrag();
                dsFromComputer.Auftrag.IDX_Computer = comp2.Computer.IDX;
                // The installation name and time are filled only when a job is found and its Mode
                // is 2. A found job with Mode 1, or no job at all, leaves both cells empty.
                if (ti.torveto_DB_Auftrag.GetDs_IdxComputer(ref dsFromComputer) == true)
                {
                    if (dsFromComputer.Auftrag.Mode == 2)
                    {
                        inst = dsFromComputer.Einstellungen.Name;
                        time = dsFromComputer.Auftrag.Install_Time;
                    }
                }
                // The values are positional and must match the eight columns in order. The master
                // cell joins name and port, so name "M1" and port "4000" show as "M1 : 4000".
                _uc.DataGridView_Computer.Rows.Add(new object[]
                { comp2.Computer.Name, comp2.Computer.IDX, comp2.Computer.MAC_Default,
                    comp2.Lizenz.Name, string.Format("{0} : {1}", comp2.Master.Name, comp2.Master.Port), comp2.WinReg.Key,
                    inst, time });
            }
        }
        #endregion
        #endregion
        //-------------------------------------------------------------------------------------------------------------------
        #region ***ListComputerCheck***
        public void Init_ListComputerCheck()
        {
            // Starting from a new empty list keeps computers from an earlier call out of the
            // result.
            _uc.ListComputerCheck =
                new System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer>();
            Init_ListComputerCheck(_uc.NodeRoot);
        }
        /// <summary>
        /// Depth-first walk over every descendant of the given node. A node is added only when it
        /// is checked and its tag type is "Computer". The walk still descends into every child,
        /// checked or not, so checked computers under an unchecked group are found.
        /// </summary>
        private void Init_ListComputerCheck(System.Windows.Forms.TreeNode nodeParents)
        {
            // Each recursion level has its own catch. An exception ends the loop for the remaining
            // siblings at that level only, and the parent level goes on with its next node;
            // computers already added stay in the list.
            try
            {
                foreach (System.Windows.Forms.TreeNode node in nodeParents.Nodes)
                {
                    System.Windows.Forms.CheckState check;
                    check = _uc.ExtendedTreeViewControl.GetNodeCheckState(node);
                    if (check == System.Windows.Forms.CheckState.Checked)
                    {
                        if (ti.dkiMakeNode.getTag(node).knotenTyp == "Computer")
                        {
                            DKI_Library.TypDKI.ListComputer ds;
                            // The record is loaded by the node's Name, whereas Computer_GetList
                            // loads by the index in the tag.
                            ds = ti.dbComputer.GetDsList(node.Name);
                            _uc.ListComputerCheck.Add(ds);
                        }
                    }
                    Init_ListComputerCheck(node);
                }
            }
            catch { }
        }
        #endregion
        //-------------------------------------------------------------------------------------------------------------------
        #region *** Computer - Menu Punkt ***
        private void Computer_GetList(System.Windows.Forms.TreeNode node)
        {
            // A Computer node adds its record and stops. Any other node recurses into its
            // children. Unlike Init_ListComputerCheck, this ignores check states and gathers every
            // computer under the node.
            DKI_Library.TypDKI.knotenTag tag = ti.dkiMakeNode.getTag(node);
            if (tag.knotenTyp == "Computer")
            {
                DKI_Library.TypDKI.ListComputer dsComputer = new DKI_Library.TypDKI.ListComputer();
                dsComputer.Computer.IDX = tag.idxComputer;
                ti.dbComputer.GetDsList(ref dsComputer);
                _listComputer.Add(dsComputer);
            }
            else
            {
                foreach (System.Windows.Forms.TreeNode node2 in node.Nodes)
                {
                    Computer_GetList(node2);
                }
            }
        }

        /// <summary>
        /// Fills a record for a new computer. The group is the one named like the last selected
        /// node, and the password, registry index, both logons and share come from
        /// DsTorvetoEinstellungen.
        /// </summary>
        private void Computer_SetDefault_One(ref DKI_Library.TypDKI.ListComputer dsComputer)
        {
            SQL_Library.Typ.TabelleGruppe groupDefaut = ti.dbGruppe.GetDs_Name(_uc.LastSelectNode.Name);  //Gruppe-Default
            dsComputer.Gruppe = groupDefaut;
            dsComputer.PcwPwd = _uc.DsTorvetoEinstellungen.PcwPwd;
            dsComputer.Computer.IDX_WIN_REG = _uc.DsTorvetoEinstellungen.WinReg.IDX;
            dsComputer.LogonDKI = _uc.DsTorvetoEinstellungen.Logon_DkiUser;
            dsComputer.LogonStandard = _uc.DsTorvetoEinstellungen.Logon_StandardUser;
            dsComputer.Share = _uc.DsTorvetoEinstellungen.DKI_Freigabe;
        }
        /// <summary>
        /// Builds one record that stands for several computers. It starts from the first entry's
        /// values, then compares each field with every computer and replaces differing ones with
        /// the "different" resource text. Example: passwords "a", "a", "b" keep "a" until the third
        /// entry, which sets the marker. The list must not be empty, or listComputer[0] throws; the
        /// group path checks Count before calling.
        /// </summary>
        private void Computer_SetDefault_More(System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer> listComputer, ref DKI_Library.TypDKI.ListComputer dsComputer)
        {
            string more = RESOURCE.Resource_Main.String34_Verschieden;

            //Vorgabe für Default
            dsComputer.PcwPwd.Password = listComputer[0].PcwPwd.Password;
            dsComputer.Lizenz.Name = listComputer[0].Lizenz.Name;
            dsComputer.Master.Name = listComputer[0].Master.Name;
            dsComputer.Master.Port = listComputer[0].Master.Port;
            dsComputer.WinReg.Key = listComputer[0].WinReg.Key;
            dsComputer.LogonStandard.User = listComputer[0].LogonStandard.User;
            dsComputer.LogonStandard.Password = listComputer[0].LogonStandard.Password;
            dsComputer.Gruppe.Name = listComputer[0].Gruppe.Name;
            // LogonDKI and Share are assigned whole, while the other values are copied field by
            // field. The loop below then compares and overwrites their User, Password and Name
            // fields.
            dsComputer.LogonDKI = listComputer[0].LogonDKI;
            dsComputer.Share = listComputer[0].Share;

            //abschließend nochmals durchlaufen und nur die Daten übertragen die gleich sind
            foreach (DKI_Library.TypDKI.ListComputer comp in listComputer)
            {
                DKI_Library.TypDKI.ListComputer comp2 = comp;  //Eignalanweiserfehler vermeiden
                if (dsComputer.PcwPwd.Password != comp2.PcwPwd.Password) dsComputer.PcwPwd.Password = more;
                if (dsComputer.Lizenz.Name != comp2.Lizenz.Name) dsComputer.Lizenz.Name = more;
                if (dsComputer.Master.Name != comp2.Master.Name) dsComputer.Master.Name = more;
                if (dsComputer.Master.Port != comp2.Master.Port) dsComputer.Master.Port = more;
                if (dsComputer.WinReg.Key != comp2.WinReg.Key) dsComputer.WinReg.Key = more;
                if (dsComputer.LogonStandard.User != comp2.LogonStandard.User) dsComputer.LogonStandard.User = more;
                if (dsComputer.LogonStandard.Password != comp2.LogonStandard.Password) dsComputer.LogonStandard.Password = more;
                if (dsComputer.Gruppe.Name != comp2.Gruppe.Name) dsComputer.Gruppe.Name = more;
                if (dsComputer.LogonDKI.User != comp2.LogonDKI.User) dsComputer.LogonDKI.User = more;
                if (dsComputer.LogonDKI.Password != comp2.LogonDKI.Password) dsComputer.LogonDKI.Password = more;
                if (dsComputer.Share.Name != comp2.Share.Name) dsComputer.Share.Name = more;
                if (dsComputer.Share.User != comp2.Share.User) dsComputer.Share.User = more;
                if (dsComputer.Share.Password != comp2.Share.Password) dsComputer.Share.Password = more;
            };
        }
        /// <summary>
        /// Creates a computer with default values. When Neu returns false, nothing is reloaded. On
        /// success, the computer tables are reloaded and the screen is refreshed.
        /// </summary>
        private void Computer_Neu()
        {
            DKI_Library.TypDKI.ListComputer dsComputer = new DKI_Library.TypDKI.ListComputer();
            Computer_SetDefault_One(ref dsComputer);
            //Gruppe prüfen und evtl zuweisen
            SQL_Library.Typ.TabelleGruppe groupDefaut = ti.dbGruppe.GetDs_Name(_uc.LastSelectNode.Name);  //Gruppe-Default
            dsComputer.Gruppe = groupDefaut;
            // -----
            if (ti.dkiDbComputer.Neu(ref dsComputer) == false)
            {
                return;
            }
            ti.dbComputer.initTableAll_SqlDb();
            Init(); //aktualisieren
        }
        /// <summary>
        /// Pre-fills the import dialog with four settings from DsTorvetoEinstellungen. Any result
        /// other than OK returns with no reload.
        /// </summary>
        public void Computer_Import()
        {
            DKI_Library.TypDKI.ListComputer dsComputerDefault = new DKI_Library.TypDKI.ListComputer();
            dsComputerDefault.PcwPwd = _uc.DsTorvetoEinstellungen.PcwPwd;
            dsComputerDefault.Lizenz = _uc.DsTorvetoEinstellungen.Lizenz;
            dsComputerDefault.Master = _uc.DsTorvetoEinstellungen.Master;
            dsComputerDefault.WinReg = _uc.DsTorvetoEinstellungen.WinReg;

            // -----
            Form_TORVETO_Import import = new Form_TORVETO_Import();
            import.ComputerDefault = dsComputerDefault;
            import.ShowDialog();
            if (import.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                import = null;
                return;
            }
            ti.dbGruppe.initTable_SqlDb();  //ggf wurde eine neue Gruppe angelegt
            ti.dbComputer.initTableAll_SqlDb();
            // Reloading groups as well as computers comes before the refresh, so the refresh sees
            // both.
            Init(true);  //aktualisieren
        }

        /// <summary>
        /// Dispatches on the control used last. If it is neither the tree nor the grid, nothing is
        /// edited, but the refresh below still runs.
        /// </summary>
        public void Computer_Bearbeiten_Main()
        {
            //verändere die Variablen
            if (_uc.LastControl == _uc.TreeView_Auswahl) Computer_Bearbeiten_ContexMenu();
            if (_uc.LastControl == _uc.DataGridView_Computer) Computer_Bearbeiten_Computerliste();
            //Aktualisieren
            ti.torveto_DB_Einstellungen.Init_Main();//Daten der Organisation - ggf wurde eine Änderung vorgenommen
            // The checked list is rebuilt before the grid update because the update reads it.
            Init_ListComputerCheck();
            DataGridView_Computer_Update();
        }
        private void Computer_Bearbeiten_ContexMenu()
        {
            // A single computer is passed both as a one-item list and as the default record, with
            // the flag false. A group passes the merged record from Computer_SetDefault_More with
            // the flag true.
            if (_uc.LastNodeTyp == "Computer")  //Computer
            {
                DKI_Library.TypDKI.ListComputer dsComputer = new DKI_Library.TypDKI.ListComputer();
                dsComputer = ti.dbComputer.GetDsList(_uc.LastSelectNode.Name);
                System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer> listComputer =
                    new System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer>();
                listComputer.Add(dsComputer);
                ti.dkiDbComputer.Bearbeiten_TORVETO(listComputer, dsComputer, false);
            }
            else  //Gruppe
            {
                // A new list is needed here because Computer_GetList only adds to _listComputer. A
                // group with no computers gives an empty list, and then nothing is edited.
                _listComputer = new System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer>();
                Computer_GetList(_uc.LastSelectNode);
                if (_listComputer.Count == 0) return;
                DKI_Library.TypDKI.ListComputer dsComputerDefault = new DKI_Library.TypDKI.ListComputer();
                Computer_SetDefault_More(_listComputer, ref dsComputerDefault);
                ti.dkiDbComputer.Bearbeiten_TORVETO(_listComputer, dsComputerDefault, true);
            }
        }
        /// <summary>
        /// Reads _uc.IdxComputer, which Get_IdxComputer sets from the clicked row, so that call
        /// must come first.
        /// </summary>
        private void Computer_Bearbeiten_Computerliste()
        {
            DKI_Library.TypDKI.ListComputer dsComputer = new DKI_Library.TypDKI.ListComputer();
            dsComputer.Computer.IDX = _uc.IdxComputer;
            ti.dbComputer.GetDsList(ref dsComputer);
            System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer> listComputer =
            new System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer>();
            listComputer.Add(dsComputer);
            ti.dkiDbComputer.Bearbeiten_TORVETO(listComputer, dsComputer, false);
        }
        /// <summary>
        /// The tree path resets every computer under the node without asking. The grid path asks
        /// first; on Cancel it restores the cursor and returns before any reload. After the resets,
        /// the job table, the license status and the checked computers are refreshed, and then Init
        /// runs.
        /// </summary>
        private void Computer_Zurücksetzen_Main()
        {
            SetCursorWait();
            if (_uc.LastControl == _uc.TreeView_Auswahl) Computer_Zurücksetzen_ContexMenu();
            if (_uc.LastControl == _uc.DataGridView_Computer)
            {
                if (Computer_Zurücksetzen_Computerliste() == false)
                {
                    SetCursorDefault();
                    return;
                }
            }
            ti.torveto_DB_Auftrag.initTable_SqlDb();
            ti.StatusMain_SetLizenz();
            ti.dkiTORVETO.Aktualisieren(_uc.ListComputerCheck);
            Init(); //aktualisieren
            SetCursorDefault();
        }
        private void Computer_Zurücksetzen_ContexMenu()
        {
            // A new list is assigned because Computer_GetList only appends. Every computer under
            // the selected node is reset, whatever its check state.
            _listComputer = new System.Collections.Generic.List<DKI_Library.TypDKI.ListComputer>();
            Computer_GetList(_uc.LastSelectNode);
            foreach (DKI_Library.TypDKI.ListComputer comp in _listComputer)
            {
                ti.dkiTORVETO.Zurücksetzen_Computer(comp);
            }
        }
        private bool Computer_Zurücksetzen_Computerliste()
        {
            //bei Bedarf nachfragen
            if (LanriRia.DksMBox.Hinweis_OkCancel(RESOURCE.Resource_Main.Hinweis14_Alle_ausgewählten_Computer_werden_zurückgesetzt,
                RESOURCE.Resource_Main.Action18_Computer_zurücksetzen)
                == System.Windows.Forms.DialogResult.Cancel) return false;
            // Only selected rows are reset, each looked up by the index in its IDX_COMPUTER cell.
            // With no row selected, nothing is reset, but true is still returned, so the reload
            // runs.
            foreach (System.Windows.Forms.DataGridViewRow row in _uc.DataGridView_Computer.SelectedRows)
            {
                DKI_Library.TypDKI.ListComputer dsComputer = new DKI_Library.TypDKI.ListComputer();
                dsComputer.Computer.IDX = System.Convert.ToInt32(row.Cells[SQL_Library.Const.torvetoAuftagFN.IDX_COMPUTER].Value);
                ti.dbComputer.GetDsList(ref dsComputer);
                ti.dkiTORVETO.Zurücksetzen_Computer(dsComputer);
            }
            return true;
        }
        /// <summary>
        /// From the tree, the computer is found by the node name; otherwise it is found by
        /// _uc.IdxComputer. Log_Get receives the share name and the computer name and fills
        /// logdatei by reference. A false result shows a notice; otherwise the file is read as
        /// UTF-8 into a form shown without blocking.
        /// </summary>
        private void Logdatei_Anzeigen()
        {
            SQL_Library.Typ.TabelleComputer dsComputer;
            //Computername ermitteln
            if (_uc.LastControl == _uc.TreeView_Auswahl) dsComputer = ti.dbComputer.getDS_Name(_uc.LastSelectNode.Name);
            else dsComputer = ti.dbComputer.getDS_IDX(_uc.IdxComputer);

            string logdatei = null;

            if (DrasaRo.Install_WriteFiles.Log_Get(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, dsComputer.Name, ref logdatei) == false)
            {
                LanriRia.DksMBox.Hinweis_OK(
                    string.Format(RESOURCE.Resource_Main.Hinweis15_Für_den_Computer_Name_ist_keine_Logdatei_vorhanden, dsComputer.Name),
                    RESOURCE.Resource_Main.String17_TORVETO_Logdatei);
            }
            else
            {
                //anzeigen
                DKI_Library.Form_ShowDatei form =
                    new DKI_Library.Form_ShowDatei(string.Format("{0}: {1}", RESOURCE.Resource_Main.String17_TORVETO_Logdatei, dsComputer.Name), 520);
                form.Text1 = ti.dkiShowDatei.Get_DateiGesamt(logdatei, System.Text.Encoding.UTF8);
                form.CheckBoxVisible = false;
                form.Show();
                form = null;
            }
        }
        #endregion
        //-------------------------------------------------------------------------------------------------------------------
        #region *** Computer - Auswhal holen ***

        public bool Get_IdxComputer(int idxCol, int idxRow)
        {
            try
            {
                // Moving CurrentCell makes the right-clicked row current. Out-of-range indices,
                // such as a header row at -1, throw; the catch then returns false and leaves
                // IdxComputer unchanged.
                _uc.DataGridView_Computer.CurrentCell = _uc.DataGridView_Computer[idxCol, idxRow];  //setzt den ausgewählten Datansatz aktuell auf den rechten Mausklick
                int idx = _uc.DataGridView_Computer.CurrentCell.RowIndex;
                _uc.IdxComputer = System.Convert.ToInt32(_uc.DataGridView_Computer.Rows[idx].Cells[SQL_Library.Const.torvetoAuftagFN.IDX_COMPUTER].Value);
                return true;
            }
            catch { return false; }
        }
        #endregion Fertig
        //-------------------------------------------------------------------------------------------------------------------
        #region *** Creat Event ***
        public void TreeView_Auswahl_NodeMouseDoubleClick(System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // The node and its type are stored before the type check. A double-click on a
            // non-Computer node updates them but returns without changing LastControl.
            _uc.LastSelectNode = e.Node;
            _uc.LastNodeTyp = ti.dkiMakeNode.getTag(_uc.LastSelectNode).knotenTyp;
            if (_uc.LastNodeTyp != "Computer") return;
            _uc.LastControl = _uc.TreeView_Auswahl;
            Computer_Bearbeiten_Main();
        }
        public void ContextMenu_Computer_DsNeu_Click()
        {
            Computer_Neu();
        }
        /// <summary>
        /// The edit, reset and log handlers rely on LastControl, LastSelectNode and IdxComputer
        /// having been set by earlier clicks.
        /// </summary>
        public void ContextMenu_Computer_DsBearbeiten_Click()
        {
            Computer_Bearbeiten_Main();
        }
        public void ContextMenu_Computer_Zurücksetzen_Click()
        {
            Computer_Zurücksetzen_Main();
        }
        public void ContextMenu_Computer_LogdateiAnzeigen_Click()
        {
            Logdatei_Anzeigen();
        }
        #endregion
    }
}
