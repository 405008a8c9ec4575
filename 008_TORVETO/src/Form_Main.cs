/*
 * Main window whose designer-built controls are exposed through properties, while every menu click
 * and the closing request are forwarded to a Form_Main_Code built in the constructor. The
 * constructor registers this window and that code object with ti, so code working through ti finds
 * both once construction ends.
 */
using System;
using System.Windows.Forms;

namespace TORVETO
{
    /// <summary>
    /// Hauptfenster: Menü, Statuszeilen und die Arbeitsfläche UserControl_Work. Every menu event is
    /// forwarded to Form_Main_Code, which holds the behaviour.
    /// </summary>
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Set once in the constructor; every event handler below calls through it.
        /// </summary>
        private Form_Main_Code _code;

        #region Properties
        public IST_Library.IST_Label10_BlackWhite Label_StatusTop { get => label_StatusTop; set => label_StatusTop = value; }
        public IST_Library.IST_Label9_BlackWhite Label_StatusFoot { get => label_StatusFoot; set => label_StatusFoot = value; }
        public ToolStripMenuItem ToolStripMenuItem_DateiZuletztGeöffnet { get => toolStripMenuItem_DateiZuletztGeöffnet; set => toolStripMenuItem_DateiZuletztGeöffnet = value; }
        public UserControl_Work UserControl_Work { get => userControl_Work; set => userControl_Work = value; }
        #endregion

        public Form_Main()
        {
            // InitializeComponent creates UserControl_Work, which hands its code classes on to ti.
            InitializeComponent();

            ti.form_Main = this;
            _code = new Form_Main_Code(this);
            // Program starts the initialisation through ti right after this constructor.
            ti.form_Main_Code = _code;

            ti.Set_Icon(this);
        }

        #region Events
        private void ToolStripMenuItem_DateiÖffnen_Click(object sender, EventArgs e)
            { _code.Datei_Öffnen_Click(); }

        /// <summary>
        /// The clicked item's text is passed on as the database path.
        /// </summary>
        private void ToolStripMenuItem_DateiZuletztGeöffnet_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
            { _code.Datei_ZuletztGeöffnet_Click(e.ClickedItem.Text); }

        /// <summary>
        /// Close raises FormClosing, so quitting from the menu asks the same questions as closing
        /// the window.
        /// </summary>
        private void ToolStripMenuItem_DateiBeenden_Click(object sender, EventArgs e)
            { Close(); }

        private void ToolStripMenuItem_Einrichter_Click(object sender, EventArgs e)
            { _code.Einrichter_Click(); }

        private void ToolStripMenuItem_Betriebssysteme_Click(object sender, EventArgs e)
            { _code.Betriebssysteme_Click(); }

        private void ToolStripMenuItem_ComputerImport_Click(object sender, EventArgs e)
            { _code.Computer_Import_Click(); }

        private void ToolStripMenuItem_Einstellungen_Click(object sender, EventArgs e)
            { _code.Einstellungen_Click(); }

        /// <summary>
        /// The window stays open when Beenden returns false, that is when the share check or
        /// dkiDatei.Beenden declines.
        /// </summary>
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
            { e.Cancel = !_code.Beenden(); }
        #endregion
    }
}
