/*
 * A Windows Forms control that exposes its designer-made controls as read/write properties and
 * keeps the selection state of the work area in further properties. The constructor must run
 * InitializeComponent before it builds the two code objects, because both are handed this instance
 * and reach the controls through it. Every handler drops the sender, and only some pass their
 * event args on, so the code classes see no more than that. Tree single clicks, grid clicks, the
 * buttons, check boxes and labels go to _code. Tree double clicks and the four record menu items
 * go to _codeComputer. Apart from the empty ListComputerCheck, nothing in this file writes the
 * state properties.
 */
using IST_Library;
using System.Collections.Generic;
using System.Windows.Forms;
using static DKI_Library.TypDKI;

namespace TORVETO
{
    /// <summary>
    /// Arbeitsfläche des Hauptfensters: Auswahl der Computer, Betriebssystem und Computerliste.
    /// Every event is forwarded to UserControl_Work_Code or UserControl_Work_Code_Computer, which
    /// hold the behaviour and reach the controls through the properties below.
    /// </summary>
    public partial class UserControl_Work : UserControl
    {
        /// <summary>
        /// Takes the tree's single clicks and checks, all grid events, the group menu items, the
        /// buttons, the check boxes and the label double clicks.
        /// </summary>
        private UserControl_Work_Code _code;
        /// <summary>
        /// Takes the tree's double click and the menu items DsNeu, DsBearbeiten, Zurücksetzen and
        /// LogdateiAnzeigen.
        /// </summary>
        private UserControl_Work_Code_Computer _codeComputer;

        #region Properties
        /// <summary>
        /// Each property wraps one field both ways. A setter only reassigns the field: it doesn't
        /// put the new control into any Controls collection or move handlers attached to the old
        /// one.
        /// </summary>
        public IST_Button1_Small Button_Einrichten { get => button_Einrichten; set => button_Einrichten = value; }
        public IST_Button1_Small Button_Speichern { get => button_Speichern; set => button_Speichern = value; }
        public IST_Button2_Small Button_Verwerfen { get => button_Verwerfen; set => button_Verwerfen = value; }
        public IST_Button2_Small Button_Aktualisieren { get => button_Aktualisieren; set => button_Aktualisieren = value; }
        public IST_CheckBox CheckBox_UEFI { get => checkBox_UEFI; set => checkBox_UEFI = value; }
        public IST_CheckBox CheckBox_BeaufsichtigteInstallation { get => checkBox_BeaufsichtigteInstallation; set => checkBox_BeaufsichtigteInstallation = value; }
        public IST_ComboBox ComboBox_EinstellungName { get => comboBox_EinstellungName; set => comboBox_EinstellungName = value; }
        public ContextMenuStrip ContextMenu_Computer { get => contextMenu_Computer; set => contextMenu_Computer = value; }
        public ToolStripMenuItem ContextMenu_Computer_DsNeu { get => contextMenu_Computer_DsNeu; set => contextMenu_Computer_DsNeu = value; }
        public ToolStripMenuItem ContextMenu_Computer_DsBearbeiten { get => contextMenu_Computer_DsBearbeiten; set => contextMenu_Computer_DsBearbeiten = value; }
        public ToolStripMenuItem ContextMenu_Computer_Zurücksetzen { get => contextMenu_Computer_Zurücksetzen; set => contextMenu_Computer_Zurücksetzen = value; }
        public ToolStripMenuItem ContextMenu_Computer_LogdateiAnzeigen { get => contextMenu_Computer_LogdateiAnzeigen; set => contextMenu_Computer_LogdateiAnzeigen = value; }
        public ToolStripMenuItem ContextMenu_Computer_GruppeÖffnen { get => contextMenu_Computer_GruppeÖffnen; set => contextMenu_Computer_GruppeÖffnen = value; }
        public ToolStripMenuItem ContextMenu_Computer_GruppenSchließen { get => contextMenu_Computer_GruppenSchließen; set => contextMenu_Computer_GruppenSchließen = value; }
        public ToolStripSeparator ContextMenu_Computer_Separator1 { get => contextMenu_Computer_Separator1; set => contextMenu_Computer_Separator1 = value; }
        public IST_DataGridView DataGridView_Computer { get => dataGridView_Computer; set => dataGridView_Computer = value; }
        public IST_Label9_BlackWhite Label_ImageOrdner { get => label_ImageOrdner; set => label_ImageOrdner = value; }
        public IST_Label9_BlackWhite Label_Windows { get => label_Windows; set => label_Windows = value; }
        public IST_Label9_BlackWhite Label_WinReg_Besitzer { get => label_WinReg_Besitzer; set => label_WinReg_Besitzer = value; }
        public IST_Label9_BlackWhite Label_WinReg_Organisation { get => label_WinReg_Organisation; set => label_WinReg_Organisation = value; }
        public IST_Label9_BlackWhite Label_Systempartition { get => label_Systempartition; set => label_Systempartition = value; }
        public IST_Label9_BlackWhite Label_Datenpartition { get => label_Datenpartition; set => label_Datenpartition = value; }
        public IST_Label9_BlackWhite Label_Computername { get => label_Computername; set => label_Computername = value; }
        public IST_Label9_BlackWhite Label_Gruppe { get => label_Gruppe; set => label_Gruppe = value; }
        public IST_TextBox TextBox_Produktschlüssel { get => textBox_Produktschlüssel; set => textBox_Produktschlüssel = value; }
        public Timer Timer_Refresh { get => timer_Refresh; set => timer_Refresh = value; }
        /// <summary>
        /// ExtendedTreeViewControl further down reads and writes the same field, so both names
        /// always return the same tree.
        /// </summary>
        public ExtendedTreeView.ExtendedTreeViewControl TreeView_Auswahl { get => treeView_Auswahl; set => treeView_Auswahl = value; }
        public SplitContainer SplitContainer_Main { get => splitContainer_Main; set => splitContainer_Main = value; }
        public SplitContainer SplitContainer_Computer { get => splitContainer_Computer; set => splitContainer_Computer = value; }
        /// <summary>
        /// TreeView_Auswahl itself: the tree keeps the three-state check boxes of its nodes.
        /// </summary>
        public ExtendedTreeView.ExtendedTreeViewControl ExtendedTreeViewControl { get => treeView_Auswahl; set => treeView_Auswahl = value; }

