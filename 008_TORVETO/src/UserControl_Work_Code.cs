/*
 * Drives a work page held in a UserControl_Work: it fills a combo box with the stored
 * Einstellungen, shows the chosen one's image folder, Windows, key, owner, partition and
 * computer-name data in labels, builds a tri-state tree of groups and computers, and handles the
 * page's button, checkbox, tree, grid and context-menu events. The text of Button_Einrichten
 * doubles as the page mode: Einrichten_Enable switches between "Einrichten" and "Bereinigen", and
 * Button_Einrichten_Main dispatches on that text. Tree checks feed the checked-computer list
 * through ti.userControl_Work_Code_Computer, and Computer_Speichern passes that list to Make and
 * then reloads with Init. NodeRoot is only set by TreeView_New in this code, so Init(true) has to
 * run once before any Init() or TreeView_Update, which rely on that root node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static DKI_Library.TypDKI;

namespace TORVETO
{
    public class UserControl_Work_Code
    {
        /// <summary>
        /// The UserControl_Work passed to the constructor; every control and shared value
        /// (NodeRoot, DsTorvetoEinstellungen, ListComputerCheck, X/Y) is read and written through
        /// it.
        /// </summary>
        private UserControl_Work _uc;
        /// <summary>
        /// Set by the public TreeView_Auswahl_BeforeCheck when it cancels a check, so that
        /// TreeView_Auswahl_AfterCheck skips its list refresh; it is reset to false at the start of
        /// every BeforeCheck.
        /// </summary>
        private bool _treeViewCheck_Cancel = false;
        private bool _einrichtenEnable = false;

        /// <summary>
        /// Only hands the restore state (last control, selected node and node type) back to the
        /// control; no controls are filled here, which is left to Init.
        /// </summary>
        public UserControl_Work_Code(UserControl_Work uc, Control lastControl = null, TreeNode lastSelectNode = null, string lastNodeTyp = null)
        {
            _uc = uc;
            _uc.LastControl = lastControl;
            _uc.LastSelectNode = lastSelectNode;
            _uc.LastNodeTyp = lastNodeTyp;
        }

        //# Sub-Routinen ------------------------------------
        private void Get_Einstellung(string name)
        {
            // Loads the Einstellung with this display name into the control's data set and mirrors
            // the same object into LastEinstellung, so both places refer to the selection that was
            // just made.
            _uc.DsTorvetoEinstellungen = ti.torveto_DB_Einstellungen.GetDs_List(name);
            ti.torveto_DB_Einstellungen.LastEinstellung = _uc.DsTorvetoEinstellungen;
        }

        private void SetCursorWait()
            { _uc.Cursor = System.Windows.Forms.Cursors.WaitCursor; }
        private void SetCursorDefault()
            { _uc.Cursor = System.Windows.Forms.Cursors.Default; }

        /// <summary>
        /// With first = true the whole tree is rebuilt and expanded; otherwise only the computer
        /// nodes are swapped, which keeps the group nodes and their expand state. The computer list
        /// and grid are refreshed after the tree because the list is read from the tree's check
        /// states.
        /// </summary>
        public void Init(bool first = false)
        {
            _uc.ExtendedTreeViewControl.UseTriStateCheckBoxes = true;

            if (first) { TreeView_New(); TreeView_AlleÖffen(); } 
            else { TreeView_Update(); }
            ti.userControl_Work_Code_Computer.Init_ListComputerCheck();
            ti.userControl_Work_Code_Computer.DataGridView_Computer_Init();
            ti.userControl_Work_Code_Computer.DataGridView_Computer_Update();
            Init_Einstellungen();

            // The two checkboxes are restored from the stored values after Init_Einstellungen has
            // set the label and mode state for the selected Einstellung.
            _uc.CheckBox_UEFI.Checked = ti.varEinstellung.UEFI;
            _uc.CheckBox_BeaufsichtigteInstallation.Checked = ti.varEinstellung.BeaufsichtigteInstallation;

            _uc.Timer_Refresh.Enabled = false;
        }

        /// <summary>
        /// Enables the button first, then fills the combo box; with no Einstellungen or a fill
        /// failure, the button and the tree stay disabled and false is returned, otherwise the mode
        /// is set by Einrichten_Enable(true).
        /// </summary>
        public bool Init_Einstellungen()
        {
            _uc.Button_Einrichten.Enabled = true;
            if (!Init_Einstellungen_ComboBox()) 
            {
                _uc.Button_Einrichten.Enabled = false;
                _uc.TreeView_Auswahl.Enabled = false;
                return false;
            }
            return Einrichten_Enable(true); 
        }

        /// <summary>
        /// Init_Main runs before the modal wizard so it opens on current data, and again after it
        /// closes so the combo box and labels pick up anything the wizard changed; the page is then
        /// enabled only when CheckStatusAll is true.
        /// </summary>
        public void TorvetoEinrichter()
        {
            ti.torveto_DB_Einstellungen.Init_Main();

            Form_TORVETO_WizardMain Form = new Form_TORVETO_WizardMain();
            Form.ShowDialog();

            ti.torveto_DB_Einstellungen.Init_Main();
            Init_Einstellungen(); 
            _uc.Enabled = ti.torvetoEinrichterCheck.CheckStatusAll;
        }

        /// <summary>
        /// Same reload-before-and-after pattern as TorvetoEinrichter around the modal dialog,
        /// without changing the page's Enabled state.
        /// </summary>
        public void TorvetoEinstellungen()
        {
            ti.torveto_DB_Einstellungen.Init_Main();

            Form_TORVETO_Betriebssystem Form = new Form_TORVETO_Betriebssystem();
            Form.ShowDialog();

            ti.torveto_DB_Einstellungen.Init_Main();
            Init_Einstellungen(); 
        }


        /// <summary>
        /// Refills the combo box with every Einstellung name and selects the one whose IDX equals
        /// the global IDX_Last_System, falling back to index 0. Example: entries with IDX 3, 7, 9
        /// and IDX_Last_System 7 select index 1; IDX_Last_System 5 selects index 0. An empty list
        /// or any exception returns false.
        /// </summary>
        public bool Init_Einstellungen_ComboBox()
        {
            try
            {
                _uc.ComboBox_EinstellungName.Items.Clear();

                List<ListTorvetoEinstellungen> list = ti.torveto_DB_Einstellungen.ListEinstellungen;
                if (list.Count == 0) { return false; }

                int idxLast = ti.torveto_DB_Global.DsTorveToGlobal.IDX_Last_System;
                int itemIdx = 0;

                foreach (ListTorvetoEinstellungen item in list) 
                { 
                    int j = _uc.ComboBox_EinstellungName.Items.Add(item.Einstellungen.Name);
                    if (idxLast == item.Einstellungen.IDX) { itemIdx=j; }
                }
                _uc.ComboBox_EinstellungName.SelectedIndex = itemIdx;

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs on a combo box selection change: loads the chosen Einstellung and stores its IDX as
        /// the last system, corrects the UEFI checkbox for the architecture, then recomputes the
        /// mode.
        /// </summary>
        private void ComboBox()
        {
            ComboBox_SystemChange_SetEinstellungen();
            UEFI_Check_x64();
            Einrichten_Enable(true); 
        }

        /// <summary>
        /// First forces "Einrichten" mode (tree disabled and grey, combo box and checkboxes
        /// enabled), then switches to "Bereinigen" mode only if every check passes: the labels
        /// loaded, enable is true, the files in the image folder check out, and the selected IDX
        /// equals IDX_Last_System. Passing false therefore always leaves the page in "Einrichten"
        /// mode with freshly loaded labels.
        /// </summary>
        public bool Einrichten_Enable(bool enable = true)
        {
            _einrichtenEnable = true;
            
            //# DisplayControl
            _uc.TreeView_Auswahl.Enabled = false;   //TreeView
            _uc.TreeView_Auswahl.BackColor =System.Drawing.SystemColors.Control;    
            _uc.ComboBox_EinstellungName.Enabled = true;
            _uc.CheckBox_UEFI.Enabled = true;
            _uc.CheckBox_BeaufsichtigteInstallation.Enabled = true;
            _uc.Button_Einrichten.Text = "Einrichten";
            _uc.Button_Einrichten.Enabled = true;

            // The checks stop at the first failure and return false with the "Einrichten" layout
            // already applied.
            if(!Betriebssystem_SetLabel()) { return false; }
            if(!enable) { return false; }
            if(!ti.dkiTORVETO.CheckDateien_withoutList(_uc.DsTorvetoEinstellungen.Einstellungen.ImageOrdner)) { return false; }
            if (!(_uc.DsTorvetoEinstellungen.Einstellungen.IDX == ti.torveto_DB_Global.DsTorveToGlobal.IDX_Last_System)) { return false; }

            //# DisplayControl
            _einrichtenEnable = false;
            _uc.TreeView_Auswahl.Enabled = true;  //TreeView
            _uc.TreeView_Auswahl.BackColor = System.Drawing.SystemColors.Window;
            // This literal is compared in Button_Einrichten_Main, so the two button texts must
            // match exactly there.
            _uc.Button_Einrichten.Text = "Bereinigen";
            _uc.ComboBox_EinstellungName.Enabled = false;
            _uc.CheckBox_UEFI.Enabled = false;
            _uc.CheckBox_BeaufsichtigteInstallation.Enabled = false;
            return true;
       }

        /// <summary>
        /// An empty combo box text returns false without loading anything; otherwise the named
        /// Einstellung is loaded and its IDX is stored as the last system, which
        /// Init_Einstellungen_ComboBox and Einrichten_Enable compare against.
        /// </summary>
        public bool ComboBox_SystemChange_SetEinstellungen() 
        {
            string name = _uc.ComboBox_EinstellungName.Text;
            if (name == string.Empty) { return false; }

            Get_Einstellung(name);
            ti.torveto_DB_Global.Set_IdxLastSystem(_uc.DsTorvetoEinstellungen.Einstellungen.IDX);
            return true;
        }

        /// <summary>
        /// The status line shows the Einstellung name together with the BIOS or UEFI resource
        /// string, chosen from the UEFI checkbox.
        /// </summary>
        private void Betriebssystem_SetStatusTop()
        {
            String startUp = TORVETO.RESOURCE.Resource_Main.String35_BIOS;
            if (_uc.CheckBox_UEFI.Checked) { startUp = TORVETO.RESOURCE.Resource_Main.String36_UEFI; }

            ti.StatusTop_Set(ti.xxFormat(TORVETO.RESOURCE.Resource_Main.String11_Betriebssystem_Name, _uc.DsTorvetoEinstellungen.Einstellungen.Name, startUp));
        }

        /// <summary>
        /// All detail fields are cleared and the status shows the no-selection text before anything
        /// is loaded, so an empty selection or any exception returns false with blank fields rather
        /// than stale data from the previous Einstellung.
        /// </summary>
        public bool Betriebssystem_SetLabel()
        {
            try 
            {
                ti.StatusTop_Set(TORVETO.RESOURCE.Resource_Main.String10_Betriebssystem_keine_Auswahl);
                _uc.Label_ImageOrdner.Text = string.Empty;
                _uc.Label_Windows.Text = string.Empty;
                _uc.TextBox_Produktschlüssel.Text = string.Empty;
                _uc.Label_WinReg_Besitzer.Text = string.Empty;
                _uc.Label_WinReg_Organisation.Text = string.Empty;
                _uc.Label_Systempartition.Text = string.Empty;
                _uc.Label_Datenpartition.Text = string.Empty;
                _uc.Label_Computername.Text = string.Empty;

                string name = _uc.ComboBox_EinstellungName.Text;
                if (name == string.Empty) { return false; }

                Get_Einstellung(name);

                Betriebssystem_SetStatusTop();
                _uc.Label_ImageOrdner.Text = _uc.DsTorvetoEinstellungen.Einstellungen.ImageOrdner;
                // An IDX_WinImageInfo of -1 means no image entry is linked; then the text is built
                // from version, edition and architecture, e.g. "10/Pro (x64)". Otherwise the
                // matching image entry's Show text is used.
                if (!(_uc.DsTorvetoEinstellungen.System.IDX_WinImageInfo == -1)) 
                {
                    SQL_Library.Typ.TabelleWinImageInfo ds = _uc.DsTorvetoEinstellungen.WinImageInfo.Find(p => p.IDX == _uc.DsTorvetoEinstellungen.System.IDX_WinImageInfo);
                    _uc.Label_Windows.Text = ds.Show; 
                } 
                else 
                { 
                    _uc.Label_Windows.Text = string.Format("{0}/{1} ({2})", _uc.DsTorvetoEinstellungen.System.Windows_Version, _uc.DsTorvetoEinstellungen.System.Windows_Edition, _uc.DsTorvetoEinstellungen.System.Windows_Architektur);
                }
                _uc.TextBox_Produktschlüssel.Text = _uc.DsTorvetoEinstellungen.WinReg.Key;
                _uc.Label_WinReg_Besitzer.Text = _uc.DsTorvetoEinstellungen.WinReg.Besitzer;
                _uc.Label_WinReg_Organisation.Text = _uc.DsTorvetoEinstellungen.WinReg.Organsiation;

                Betriebssystem_SetLabel_Festplatte();
                // With PcName_Individuell the resource text replaces the computer name; otherwise
                // the PcName_Stamm value is shown.
                if(_uc.DsTorvetoEinstellungen.Einstellungen.PcName_Individuell) { _uc.Label_Computername.Text = TORVETO.RESOURCE.Resource_Main.String12_Individuell; }
                else { _uc.Label_Computername.Text = _uc.DsTorvetoEinstellungen.Einstellungen.PcName_Stamm; }
                _uc.Label_Gruppe.Text = _uc.DsTorvetoEinstellungen.Gruppe.Name;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Maps AufteilungHDD to the two partition labels; a fixed size is shown as "Name [n GB]",
        /// e.g. "System [60 GB]", and the other partition as the whole-disk, rest-of-disk or none
        /// resource text. Values outside 0 to 4 blank both labels.
        /// </summary>
        public void Betriebssystem_SetLabel_Festplatte()
        {
            switch(_uc.DsTorvetoEinstellungen.Einstellungen.AufteilungHDD)
            {
                case 0: //Nur die gesamte Festplatte nutzen
                    _uc.Label_Systempartition.Text = string.Format("{0} [{1}]", _uc.DsTorvetoEinstellungen.Einstellungen.PartitonC_Name, TORVETO.RESOURCE.Resource_Main.String28_Gesamte_Festplatte);
                    _uc.Label_Datenpartition.Text = TORVETO.RESOURCE.Resource_Main.String30_Keine;
                    break;
                case 1: //Nur C:/ auf der Festplatte
                    _uc.Label_Systempartition.Text = string.Format("{0} [{1} GB]", _uc.DsTorvetoEinstellungen.Einstellungen.PartitonC_Name, _uc.DsTorvetoEinstellungen.Einstellungen.PartitonC_Groesse);
                    _uc.Label_Datenpartition.Text = TORVETO.RESOURCE.Resource_Main.String30_Keine;
                    break;
                case 2: //Die ersten Gig auf C markieren (C:) der Rest D:
                    _uc.Label_Systempartition.Text = string.Format("{0} [{1} GB]", _uc.DsTorvetoEinstellungen.Einstellungen.PartitonC_Name, _uc.DsTorvetoEinstellungen.Einstellungen.PartitonC_Groesse);
                    _uc.Label_Datenpartition.Text = string.Format("{0} [{1}]", _uc.DsTorvetoEinstellungen.Einstellungen.PartitonD_Name, TORVETO.RESOURCE.Resource_Main.String29_Rest_der_Festplatte);
                    break;
                case 3: //Die ersten Gig auf D markieren (D:) der Rest C:
                    _uc.Label_Systempartition.Text = string.Format("{0} [{1}]", _uc.DsTorvetoEinstellungen.Einstellungen.PartitonC_Name, TORVETO.RESOURCE.Resource_Main.String29_Rest_der_Festplatte);
                    _uc.Label_Datenpartition.Text = string.Format("{0} [{1} GB]", _uc.DsTorvetoEinstellungen.Einstellungen.PartitonD_Name, _uc.DsTorvetoEinstellungen.Einstellungen.PartitonD_Groesse);
                    break;
                case 4: //Zwei Partionen
                    _uc.Label_Systempartition.Text = string.Format("{0} [{1} GB]", _uc.DsTorvetoEinstellungen.Einstellungen.PartitonC_Name, _uc.DsTorvetoEinstellungen.Einstellungen.PartitonC_Groesse);
                    _uc.Label_Datenpartition.Text = string.Format("{0} [{1} GB]", _uc.DsTorvetoEinstellungen.Einstellungen.PartitonD_Name, _uc.DsTorvetoEinstellungen.Einstellungen.PartitonD_Groesse);
                    break; 
                default:
                    _uc.Label_Systempartition.Text = string.Empty;
                    _uc.Label_Datenpartition.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Hands the current Einstellung and checked computers to Aktualisieren, reloads the
        /// computer and group tables, then calls Init(true) so the tree is rebuilt from the
        /// reloaded tables instead of only swapping computer nodes.
        /// </summary>
        public void Aktualisieren()
        {
            ti.dkiTORVETO.DsTorvetoEinstellungen = _uc.DsTorvetoEinstellungen;
            ti.dkiTORVETO.Aktualisieren(_uc.ListComputerCheck);
            ti.dbComputer.initTableAll_SqlDb();
            ti.dbGruppe.initTable_SqlDb();
            Init(true);
        }

        public void TreeView_AlleÖffen()
        {
            _uc.TreeView_Auswahl.ExpandAll();
        }

        /// <summary>
        /// Recurses through every node and collapses only the nodes that have no direct child
        /// tagged "Gruppe"; nodes that hold subgroups stay open. Collapse(true) leaves the state of
        /// the node's own children as it is.
        /// </summary>
        private void TreeView_AlleSchließen(TreeNode nodeParents)
        {
            bool collpase = true; 
            foreach (TreeNode item in nodeParents.Nodes)
            {
                if (ti.dkiMakeNode.getTag(item).knotenTyp == "Gruppe") { collpase = false; }
                TreeView_AlleSchließen(item);
            }
            if (collpase) { nodeParents.Collapse(true); }
        }

        /// <summary>
        /// Does nothing when there are no groups at all. Otherwise it clears the tree and builds
        /// root, groups and computers between BeginUpdate and EndUpdate so the tree redraws once.
        /// </summary>
        public void TreeView_New()
        {
            List<ListGruppe> list = ti.dbGruppe.ListGesamt;
            if (list.Count <= 0) { return; }

            _uc.TreeView_Auswahl.ImageList = ti.ImageList_Main;

            _uc.TreeView_Auswahl.BeginUpdate();
            _uc.TreeView_Auswahl.Nodes.Clear();
            TreeView_Add_Root();
            TreeView_Add_Gruppen(_uc.NodeRoot, -1);
            TreeView_Add_Computer(_uc.NodeRoot);
            _uc.TreeView_Auswahl.EndUpdate();
        }

        /// <summary>
        /// Removes and re-adds only the computer nodes under NodeRoot, so check states are re-read
        /// from the order data while group nodes stay in place.
        /// </summary>
        public void TreeView_Update()
        {
            List<ListGruppe> list = ti.dbGruppe.ListGesamt;
            if (list.Count <= 0) { return; }

            _uc.TreeView_Auswahl.ImageList = ti.ImageList_Main;
            
            _uc.TreeView_Auswahl.BeginUpdate();
            TreeView_Clear_Computer(_uc.NodeRoot);
            TreeView_Add_Computer(_uc.NodeRoot);
            _uc.TreeView_Auswahl.EndUpdate();
        }

        private void TreeView_Add_Root()
        {
            // The root node is tagged "Alle Gruppen"; the context menu and the collapse routine
            // tell node kinds apart by this tag text.
            _uc.NodeRoot = _uc.TreeView_Auswahl.Nodes.Add("Alle Gruppen", "Alle Gruppen", "ComputerGruppe", "ComputerGruppe");
            ti.dkiMakeNode.setTag(_uc.NodeRoot, "Alle Gruppen", -1, -1, -1);
            _uc.ExtendedTreeViewControl.SetNodeCheckState(_uc.NodeRoot, CheckState.Unchecked);
         }

        /// <summary>
        /// Builds the group hierarchy depth first: each group becomes a child of its parent's node
        /// and its own subgroups are fetched by its IDX, starting from -1 for the top level.
        /// </summary>
        private void TreeView_Add_Gruppen(TreeNode node, int idxParents)
        {
            List<ListGruppe> list = ti.dbGruppe.GetList_idxParents(idxParents);
            foreach (ListGruppe item in list)
            {
                TreeNode child = node.Nodes.Add(item.Gruppe.Name, item.Gruppe.NameShow, "ComputerGruppe", "ComputerGruppe");
                ti.dkiMakeNode.setTag(child, "Gruppe", item.Gruppe.IDX, -1, -1);
                _uc.ExtendedTreeViewControl.SetNodeCheckState(child, CheckState.Unchecked);
                TreeView_Add_Gruppen(child, item.Gruppe.IDX);
            }
        }

        /// <summary>
        /// For every node tagged "Gruppe", adds that group's computers as child nodes, then
        /// recurses into each child so nested groups get their computers too. Each computer's check
        /// state is taken from its order entry.
        /// </summary>
        private void TreeView_Add_Computer(TreeNode nodeParents)
        {
            foreach (TreeNode item in nodeParents.Nodes)
            {
                knotenTag tag = ti.dkiMakeNode.getTag(item);
                if (tag.knotenTyp == "Gruppe")
                {
                    List<ListComputer> list = ti.dbComputer.getList_idxGruppe(tag.idxGruppe);
                    foreach (ListComputer computer in list)
                    {
                        TreeNode node = TreeView_Compute_GetNode(computer);
                        
                        item.Nodes.Add(node);
                        ti.dkiMakeNode.setTag(node, "Computer", computer.Gruppe.IDX, computer.Computer.IDX, -1);

                        CheckState check = TreeView_Auswahl_Init_GetCheck(computer.Computer.IDX);
                        _uc.ExtendedTreeViewControl.SetNodeCheckState(node, check);
                    }
                }
                TreeView_Add_Computer(item);
            }
        }
        
        /// <summary>
        /// Iterates over a copied list because Remove changes the Nodes collection being walked;
        /// only group nodes are descended into, since computer nodes are removed with their
        /// subtree.
        /// </summary>
        private void TreeView_Clear_Computer(TreeNode nodeParents)
        {
            foreach (TreeNode item in nodeParents.Nodes.Cast<TreeNode>().ToList())
            {
                if (ti.dkiMakeNode.getTag(item).knotenTyp == "Computer")
                { 
                    item.Remove(); 
                    continue; 
                }      
                if (item == null) { return; }
                TreeView_Clear_Computer(item);
            }
        }

        /// <summary>
        /// Uses the node stored with the computer's order if an order exists, otherwise the node
        /// stored with the computer. A clone is added so the stored node itself is never placed in
        /// this tree and can be cloned again on the next rebuild.
        /// </summary>
        private TreeNode TreeView_Compute_GetNode(ListComputer dsComputer)
        {
            ListTorvetoAuftrag dsAuftrag;
            dsAuftrag = new ListTorvetoAuftrag();
            dsAuftrag.Auftrag.IDX_Computer = dsComputer.Computer.IDX;

            TreeNode node = new TreeNode();
            if (!ti.torveto_DB_Auftrag.GetDs_IdxComputer(ref dsAuftrag)) 
            { 
                node = (TreeNode)dsComputer.Node.Clone();
            }
            else
            {
                node = (TreeNode)dsAuftrag.Node.Clone();
            }
            
            return node;
        }

        /// <summary>
        /// A computer starts checked only when an order exists for it and its Planung_Soll flag is
        /// set; no order or a cleared flag gives Unchecked.
        /// </summary>
        private CheckState TreeView_Auswahl_Init_GetCheck(int idxComputer)
        {
            ListTorvetoAuftrag dsAuftrag;
            dsAuftrag = new ListTorvetoAuftrag();
            dsAuftrag.Auftrag.IDX_Computer = idxComputer;
            if (!ti.torveto_DB_Auftrag.GetDs_IdxComputer(ref dsAuftrag)) { return CheckState.Unchecked; }
            else if (dsAuftrag.Auftrag.Planung_Soll) { return CheckState.Checked; }
            else { return CheckState.Unchecked; }
        }

        /// <summary>
        /// Passes the current Einstellung on before dispatching, since both actions work with it;
        /// the button text decides which action runs.
        /// </summary>
        private void Button_Einrichten_Main()
        {
            ti.dkiTORVETO.DsTorvetoEinstellungen = _uc.DsTorvetoEinstellungen;
            if(_uc.Button_Einrichten.Text == "Einrichten") { Einrichten_Main(); }
            else { Bereinigen_Main(); }
        }

        /// <summary>
        /// Runs setup, then verifies the files; either failure returns before the message. The
        /// message variant follows the BeaufsichtigteInstallation checkbox, and the mode is
        /// recomputed afterwards, so the page only moves to "Bereinigen" if Einrichten_Enable's
        /// checks now pass.
        /// </summary>
        private bool Einrichten_Main()
        {
            if (!ti.dkiTORVETO.Make_Einrichten()) { return false; }
            if (!Einrichten_CheckDateien()) { return false; }
            
            string message = ti.xxRepaceNL(TORVETO.RESOURCE.Resource_Main.Hinweis16_Die_für_die_Installation_benötigten_Dateien_wuden_auf_die_Freigabe_kopiert_mit_Unbeaufsichtig);
            string messageOhne = ti.xxRepaceNL(TORVETO.RESOURCE.Resource_Main.Hinweis16_Die_für_die_Installation_benötigten_Dateien_wuden_auf_die_Freigabe_kopiert_ohne_Unbeaufsichtig);
            if (!_uc.CheckBox_BeaufsichtigteInstallation.Checked) { message = messageOhne; }
            LanriRia.DksMBox.Hinweis_OK(message, TORVETO.RESOURCE.Resource_Main.Action14_Betriebssystem_installieren);

            Einrichten_Enable(true); 
            return true;
        }

        /// <summary>
        /// CheckDateien_withList fills listDatei with the files that failed the check; the message
        /// gives their count followed by one path per line, and the page is held in "Einrichten"
        /// mode.
        /// </summary>
        private bool Einrichten_CheckDateien()
        {
            List<DrasaRo.Dateien.Datei> listDatei = new List<DrasaRo.Dateien.Datei>();
            if (!ti.dkiTORVETO.CheckDateien_withList(ref listDatei, _uc.DsTorvetoEinstellungen.Einstellungen.ImageOrdner))
            { 
                string text = ti.xxFormat(TORVETO.RESOURCE.Resource_Main.Hinweis17_Falsche_Version_bei_x_Dateien, listDatei.Count.ToString());
                foreach (var item in listDatei) { text += string.Format("\n{0}", item.Pfad); }
                LanriRia.DksMBox.Hinweis_OK(text, TORVETO.RESOURCE.Resource_Main.Action21_Überprüfe_TORVETO_Dateien);
                Einrichten_Enable(false);
                return false; 
            } 
            return true;
        }

        /// <summary>
        /// Asks for confirmation first; Cancel, or a failed Make_Bereinigen, leaves everything
        /// unchanged. The count in the message is two less than the number of returned entries,
        /// while every entry is still listed, e.g. 7 entries show "5" and 7 lines. Afterwards the
        /// page returns to "Einrichten" mode.
        /// </summary>
        private void Bereinigen_Main()
        {
            string title = "Bereinigen";
            string text = ti.xxFormat(TORVETO.RESOURCE.Resource_Main.Hinweis18_Es_werden_alle_sicherheitsrelevanten_Dateien_von_der_TORVETO_Freigabe_gelöscht);
            DialogResult resoult = LanriRia.DksMBox.Hinweis_OkCancel(text, title);
            if (resoult == DialogResult.Cancel) { return; }

            List<string> deletedDateien = new List<string>();
            if (!ti.dkiTORVETO.Make_Bereinigen(ref deletedDateien)) { return; }

            int anzahl = deletedDateien.Count - 2;
            text = ti.xxFormat(TORVETO.RESOURCE.Resource_Main.Hinweis19_Es_wurden_x_Dateien_von_der_Freigabe_entfernt, anzahl.ToString());
            foreach (var item in deletedDateien) { text += string.Format("\n{0}", item); }
            LanriRia.DksMBox.Hinweis_OK(text, title);
            Einrichten_Enable(false); 
        }

        /// <summary>
        /// The whole save is refused if any checked computer has a MAC_Default that is empty after
        /// trimming; the wait cursor is reset before the message box so it doesn't show during the
        /// dialog.
        /// </summary>
        private void Computer_Speichern()
        {
            SetCursorWait();

            foreach (var item in _uc.ListComputerCheck)
            {
                if (item.Computer.MAC_Default.Trim() == string.Empty) 
                { 
                    SetCursorDefault();
                    LanriRia.DksMBox.Hinweis_OK(ti.xxFormat(TORVETO.RESOURCE.Resource_Main.Hinweis20_Die_MAC_Adresse_für_den_Computer_Name_ist_leer_Der_Vorgang_wird_abgebrochen, item.Computer.Name), TORVETO.RESOURCE.Resource_Main.Action22_Computer_speichern);
                    return; 
                }
            }   

            ti.dkiTORVETO.DsTorvetoEinstellungen = _uc.DsTorvetoEinstellungen;
            // Only after a successful Make are the computers updated, the tree and grid reloaded
            // and the save/discard buttons disabled; on failure the buttons stay enabled so the
            // user can retry or discard.
            if (ti.dkiTORVETO.Make(_uc.ListComputerCheck))
            {
                ti.dkiTORVETO.Aktualisieren(_uc.ListComputerCheck);
                Init();
                Button_Enable(false);
            }
            SetCursorDefault();
        }

        private void Button_Enable(bool enable)
        {
            _uc.Button_Speichern.Enabled = enable;
            _uc.Button_Verwerfen.Enabled = enable;
        }

        /// <summary>
        /// Groups and the root may always change their check. A computer whose order has
        /// Planung_Soll set may not, so such a computer, which starts checked, cannot be unchecked
        /// in the tree.
        /// </summary>
        private bool TreeView_Auswahl_BeforeCheck(TreeNode node)
        {
            if (ti.dkiMakeNode.getTag(node).knotenTyp != "Computer") { return true; }
            int idxComputer = ti.dkiMakeNode.getTag(node).idxComputer;
            
            ListTorvetoAuftrag dsAuftrag;
            dsAuftrag = new ListTorvetoAuftrag();
            dsAuftrag.Auftrag.IDX_Computer = idxComputer;
            if (!ti.torveto_DB_Auftrag.GetDs_IdxComputer(ref dsAuftrag)) { return true; }
            else if (dsAuftrag.Auftrag.Planung_Soll) 
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only for an "x64" architecture. Otherwise the checkbox is unchecked; if
        /// UEFI was on, the user is told, and the setting is turned off and written to the ini file
        /// before the checkbox changes, so a CheckedChanged raised by that change takes the quiet
        /// second branch instead of showing the message again.
        /// </summary>
        private bool UEFI_Check_x64()
        {
            if (_uc.DsTorvetoEinstellungen.System.Windows_Architektur == "x64") { return true; }
            else if (!ti.varEinstellung.UEFI) { _uc.CheckBox_UEFI.Checked = false; return false; }
            else
            {
                LanriRia.DksMBox.Hinweis_OK(TORVETO.RESOURCE.Resource_Main.Hinweis21_Das_Betriebssystem_ist_nicht_64bit_kompatibel_UEFI_wird_ausgeschaltet, TORVETO.RESOURCE.Resource_Main.Action23_Test_64_bit);
                ti.varEinstellung.UEFI = false;
                ti.varStart.Dki_IniFile.IniWriteValue("PXE", "UEFI", ti.varEinstellung.UEFI.ToString());
                _uc.CheckBox_UEFI.Checked = false;
                return false;
            }
        }

        //# Ereignissmethoden ------------------------------------

        //ComboBox Einstellung
        public void ComboBox_EinstellungName_SelectedIndexChanged()
            { ComboBox(); }

        //TreeView (Auswahl der Zielcomputer) 
        public void TreeView_Auswahl_BeforeCheck(TreeViewCancelEventArgs e)
        {
            // The flag is cleared on every attempt so a cancel from an earlier check doesn't
            // suppress the next AfterCheck.
            _treeViewCheck_Cancel = false;
            if (TreeView_Auswahl_BeforeCheck(e.Node)) { return; }
            e.Cancel = true;
            _treeViewCheck_Cancel = true;
        }

        /// <summary>
        /// After an accepted check change, rebuilds the checked-computer list from the tree,
        /// refreshes the grid and enables the save/discard buttons so the change can be saved or
        /// discarded.
        /// </summary>
        public void TreeView_Auswahl_AfterCheck()
        {
            if (_treeViewCheck_Cancel) { return; }
            ti.userControl_Work_Code_Computer.Init_ListComputerCheck();
            ti.userControl_Work_Code_Computer.DataGridView_Computer_Update();
            Button_Enable(true);
        }

        /// <summary>
        /// Right-click only: selects the clicked node, hides the four items that differ between
        /// kinds, then shows the items for the node's tag: the root gets open/close and the
        /// separator, a group gets the new-entry item, and any other node gets the log-file item.
        /// LastControl records the tree as the menu's source.
        /// </summary>
        public void TreeView_Auswahl_NodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right) { return; }

            _uc.LastSelectNode = e.Node;
            _uc.TreeView_Auswahl.SelectedNode = _uc.LastSelectNode;

            _uc.ContextMenu_Computer_DsNeu.Visible = false;
            _uc.ContextMenu_Computer_DsBearbeiten.Visible = false;
            _uc.ContextMenu_Computer_Zurücksetzen.Visible = false;
            _uc.ContextMenu_Computer_LogdateiAnzeigen.Visible = false;

            _uc.LastNodeTyp = ti.dkiMakeNode.getTag(_uc.LastSelectNode).knotenTyp;
            if (_uc.LastNodeTyp == "Alle Gruppen") 
            {
                _uc.ContextMenu_Computer_GruppeÖffnen.Visible = true;
                _uc.ContextMenu_Computer_GruppenSchließen.Visible = true;
                _uc.ContextMenu_Computer_Separator1.Visible = true;
                _uc.ContextMenu_Computer_Zurücksetzen.Visible = true;
                _uc.ContextMenu_Computer_DsBearbeiten.Visible = true;
            }
            else if (_uc.LastNodeTyp == "Gruppe") 
            {
                _uc.ContextMenu_Computer_GruppeÖffnen.Visible = false;
                _uc.ContextMenu_Computer_GruppenSchließen.Visible = false;
                _uc.ContextMenu_Computer_Separator1.Visible = false;
                _uc.ContextMenu_Computer_Zurücksetzen.Visible = true;
                _uc.ContextMenu_Computer_DsNeu.Visible = true;
                _uc.ContextMenu_Computer_DsBearbeiten.Visible = true;
            }
            else
            {
                _uc.ContextMenu_Computer_GruppeÖffnen.Visible = false;
                _uc.ContextMenu_Computer_GruppenSchließen.Visible = false;
                _uc.ContextMenu_Computer_Separator1.Visible = false;
                _uc.ContextMenu_Computer_Zurücksetzen.Visible = true;
                _uc.ContextMenu_Computer_DsBearbeiten.Visible = true;
                _uc.ContextMenu_Computer_LogdateiAnzeigen.Visible = true;
            }

            System.Drawing.Point pos = new System.Drawing.Point(e.X, e.Y);
            _uc.ContextMenu_Computer.Show(_uc.TreeView_Auswahl, pos);
            _uc.LastControl = _uc.TreeView_Auswahl;
        }

        //DataGridView 
        public void DataGridView_Computer_MouseClick(MouseEventArgs e)
        { 
            _uc.X = e.X; 
            _uc.Y = e.Y; 
        }
        /// <summary>
        /// Ignores the header row (RowIndex below 0). With more than one selected row, the edit and
        /// log-file items are hidden, since both act on a single computer.
        /// </summary>
        public void DataGridView_Computer_CellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) { return; }
            if (e.RowIndex < 0) { return; }

            _uc.ContextMenu_Computer_GruppeÖffnen.Visible = false;
            _uc.ContextMenu_Computer_GruppenSchließen.Visible = false;
            _uc.ContextMenu_Computer_Separator1.Visible = false;
            _uc.ContextMenu_Computer_DsNeu.Visible = false;
            _uc.ContextMenu_Computer_Zurücksetzen.Visible = true;
            _uc.ContextMenu_Computer_DsBearbeiten.Visible = true;
            _uc.ContextMenu_Computer_LogdateiAnzeigen.Visible = true;
            if (_uc.DataGridView_Computer.SelectedRows.Count > 1)
            {
                _uc.ContextMenu_Computer_DsBearbeiten.Visible = false;
                _uc.ContextMenu_Computer_LogdateiAnzeigen.Visible = false;
            }

            ti.userControl_Work_Code_Computer.Get_IdxComputer(e.ColumnIndex, e.RowIndex);
            System.Drawing.Point pos = new System.Drawing.Point(_uc.X, _uc.Y);
             _uc.ContextMenu_Computer.Show(_uc.DataGridView_Computer, pos);
            _uc.LastControl = _uc.DataGridView_Computer;
        }

        /// <summary>
        /// Opens the computer for editing only when Get_IdxComputer resolves a computer for the
        /// clicked cell.
        /// </summary>
        public void DataGridView_Computer_CellDoubleClick(DataGridViewCellEventArgs e)
        {
            if (!ti.userControl_Work_Code_Computer.Get_IdxComputer(e.ColumnIndex, e.RowIndex)) { return; }
            _uc.LastControl = _uc.DataGridView_Computer;
            ti.userControl_Work_Code_Computer.Computer_Bearbeiten_Main();
        }

        //ContextMenu 
        public void ContextMenu_Computer_GruppenÖffnen_Click()
            { TreeView_AlleÖffen(); }

        /// <summary>
        /// Starts the collapse walk at NodeRoot, so it needs a tree built by TreeView_New.
        /// </summary>
        public void ContextMenu_Computer_GruppenSchließen_Click()
        {
            TreeView_AlleSchließen(_uc.NodeRoot);
        }
   
        //Button 
        public void Button_Einrichten_Click()
            { Button_Einrichten_Main(); }

        public void Button_Aktualisieren_Click()
            { Aktualisieren(); }
        
        public void Button_Speichern_Click()
            { Computer_Speichern(); }

        /// <summary>
        /// Discarding reloads without rebuilding the groups; the computer nodes are re-added with
        /// check states taken from the stored orders, which drops unsaved tree checks.
        /// </summary>
        public void Button_Verwerfen_Click()
            { Init(); }

        /// <summary>
        /// Stores and writes the new UEFI value only when the architecture is x64; for other
        /// architectures UEFI_Check_x64 has already forced it off. The status line is refreshed to
        /// show BIOS or UEFI.
        /// </summary>
        public void CheckBox_UEFI_CheckedChanged()
        {
            if (!UEFI_Check_x64()) { return; }
            ti.varEinstellung.UEFI = _uc.CheckBox_UEFI.Checked;
            ti.varStart.Dki_IniFile.IniWriteValue("PXE", "UEFI", ti.varEinstellung.UEFI.ToString());
            Betriebssystem_SetStatusTop();
        }

        /// <summary>
        /// Each change is written straight to the "PXE" section of the ini file, without any check.
        /// </summary>
        public void CheckBox_BeaufsichtigteInstallation_CheckedChanged()
        {
            ti.varEinstellung.BeaufsichtigteInstallation = _uc.CheckBox_BeaufsichtigteInstallation.Checked;
            ti.varStart.Dki_IniFile.IniWriteValue("PXE", "BeaufsichtigteInstallation", ti.varEinstellung.BeaufsichtigteInstallation.ToString());
        }

        //Label
        public void Label_BetriebssystemInstallation_DoubleClick()
        { }
        public void Label_BetriebssystemFestplatte_DoubleClick()
        { }
    }
}
