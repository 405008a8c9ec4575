/*
 * Opens a database file and keeps the list of recently used files. Datei_Öffnen points ti.dbMain
 * at the path with an empty password and checks that the file exists and passes the version check.
 * Syncron then runs a first test and the database update. Unless ti.formIST is set, it also
 * reloads the global record, checks groups, loads groups and checks computers. Up to five recent
 * paths are kept newest first in the INI section DATEIEN, under the keys LastDB_0 to LastDB_4.
 */
using LanriRia;
using SQL_Library;
using System.Collections.Generic;
using System.Windows.Forms;
using static TORVETO.RESOURCE.Resource_Main;

namespace TORVETO
{
    public class DKI_Datei
    {
        public DKI_Datei()
        {
        }
        #region Datei Öffnen
        public bool Datei_Öffnen(string path)
        {
            string info = null;

            if (Datei_Öffen_Check(path, string.Empty, ref info))
            {
                return Syncron();
            }
            else
            {
                // The check names why the file is refused; the user is told here.
                if (info != null)
                    DksMBox.Hinweis_OK(info, String01_Datenbank_öffnen);
                return false;
            }
        }
        /// <summary>
        /// A missing file returns false with info left null, so Datei_Öffnen shows no message. Only
        /// a failed version check sets info.
        /// </summary>
        private bool Datei_Öffen_Check(string source, string pwd, ref string info)
        {

            ti.StatusMain_Set(Status03_Test_Datenbank_öffnen);
            ti.dbMain.DataSource = source;
            ti.dbMain.Password = pwd;
            if (DKS_File.fileExists(source) == false)
                return false;

            ti.dbMain.Open();
            bool erg = Tabelle_Version.Check_TabelleGlobalVersion(ti.dbMain.Command);
            ti.dbMain.Close();
            if (erg == false)
            {
                info = Hinweis04_Die_Datenbank_konnte_nicht_geöffnet_werden;
            }
            ti.StatusMain_SetLizenz();
            return erg;
        }
        private bool Syncron()
        {
            // TI
            if (!DB_Syncron.Syncron_TestFirst_Main(ti.dbMain.DataSource, ti.dbMain.Password)) //TestFirst
                return false;

            // Runs after the first test. A failed update stops the open.
            if (!ti.dbMain.Update())
                return false;

            // nur TI
            if (!ti.formIST)
            {
                // Must come before the group and computer checks, because they take the share name
                // from DsGlobal.DkiShare.
                ti.dbGlobal.Init();

                // dbCheckGruppe_MAIN
                DB_Syncron.CheckModify_Gruppe_Main(ti.dbMain.DataSource, ti.dbMain.Password, ti.dbGlobal.DsGlobal.DkiShare.Name);

                // Groups are loaded after the group check and before the computer check.
                ti.dbGruppe.initTable_SqlDb();

                // dbCheckComputer_MAIN
                DB_Syncron.CheckModify_Computer_Main(ti.dbMain.DataSource, ti.dbMain.Password, ti.dbGlobal.DsGlobal.DkiShare.Name);
            }
            return true;
        }

        public bool Beenden()
        {
            if (LanriRia.DksMBox.Question_YesNo(Question02_Möchten_Sie_das_Programm_beenden,
                Action12_Beenden) == DialogResult.Yes)
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region Menu Zuletzt benutzt
        public void Datei_MenuLastDatei_WriteItems()
        {
            List<string> menuListe = Datei_MenuLastDatei_ListeGetConfigIni();

            ti.form_Main.ToolStripMenuItem_DateiZuletztGeöffnet.DropDownItems.Clear();

            for (int i = 0; i < menuListe.Count; i++)
            {
                ti.form_Main.ToolStripMenuItem_DateiZuletztGeöffnet.DropDownItems.Add(menuListe[i]);
            }
        }
        /// <summary>
        /// Removes one path and writes the shortened list back. It then rebuilds the menu; an
        /// unknown path changes nothing.
        /// </summary>
        public void Datei_MenuLastDatei_DeleteItems(string name)
        {
            List<string> menuListe = Datei_MenuLastDatei_ListeGetConfigIni();

            int idxFind = menuListe.IndexOf(name);

            // nicht vorhanden
            if (idxFind < 0)
                return;

            menuListe.RemoveAt(idxFind);


            Datei_MenuLastDatei_ListeSetConfigIni(menuListe);

            Datei_MenuLastDatei_WriteItems();
        }
        /// <summary>
        /// Moves an existing path to the front instead of adding it twice. For example, opening B
        /// with [A,B,C] gives [B,A,C]. The menu itself is not rebuilt here.
        /// </summary>
        public void Datei_MenuLastDatei_WriteConfigIni(string dateiNew)
        {
            List<string> menuListe = Datei_MenuLastDatei_ListeGetConfigIni();

            // ist Datei schon mal benutzt worden
            if (menuListe.Contains(dateiNew))
                menuListe.Remove(dateiNew);

            // neues Item aufnehmen
            menuListe.Insert(0, dateiNew);

            Datei_MenuLastDatei_ListeSetConfigIni(menuListe);
        }
        private void Datei_MenuLastDatei_ListeSetConfigIni(List<string> menuListe)
        {
            string tmp;
            // Always writes five keys. Slots beyond the list get an empty string, and entries past
            // the fifth are dropped.
            for (int i = 0; i < 5; i++)
            {
                if (i > menuListe.Count - 1)
                    tmp = string.Empty;
                else
                    tmp = menuListe[i];
                ti.varStart.Dki_IniFile.IniWriteValue("DATEIEN", string.Format("{0}_{1}", "LastDB", i), tmp);
            }
        }

        public List<string> Datei_MenuLastDatei_ListeGetConfigIni()
        {
            List<string> menuListe = new List<string>();
            string text;
            for (int i = 0; i < 5; i++)
            {
                text = ti.varStart.Dki_IniFile.IniReadValue("DATEIEN", string.Format("{0}_{1}", "LastDB", i), string.Empty);
                // Empty keys are skipped, so gaps between slots close up in the returned list.
                if (text != string.Empty)
                    menuListe.Add(text);
            }
            return menuListe;
        }
        #endregion
    }
}