        /// <summary>
        /// The root node "Alle Gruppen" of TreeView_Auswahl.
        /// </summary>
        public TreeNode NodeRoot { get; set; }
        /// <summary>
        /// The control (tree or grid) the last menu or double click came from.
        /// </summary>
        public Control LastControl { get; set; }
        /// <summary>
        /// Has no initial value, so it is null until something assigns it.
        /// </summary>
        public TreeNode LastSelectNode { get; set; }
        /// <summary>
        /// Null until assigned, like LastSelectNode.
        /// </summary>
        public string LastNodeTyp { get; set; }
        /// <summary>
        /// The operating-system setting chosen in ComboBox_EinstellungName.
        /// </summary>
        public ListTorvetoEinstellungen DsTorvetoEinstellungen { get; set; }
        /// <summary>
        /// The computers ticked in the tree.
        /// </summary>
        public List<ListComputer> ListComputerCheck { get; set; } = new List<ListComputer>();
        /// <summary>
        /// IDX of the computer in the grid row last clicked.
        /// </summary>
        public int IdxComputer { get; set; }
        /// <summary>
        /// Mouse position in the grid of the last click, where its context menu opens.
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Pairs with X; both are 0 until assigned.
        /// </summary>
        public int Y { get; set; }
        #endregion

        public UserControl_Work()
        {
            // Must come first, because the properties return the designer fields, and those are
            // only filled in here.
            InitializeComponent();

            // The code classes are created once the controls exist and are handed on through ti,
            // where the other classes of the program reach them.
            ti.userControl_Work = this;
            // ti.userControl_Work is already set when these two constructors run.
            // ti.userControl_Work_Code and ti.userControl_Work_Code_Computer are assigned only
            // after both objects exist.
            _code = new UserControl_Work_Code(this);
            _codeComputer = new UserControl_Work_Code_Computer(this);
            ti.userControl_Work_Code = _code;
            ti.userControl_Work_Code_Computer = _codeComputer;
        }

        #region Events
        /// <summary>
        /// This event also fires when code changes SelectedIndex, so filling or presetting the
        /// combo box runs the same handler as a user's choice.
        /// </summary>
        private void ComboBox_EinstellungName_SelectedIndexChanged(object sender, System.EventArgs e)
            { _code.ComboBox_EinstellungName_SelectedIndexChanged(); }

