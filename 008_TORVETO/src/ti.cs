/*
 * Holds the program's shared state as static fields, so forms, settings, database helpers and INI
 * readers are reachable from anywhere through this class. Set builds most of the helper objects
 * and expects varEinstellung to be assigned beforehand, since it reads the license file path from
 * it. The status methods write to labels of form_Main and call Update so the text is painted at
 * once, which needs form_Main assigned first. The text helpers format resource strings and turn
 * the two-character sequence backslash-n into real line breaks, letting resource texts carry line
 * breaks.
 */
namespace TORVETO
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using MiriLia;
    using TORVETO.RESOURCE;
    using DrasaRo;
    using DKI_Library;
    using static DKI_Library.TypDKI;
    using LanriRia;
    using IST_Library;
    using SQL_Library;

    public class ti
    {
        /// <summary>
        /// Selects the icon set in Set_Icon and is passed to Tabelle_Global_Password when Set runs,
        /// so that object receives the value current at that moment.
        /// </summary>
        public static bool formIST = true; // true da der IST Schriftzug am Start angezeigt wird

        public static ImageList ImageList_Main;

        /// <summary>
        /// Target of all StatusMain and StatusTop methods; these throw if it has not been assigned.
        /// </summary>
        public static Form_Main form_Main;

        public static Form_Main_Code form_Main_Code;

        /// <summary>
        /// Read by Check_Bereinigen, which treats a missing control as nothing to clean up.
        /// </summary>
        public static UserControl_Work userControl_Work;

        public static UserControl_Work_Code userControl_Work_Code;

        public static UserControl_Work_Code_Computer userControl_Work_Code_Computer;

        public static bool lizenzOK;

        /// <summary>
        /// Text that StatusMain_SetLizenz shows in the footer label.
        /// </summary>
        public static string lizenzString;

        public static bool debug;

        public static VarVersion varVersion;

        public static VarExpert varExpert;

        public static VarStart varStart;

        /// <summary>
        /// Must be assigned before Set and Debug_Hinweis are called, because both read from it.
        /// </summary>
        public static VarEinstellungTORVETO varEinstellung;

        public static VarForm varForm;

        public static VarTORVETO varTORVETO;

        public static WinServer varWinServer;

        public static IST_Image istImageList;

        public static DB_Main dbMain;

        public static DB_Computer dbComputer;

        public static TORVETO_DB_Auftrag torveto_DB_Auftrag;

        public static TORVETO_DB_Einstellungen torveto_DB_Einstellungen;

        public static TORVETO_DB_Global torveto_DB_Global;
        public static QuaterexDBComputer dkiDbComputer;
        public static DKI_TORVETO dkiTORVETO;

        public static DB_Global dbGlobal;

        public static DB_Gruppe dbGruppe;

        public static DKI_DataGridView dkiDataGridView;

        public static QUATEREX_MakeNode dkiMakeNode;

        public static QUATEREX_ShowDatei dkiShowDatei;

        public static DKI_Datei dkiDatei;

        public static DKSLizenz dksLizenz;

        public static DRANODOR_CSV dksCSV;

        public static TORVETO_EinrichterCheck torvetoEinrichterCheck;

        public static TORVETO_EinrichterWinServer torvetoEinrichterWinServer;

        public static TORVETO_ProgrammIni torvetoProgrammIni;

        public static VersionenIni versionenIni;

        public static UpdateIni updateIni;

        public static WimIni wimIni;

        public static Tabelle_Global_Password tabelleGlobalPassword;

        public static void Set()
        {
            istImageList = new IST_Image();
            // The image list is taken from istImageList, so that object has to be created first.
            ImageList_Main = istImageList.List;
            torvetoProgrammIni = new TORVETO_ProgrammIni();
            dbMain = new DB_Main();
            dbComputer = new DB_Computer();
            dkiDbComputer = new QuaterexDBComputer();
            torveto_DB_Auftrag = new TORVETO_DB_Auftrag();
            torveto_DB_Einstellungen = new TORVETO_DB_Einstellungen();
            torveto_DB_Global = new TORVETO_DB_Global();
            dbGlobal = new DB_Global();
            dbGruppe = new DB_Gruppe();
            dkiDataGridView = new DKI_DataGridView();
            dkiMakeNode = new QUATEREX_MakeNode();
            dkiShowDatei = new QUATEREX_ShowDatei();
            dkiTORVETO = new DKI_TORVETO();
            dkiDatei = new DKI_Datei();
            // The license object is built from the configured license file path under the fixed
            // name "TORVETO".
            dksLizenz = new DKSLizenz(varEinstellung.LicenseDatei, "TORVETO", false);
            dksCSV = new DRANODOR_CSV();
            tabelleGlobalPassword = new Tabelle_Global_Password(formIST);
            torvetoEinrichterCheck = new TORVETO_EinrichterCheck();
            torvetoEinrichterWinServer = new TORVETO_EinrichterWinServer();

            // The versions INI is located in the same application directory that
            // Get_Path_HDGmaster uses, under a file name taken from resources.
            var _versionenIni = Path.Combine(LanriRia.DKS_File.application_getVerzeichnisDKI(), DrasaRo.Ressource.Dateinamen.INI_TORVETO_Versions);
            versionenIni = new VersionenIni(_versionenIni, null);
            updateIni = new UpdateIni();
            wimIni = new WimIni();
        }




        public static bool Process_CheckRunning(string name)
        {
            // The name is compared without the file extension; the result is true when at least
            // one process with that name is running.
            int CountProcess = Process.GetProcessesByName(name).Length;
            if (CountProcess > 0)
                return true;
            return false;
        }



        /// <summary>
        /// Called without an argument, it clears the top label.
        /// </summary>
        public static void StatusTop_Set(string text = null)
        {
            form_Main.Label_StatusTop.Text = text;
        }

        public static void StatusMain_Set(string status)
        {
            form_Main.Label_StatusFoot.Text = status;
            form_Main.Label_StatusFoot.ForeColor = IST_Library.IST.Colors.Default.bluesteel;
            // Update repaints the form immediately, so the message shows even while the UI thread
            // stays busy with long work.
            form_Main.Update();
        }

        public static void StatusMain_Set(string status, Color color)
        {
            form_Main.Label_StatusFoot.Text = status;
            form_Main.Label_StatusFoot.ForeColor = color;
            form_Main.Update();
        }

        public static void StatusMain_StrInit(string status)
        {
            form_Main.Label_StatusFoot.Text = xxFormat(TORVETO.RESOURCE.Resource_Main.Status01_Initalisiere, status);
            form_Main.Update();
        }

        /// <summary>
        /// The postfix increment passes the current value and only changes the local copy; with
        /// count 3, countGesamt 10 and a computer name, the placeholders {0}, {1} and {2} receive
        /// "3", "10" and the name.
        /// </summary>
        public static void StatusMain_StrVerarbeiteComputer(int count, int countGesamt, string computerName)
        {
            form_Main.Label_StatusFoot.Text = xxFormat(
                TORVETO.RESOURCE.Resource_Main.Status02_Verarbeite_Computer,
                (count++).ToString(),
                (countGesamt).ToString(),
                computerName
                );
            form_Main.Update();
        }

        public static void StatusMain_SetLizenz()
        {
            form_Main.Label_StatusFoot.Text = lizenzString;
            form_Main.Update();
        }

        /// <summary>
        /// Does the same replacement as xxRepaceNL.
        /// </summary>
        public static string ResourceRepace(string str)
        {
            str = str.Replace("\\n", System.Environment.NewLine);
            return str;
        }


        public static bool Check_Bereinigen()
        {
            // Returns true, meaning go ahead, when the button still reads "Einrichten" or when
            // reading it throws, for example because userControl_Work is null.
            try 
            { 
                if (userControl_Work.Button_Einrichten.Text == "Einrichten")
                    return true; 
            }
            catch {
                return true;
            }

            // Otherwise the user must confirm; No is the default button, and only choosing No
            // returns false.
            if (
            MessageBox.Show(
                TORVETO.RESOURCE.Resource_Main.Hinweis44_Auf_der_Freigabe_befinden_sich_noch_sicherheitsrelevante_Dateien,
                TORVETO.RESOURCE.Resource_Main.Action21_Überprüfe_TORVETO_Dateien,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
                return false;

            return true;
        }


        /// <summary>
        /// liest aus der TORVETO.ini das Verzeichnis ein, in dem sich die HDGmaster.exe befindet.
        /// Ist dort kein Verzeichnis eingetragen, nehme ich das Programmverzeichnis
        /// </summary>
        public static string Get_Path_HDGmaster()
        {
            string _torveto_ini = Path.Combine(
                LanriRia.DKS_File.application_getVerzeichnisDKI(),
                "TORVETO.ini");

            DKSIniFile torvetoIni = new DKSIniFile(_torveto_ini);
            string _Standard = LanriRia.DKS_File.application_getVerzeichnisDKI();

            string s = torvetoIni.IniReadValue("DATEIEN", "HDGmasterDirectory", _Standard);

            return s;
        }

        /// <summary>
        /// Platzhalter im Text werden durch die Argumente ersetzt
        /// </summary>
        public static string xxFormat(string str, string arg1 = null, string arg2 = null, string arg3 = null, string arg4 = null, string arg5 = null, string arg6 = null)
        {
            // Arguments left null format as empty text and unused arguments are ignored, while a
            // placeholder above {5} throws a FormatException; because formatting runs first, a
            // backslash-n inside an argument is converted to a line break too. Example: "{0} von
            // {1}" with "3" and "10" gives "3 von 10".
            str = string.Format(str, arg1, arg2, arg3, arg4, arg5, arg6); // Platzhalter im Text werden durch die Argumente ersetzt
            str = str.Replace("\\n", System.Environment.NewLine); // Platzhalter für NewLine werden in Code ersetzt
            return str;
        }

        /// <summary>
        /// Platzhalter für NewLine werden in Code ersetzt
        /// </summary>
        public static string xxRepaceNL(string str)
        {
            str = str.Replace("\\n", System.Environment.NewLine); // Platzhalter für NewLine werden in Code ersetzt
            return str;
        }

        /// <summary>
        /// Setzt das Icon des Formulars
        /// </summary>
        public static void Set_Icon(Form form)
        {
            if (formIST) 
                form.Icon = RESOURCE.Resource_IST.Icon_Main;
            else
                form.Icon = RESOURCE.Resource_DKS.Icon_Main;
        }


        /// <summary>
        /// Hinweis anzeigen, wenn Debug gesetzt ist
        /// </summary>
        public static void Debug_Hinweis(string text)
        {
            // The check uses the Debug flag of varEinstellung, not the static debug field of this
            // class.
            if (!varEinstellung.Debug)
                return;

            DksMBox.Hinweis_OK(text, "Debug");
        }

        public static string Share_User_Set(string domäne, string user)
        {
            if (!string.IsNullOrEmpty(domäne))
                user = domäne + "\\" + user;
            return user;
        }

    }
}
