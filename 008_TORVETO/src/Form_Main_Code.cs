using LanriRia;
using SQL_Library;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORVETO.RESOURCE;
using static DKI_Library.TypDKI;

namespace TORVETO
{
    //mein Code für das Hauptfenster
    public class Form_Main_Code
    {
        private Form_Main _form;

        public Form_Main_Code(Form_Main form)
        {
            _form = form;
        }

        /// <summary>
        /// Builds the program's helpers, shows the licence state, sizes the window and opens the
        /// database named by TORVETO.ini. False ends the program before the window is shown.
        /// </summary>
        public bool Init_Main()
        {
            ti.StatusMain_StrInit("TORVETO.ini");
            // Set reads TORVETO.ini into these and builds the licence object from varEinstellung.
            ti.varEinstellung = new VarEinstellungTORVETO();
            ti.varForm = new VarForm();
            ti.varTORVETO = new VarTORVETO();
            ti.varWinServer = new WinServer();
            ti.Set();

            // The licence object reports a licensee only for a valid licence; without one the
            // program runs in the unlicensed state and says so in the status line.
            ti.lizenzOK = ti.dksLizenz.Licecsee != null;
            ti.lizenzString = ti.lizenzOK ? DrasaRo.Funktionen.getLizenzString(ti.dksLizenz) : Resource_Main.Status04_Keine_Lizenz;
            ti.StatusMain_SetLizenz();

            Init_Form();

            ti.dkiDatei.Datei_MenuLastDatei_WriteItems();
            return Datenbank_Öffnen(ti.varStart.SQL_PathDB);
        }

        /// <summary>
        /// Size, splitter distances and position as TORVETO.ini [FormStart] keeps them.
        /// </summary>
        private void Init_Form()
        {
            ti.torvetoProgrammIni.Get_Size();
            ti.torvetoProgrammIni.Get_Location();
            _form.Size = new Size(ti.varForm.Main_Width, ti.varForm.Main_Height);
            _form.StartPosition = ti.varForm.StartPosition;
            if (ti.varForm.StartPosition == FormStartPosition.Manual)
                _form.Location = ti.varForm.Location;
            // -1 means no stored distance: the designer's layout stays.
            if (ti.varForm.SplittDistanz1 >= 0)
                ti.userControl_Work.SplitContainer_Main.SplitterDistance = ti.varForm.SplittDistanz1;
            if (ti.varForm.SplittDistanz2 >= 0)
                ti.userControl_Work.SplitContainer_Computer.SplitterDistance = ti.varForm.SplittDistanz2;
        }

        /// <summary>
        /// Opens a database and loads its groups, computers, jobs and settings into the window. A
        /// missing file is created first with the program's tables. A file that is not a program
        /// database is refused (DKI_Datei tells the user) and the data shown so far stays.
        /// </summary>
        public bool Datenbank_Öffnen(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            if (!DKS_File.fileExists(path))
            {
                ti.StatusMain_StrInit(path);
                if (!SQL_Main.CreateFile(path) || !DB_Syncron.Syncron_TestFirst_Main(path, string.Empty))
                {
                    DksMBox.Error_OK(Resource_Main.Error02_Beim_Öffnen_der_Datenbank_ist_ein_Fehler_aufgetreten_Die_Aktion_wird_abgebrochen, Resource_Main.String01_Datenbank_öffnen);
                    return false;
                }
            }

            // A refused file leaves dbMain on it: the database open so far is put back.
            string dataSourceVorher = ti.dbMain.DataSource;
            if (!ti.dkiDatei.Datei_Öffnen(path))
            {
                ti.dbMain.DataSource = dataSourceVorher;
                return false;
            }

            ti.varStart.SQL_PathDB = path;
            ti.dkiDatei.Datei_MenuLastDatei_WriteConfigIni(path);
            ti.dkiDatei.Datei_MenuLastDatei_WriteItems();

            Laden();
            return true;
        }

        /// <summary>
        /// The order follows what each step reads: the computers need the groups, the jobs need
        /// the computers, the work area needs the settings that dkiTORVETO.Init reads.
        /// </summary>
        private void Laden()
        {
            ti.StatusMain_StrInit(Path.GetFileName(ti.dbMain.DataSource));
            ti.dbGruppe.initTable_SqlDb();
            ti.dbComputer.initTableAll_SqlDb();
            ti.torveto_DB_Auftrag.initTable_SqlDb();
            bool einrichten = true;
            ti.dkiTORVETO.Init(ref einrichten);
            // The share check of Einrichten compares the WinPE images of the program folder and the
            // share by the versions read here (as the setup wizard's check reads them).
            if (!string.IsNullOrEmpty(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name))
                ti.wimIni.Init(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, out _);
            // The tree is built anew from this database: a database without groups leaves it empty.
            ti.userControl_Work.TreeView_Auswahl.Nodes.Clear();
            ti.userControl_Work_Code.Init(true);
            _form.Text = string.Format("TORVETO - {0}", ti.dbMain.DataSource);
            ti.StatusMain_SetLizenz();
        }

        //# Ereignissmethoden ------------------------------------

        public void Datei_Öffnen_Click()
        {
            string filter = string.Format("TORVETO-Datenbank (*{0})|*{0}|Alle Dateien (*.*)|*.*", Const.DateiExtension.DKSDB);
            string[] datei = DKS_File.getFile(Resource_Main.String01_Datenbank_öffnen, Path.GetDirectoryName(ti.varStart.SQL_PathDB), string.Empty, filter, 1, false);
            // An empty first entry means the dialog was cancelled.
            if (datei == null || datei.Length == 0 || datei[0] == string.Empty)
                return;
            Datenbank_Öffnen(datei[0]);
        }

        /// <summary>
        /// A file of the list that is gone is taken off the list instead of being created anew.
        /// </summary>
        public void Datei_ZuletztGeöffnet_Click(string path)
        {
            if (!DKS_File.fileExists(path))
            {
                ti.dkiDatei.Datei_MenuLastDatei_DeleteItems(path);
                return;
            }
            Datenbank_Öffnen(path);
        }

        public void Einrichter_Click()
            { ti.userControl_Work_Code.TorvetoEinrichter(); }

        public void Betriebssysteme_Click()
            { ti.userControl_Work_Code.TorvetoEinstellungen(); }

        public void Computer_Import_Click()
            { ti.userControl_Work_Code_Computer.Computer_Import(); }

        public void Einstellungen_Click()
        {
            Form_TORVETO_Einstellung form = new Form_TORVETO_Einstellung();
            form.ShowDialog();
        }

        /// <summary>
        /// Asks first about security-relevant files left on the share, then whether to quit.
        /// </summary>
        public bool Beenden()
        {
            if (!ti.Check_Bereinigen())
                return false;
            return ti.dkiDatei.Beenden();
        }
    }
}
