/*
 * Loads the job table into a DataTable and turns every row with a nonzero IDX into a
 * ListTorvetoAuftrag in _listAuftrag. Each entry carries its settings row and a TreeNode whose
 * image reflects the job status. initTable_SqlDb must run before FillList, because FillList reads
 * the stored DataTable. SetDs_Soll writes straight to the database, so its change appears in the
 * list only after initTable_SqlDb runs again. The Get methods search only the cached list.
 */
using static DKI_Library.TypDKI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

using SQL_Library;
using static SQL_Library.Const;
using static SQL_Library.Typ;


namespace TORVETO
{
    /// <summary>
    /// Caches the deployment jobs from the local database as ListTorvetoAuftrag entries, each with its
    /// settings and a tree node for display.
    /// </summary>
    public class TORVETO_DB_Auftrag
    {
        /// <summary>
        /// Datenbank
        /// </summary>
        public List<ListTorvetoAuftrag> _listAuftrag;
        /// <summary>
        /// Exposes the same list object as _listAuftrag; it is null until FillList has run.
        /// </summary>
        public List<ListTorvetoAuftrag> GetListAuftrag
        {
            get { return _listAuftrag; }
            set { _listAuftrag = value; }
        }

        /// <summary>
        /// The raw rows from the last initTable_SqlDb call, which FillList converts.
        /// </summary>
        private DataTable dtTORVETO_Auftrag;

        // ====================================================================

        public TORVETO_DB_Auftrag()
        {
        } // TORVETO_DB_Auftrag

        // init -----------------------------------------------------------

        public void initTable_SqlDb()
        {
            ti.dbMain.Open();

            SQLiteDataAdapter adapter = new SQLiteDataAdapter(string.Format("SELECT * FROM {0}", TabelleSql.DKI_TORVETO_AUFTRAG), ti.dbMain.Connection);
            dtTORVETO_Auftrag = new DataTable();
            // The whole table is read at once; FillList then also opens the connection to load the
            // settings for each job.
            adapter.Fill(dtTORVETO_Auftrag);

            FillList();
            ti.dbMain.Close();
        } // initTable_SqlDb


        private bool FillDatensatz( DataRow row, ref TabelleTorvetoAuftrag ds)
        {
            // A row with IDX 0 is rejected before its other columns are read. A DBNull cell in any
            // column makes Convert throw.
            ds.IDX = Convert.ToInt32(row[torvetoAuftagFN.IDX]);
            if (ds.IDX == 0) return false;

            ds.IDX_System = Convert.ToInt32(row[torvetoAuftagFN.IDX_SYSTEM]);
            ds.IDX_Computer = Convert.ToInt32(row[torvetoAuftagFN.IDX_COMPUTER]);
            ds.Planung_Soll = Convert.ToBoolean(row[torvetoAuftagFN.PLANUNG_SOLL]);
            ds.Mode = Convert.ToInt32(row[torvetoAuftagFN.MODE]);
            ds.Error = Convert.ToInt32(row[torvetoAuftagFN.ERROR]);
            // The install time is stored as text, in the format written by SetDs_Soll.
            ds.Install_Time = row[torvetoAuftagFN.INTALL_TIME].ToString();

            return true;
        }


        /// <summary>
        /// Plans a computer for the system idxSystem. An existing job with Mode 0 or 1 is reset to
        /// Mode 0 and Error 0 with the new system and time. A job with Mode 2 is left unchanged,
        /// yet the method still returns true. A missing job is inserted. Any exception returns
        /// false.
        /// </summary>
        public bool SetDs_Soll( int idxComputer, int idxSystem)
        {
            try
            {
                string datum = DateTime.Now.ToShortDateString();
                string zeit = DateTime.Now.ToShortTimeString();
                // Uses the current culture's short date and time joined by a space.
                string installZeit = string.Format("{0} {1}", datum, zeit);

                ti.dbMain.Open();

                TabelleTorvetoAuftrag ds = new TabelleTorvetoAuftrag();
                ds.IDX_Computer = idxComputer;

                if (Tabelle_TORVETO_Auftrag.Select_IdxComputer(ti.dbMain.Command, ref ds))
                {
                    // DS vorhanden
                    if (ds.Mode != 2)
                    {
                        ds.IDX_System = idxSystem;
                        ds.Planung_Soll = true;
                        ds.Mode = 0;
                        ds.Error = 0;
                        ds.Install_Time = installZeit;
                        Tabelle_TORVETO_Auftrag.Update(ti.dbMain.Command, ds);
                    } // if
                }
                else
                {
                    // DS nicht vorhanden
                    ds.IDX_Computer = idxComputer;
                    ds.IDX_System = idxSystem;
                    ds.Planung_Soll = true;
                    ds.Mode = 0;
                    ds.Error = 0;
                    ds.Install_Time = installZeit;
                    Tabelle_TORVETO_Auftrag.Insert(ti.dbMain.Command, ds);
                }
                ti.dbMain.Close();
                return true;
            }
            catch { return false; }
        } // SetDs_Soll