        /// <summary>
        /// The cancel args are passed on, so _code can stop the check by setting e.Cancel before
        /// the node's state changes.
        /// </summary>
        private void TreeView_Auswahl_BeforeCheck(object sender, TreeViewCancelEventArgs e)
            { _code.TreeView_Auswahl_BeforeCheck(e); }

        /// <summary>
        /// The args are not passed on, so the handler gets no information about which node changed.
        /// </summary>
        private void TreeView_Auswahl_AfterCheck(object sender, TreeViewEventArgs e)
            { _code.TreeView_Auswahl_AfterCheck(); }

        /// <summary>
        /// e carries the node, the mouse button and the location.
        /// </summary>
        private void TreeView_Auswahl_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
            { _code.TreeView_Auswahl_NodeMouseClick(e); }

        /// <summary>
        /// Unlike the single click, this goes to _codeComputer.
        /// </summary>
        private void TreeView_Auswahl_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
            { _codeComputer.TreeView_Auswahl_NodeMouseDoubleClick(e); }

        /// <summary>
        /// Also fires on grid area outside any cell, where CellMouseClick doesn't.
        /// </summary>
        private void DataGridView_Computer_MouseClick(object sender, MouseEventArgs e)
            { _code.DataGridView_Computer_MouseClick(e); }

        private void DataGridView_Computer_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            { _code.DataGridView_Computer_CellMouseClick(e); }

        /// <summary>
        /// e.RowIndex is -1 when the column header is double-clicked.
        /// </summary>
        private void DataGridView_Computer_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
            { _code.DataGridView_Computer_CellDoubleClick(e); }

        /// <summary>
        /// This menu item and the next three go to _codeComputer; the two group items below go to
        /// _code.
        /// </summary>
        private void ContextMenu_Computer_DsNeu_Click(object sender, System.EventArgs e)
            { _codeComputer.ContextMenu_Computer_DsNeu_Click(); }

        private void ContextMenu_Computer_DsBearbeiten_Click(object sender, System.EventArgs e)
            { _codeComputer.ContextMenu_Computer_DsBearbeiten_Click(); }

        private void ContextMenu_Computer_Zurücksetzen_Click(object sender, System.EventArgs e)
            { _codeComputer.ContextMenu_Computer_Zurücksetzen_Click(); }

        private void ContextMenu_Computer_LogdateiAnzeigen_Click(object sender, System.EventArgs e)
            { _codeComputer.ContextMenu_Computer_LogdateiAnzeigen_Click(); }

        private void ContextMenu_Computer_GruppeÖffnen_Click(object sender, System.EventArgs e)
            { _code.ContextMenu_Computer_GruppenÖffnen_Click(); }

        private void ContextMenu_Computer_GruppenSchließen_Click(object sender, System.EventArgs e)
            { _code.ContextMenu_Computer_GruppenSchließen_Click(); }

        private void Button_Einrichten_Click(object sender, System.EventArgs e)
            { _code.Button_Einrichten_Click(); }

        private void Button_Aktualisieren_Click(object sender, System.EventArgs e)
            { _code.Button_Aktualisieren_Click(); }

        private void Button_Speichern_Click(object sender, System.EventArgs e)
            { _code.Button_Speichern_Click(); }

        private void Button_Verwerfen_Click(object sender, System.EventArgs e)
            { _code.Button_Verwerfen_Click(); }

        /// <summary>
        /// CheckedChanged also fires when code sets Checked, so loading a setting reaches this
        /// handler as well.
        /// </summary>
        private void CheckBox_UEFI_CheckedChanged(object sender, System.EventArgs e)
            { _code.CheckBox_UEFI_CheckedChanged(); }

        private void CheckBox_BeaufsichtigteInstallation_CheckedChanged(object sender, System.EventArgs e)
            { _code.CheckBox_BeaufsichtigteInstallation_CheckedChanged(); }

        /// <summary>
        /// These two labels have no property above; they are reached only through their
        /// double-click handlers.
        /// </summary>
        private void Label_BetriebssystemInstallation_DoubleClick(object sender, System.EventArgs e)
            { _code.Label_BetriebssystemInstallation_DoubleClick(); }

        private void Label_BetriebssystemFestplatte_DoubleClick(object sender, System.EventArgs e)
            { _code.Label_BetriebssystemFestplatte_DoubleClick(); }
        #endregion
    }
}