        // funktionen ---------------------

        public void FillList()
        {
            // Each call builds a new list, replacing the previous one rather than appending to it.
            _listAuftrag = new List<ListTorvetoAuftrag>();

            ti.dbMain.Open();

            foreach (DataRow row in dtTORVETO_Auftrag.Rows)
            {
                ListTorvetoAuftrag ds = new ListTorvetoAuftrag();
                if (!FillDatensatz(row, ref ds.Auftrag)) continue;

                // Einstelleilungen
                ds.Einstellungen.IDX = ds.Auftrag.IDX_System;
                SQL_Library.Tabelle_TORVETO_Einstellungen.Select_Idx(ti.dbMain.Command, ref ds.Einstellungen);

                // Node
                SetNode(ref ds);

                _listAuftrag.Add(ds);
            } // foreach

            ti.dbMain.Close();
        } // FillList

        /// <summary>
        /// Lit.Auftrag.Node
        /// </summary>
        /// <param name="dsTORVETO"></param>
        private void SetNode(ref ListTorvetoAuftrag dsTORVETO)
        {
            // TORVETO-Computer
            TreeNode node = new TreeNode();

            TabelleComputer dsComputer = ti.dbComputer.getDS_IDX(dsTORVETO.Auftrag.IDX_Computer);
            node.Name = dsComputer.Name;
            node.Text = dsComputer.Name;
            // The description is added in parentheses only when it is not empty; for example,
            // "PC01" with "Lab" becomes "PC01 (Lab)".
            if (dsComputer.Beschreibung != string.Empty)
                node.Text = node.Text + " (" + dsComputer.Beschreibung + ")";
            ti.dkiMakeNode.setTag(node, "TORVETO", 0, 0, 0);
            string key = GetKeyImage(dsTORVETO);
            node.ImageKey = key; node.SelectedImageKey = key;
            dsTORVETO.Node = (TreeNode)node.Clone();
        } // SetNode

        private string GetKeyImage(ListTorvetoAuftrag dsTORVETO)
        {
            // Only planned jobs get a status image: Mode 1 is yellow, Mode 2 with Error 0 is
            // green, and Mode 2 with Error 1 or 2 is red. Anything else gets the plain "Computer"
            // image.
            if (dsTORVETO.Auftrag.Planung_Soll && dsTORVETO.Auftrag.Mode == 1) return "ComputerGelb";
            if (dsTORVETO.Auftrag.Planung_Soll && dsTORVETO.Auftrag.Mode == 2 && dsTORVETO.Auftrag.Error == 0) return "ComputerGrün";
            if (dsTORVETO.Auftrag.Planung_Soll && dsTORVETO.Auftrag.Mode == 2 && dsTORVETO.Auftrag.Error == 1) return "ComputerRot";
            if (dsTORVETO.Auftrag.Planung_Soll && dsTORVETO.Auftrag.Mode == 2 && dsTORVETO.Auftrag.Error == 2) return "ComputerRot";
            return "Computer";
        } // GetKeyImage

        /// <param name="idxComputer"></param>
        public int GetIdx_DS(int idxComputer)
        {
            // Returns the list position of the computer's first job, or -1 when it has none.
            int suchen = _listAuftrag.FindIndex(var => var.Auftrag.IDX_Computer == idxComputer);
            return suchen;
        } // GetIdx_DS

        /// <summary>
        /// Eine Liste der Aufträge
        /// </summary>
        /// <param name="soll">true= Soll; false=Ist</param>
        public List<ListTorvetoAuftrag> GetList_Soll(bool soll)
        {
            // Returns a new list, which is empty when no job has the requested planning flag.
            List<ListTorvetoAuftrag> suchen = _listAuftrag.FindAll(p => p.Auftrag.Planung_Soll == soll);

            return suchen;
        } // GetList_Soll

        /// <summary>
        /// Eine Liste der Aufträge 
        /// </summary>
        /// <param name="soll">true= Soll; false=Ist</param>
        /// <param name="mode">0-BatStart, 1-InstallStart, 2-InstlFinish</param>
        public List<ListTorvetoAuftrag> GetList_SollMode(bool soll, int mode)
        {
            List<ListTorvetoAuftrag> suchen = _listAuftrag.FindAll(p => p.Auftrag.Planung_Soll == soll && p.Auftrag.Mode == mode);
            return suchen;
        } // GetList_SollMode

        /// <param name="ds"></param>
        public bool GetDs_IdxComputer(ref ListTorvetoAuftrag ds)
        {
            // ds is overwritten with the Find result. True means the found entry belongs to the
            // requested computer.
            int idx = ds.Auftrag.IDX_Computer;
            ds = _listAuftrag.Find(p => p.Auftrag.IDX_Computer == idx);

            if (ds.Auftrag.IDX_Computer == idx) return true;
           else return false;
        }
        // ====================================================================
    } // class TORVETO_DB_Auftrag
}
