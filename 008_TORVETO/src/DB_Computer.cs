/*
 * Loads computer records from a join of two computer tables into an in-memory list, attaches each
 * record's related group, logon, password, share, registry, licence and master records, and builds
 * a tree node for each computer. initTableAll_SqlDb opens the shared connection ti.dbMain, fills
 * dtComputer, and calls ListFill_Main, SortList_Computer and Set_MacDefault in that order before
 * closing. The later steps run while the connection is still open, because they read or write
 * through ti.dbMain.Command. After loading, the lookup methods search only listGesamt and do not
 * go back to the database.
 */
using static DKI_Library.TypDKI;
using static SQL_Library.Typ;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace TORVETO
{
    public class DB_Computer
    {
        /// <summary>
        /// Rebuilt on each ListFill_Main call, then sorted by group name and computer name.
        /// </summary>
        private List<ListComputer> listGesamt;
        /// <summary>
        /// Raw joined rows from the last load; ListFill_Main reads only this table.
        /// </summary>
        private DataTable dtComputer;
        private bool dbChange;


        public List<ListComputer> ListGesamt { get => listGesamt; set => listGesamt = value; }
        public bool DbChange { get => dbChange; set => dbChange = value; }

        public DB_Computer()
        {
            dbChange = false;
        }

        public void initTableAll_SqlDb()
        {
            ti.dbMain.Open();

            // Joins both computer tables on their shared IDX column and orders the rows by name,
            // so each row carries the columns of both tables that FillDatensatz reads.
            var daGlobal = new SQLiteDataAdapter(string.Format("SELECT * FROM {0},{1} WHERE {0}.{2}={1}.{2}  ORDER BY {3} ",
                SQL_Library.RESOURCE.Resource_Tabellen.Tabelle02_GLOBAL_COMPUTER,
                SQL_Library.RESOURCE.Resource_Tabellen.Tabelle02_GLOBAL_COMPUTER2,
                SQL_Library.RESOURCE.Resource_Feldname_Computer.F00_IDX,
                SQL_Library.RESOURCE.Resource_Feldname_Computer.F01_Name), ti.dbMain.Connection);

            dtComputer = new DataTable();
            daGlobal.Fill(dtComputer);
            ListFill_Main();
            SortList_Computer();
            Set_MacDefault();
            ti.dbMain.Close();
        }

        /// <summary>
        /// Fills in a missing default MAC from the stored address and writes each change to the
        /// database at once. It needs ti.dbMain open, which is why it runs before Close.
        /// </summary>
        private void Set_MacDefault()
        {
            for (var z = 0; z < listGesamt.Count; z++)
            {
                var ds = listGesamt[z];
                // Entries that already have a default are left as they are.
                if (ds.Computer.MAC_Default != string.Empty)
                {
                    continue;
                }
                // Only values of at most 17 characters are copied, the length of the usual
                // colon-separated form such as 00:11:22:33:44:55. Longer values leave MAC_Default
                // empty.
                if (ds.Computer.MAC_Adresse.Length <= 17)
                {
                    ds.Computer.MAC_Default = ds.Computer.MAC_Adresse;
                    // Puts the modified entry back into the list so that lookups by MAC see the
                    // new default.
                    listGesamt[z] = ds;
                    SQL_Library.Tabelle_Computer2_Global.Update(ti.dbMain.Command, ds.Computer);
                }
            }//for
        }

        /// <summary>
        /// Rebuilds listGesamt from dtComputer and resolves every foreign index with a Select_Idx
        /// call on ti.dbMain.Command. It therefore needs the connection open and the group list
        /// loaded.
        /// </summary>
        public void ListFill_Main()
        {
            // The previous list is copied first so each computer's Check state survives a reload.
            List<ListComputer> listTmp = null;

            if (listGesamt != null)
                listTmp = new List<ListComputer>(listGesamt);

            listGesamt = new List<ListComputer>();
            int count = dtComputer.Rows.Count;
            foreach (DataRow r in dtComputer.Rows)
            {
                ListComputer dsList = new ListComputer();
                dsList.Computer = FillDatensatz(r);
                dsList.Gruppe = ti.dbGruppe.GetDs_IDX(dsList.Computer.IDX_GLOBAL_GROUPS);

                dsList.LogonDKI.IDX = dsList.Computer.IDX_GLOBAL_LOGON_WIN;
                // Each Select_Idx call reads its record by the IDX set just before it and fills
                // the referenced field in place.
                SQL_Library.Tabelle_Logon_Global.Select_Idx(ti.dbMain.Command, ref dsList.LogonDKI);

                // StandardBenutzer
                dsList.LogonStandard.IDX = dsList.Computer.IDX_LOGON_STANDARDBENUTZER;
                SQL_Library.Tabelle_Logon_Global.Select_Idx(ti.dbMain.Command, ref dsList.LogonStandard);

                dsList.PcwPwd.IDX = dsList.Computer.IDX_GLOBAL_PCW_PWD;
                SQL_Library.Tabelle_Global_Password.Select_Idx(ti.dbMain.Command, ref dsList.PcwPwd);

                dsList.Share.IDX = dsList.Computer.IDX_GLOBAL_SHARE;
                SQL_Library.Tabelle_Share_Global.Select_Idx(ti.dbMain.Command, ref dsList.Share);

                dsList.WinReg.IDX = dsList.Computer.IDX_WIN_REG;
                SQL_Library.Tabelle_WinReg_Global.Select_Idx(ti.dbMain.Command, ref dsList.WinReg);

                dsList.Lizenz.IDX = dsList.Computer.IDX_LIZENZ;
                SQL_Library.Tabelle_Lizenz_Global.Select_Idx(ti.dbMain.Command, ref dsList.Lizenz);

                dsList.Master.IDX = dsList.Computer.IDX_MASTER;
                SQL_Library.Tabelle_Master_Global.Select_Idx(ti.dbMain.Command, ref dsList.Master);

                ListFill_SetNode(ref dsList);

                dsList.nameAuswahl = null;

                if (listTmp != null)
                {
                    // Matches by IDX, not by name, so a renamed computer keeps its check state. An
                    // entry whose IDX is not above 0 is treated as not found.
                    ListComputer dsTtmp = listTmp.Find(c => c.Computer.IDX == dsList.Computer.IDX);
                    if (dsTtmp.Computer.IDX > 0)
                        dsList.Check = dsTtmp.Check;
                }
                listGesamt.Add(dsList);
            }
        }


        /// <summary>
        /// Copies one joined row into a TabelleComputer. The first columns are converted directly
        /// and throw on bad values. The last four columns fall back to -1 or false when reading or
        /// converting fails, for example on a DBNull value.
        /// </summary>
        public TabelleComputer FillDatensatz(DataRow row)
        {
            TabelleComputer dsComputer;
            // DateTime with zero ticks, used as the marker for an empty last-change column.
            DateTime DT_Null = new DateTime(0);


            // IDX
            dsComputer.IDX = Convert.ToInt32(row[SQL_Library.Const.Global_ComputerFN.IDX]);

            // Name
            dsComputer.Name = Convert.ToString(row[SQL_Library.Const.Global_ComputerFN.NAME]);

            // Beschreibung
            dsComputer.Beschreibung = Convert.ToString(row[SQL_Library.Const.Global_ComputerFN.BESCHREIBUNG]);

            // MAC
            dsComputer.MAC_Adresse = Convert.ToString(row[SQL_Library.Const.Global_ComputerFN.MAC_ADRESSE]);
            dsComputer.MAC_Default = Convert.ToString(row[SQL_Library.Const.DKI_ComputerFN.MAC_DEFAULT]);

            // IDX Gruppe
            dsComputer.IDX_GLOBAL_GROUPS = Convert.ToInt32(row[SQL_Library.Const.Global_ComputerFN.IDX_GLOBAL_GROUPS]);

            // IDX Remote
            dsComputer.IDX_GLOBAL_LOGON_REMOTE = Convert.ToInt32(row[SQL_Library.Const.Global_ComputerFN.IDX_GLOBAL_LOGON_REMOTE]);

            //IDX log
            dsComputer.IDX_GLOBAL_LOGON_WIN = Convert.ToInt32(row[SQL_Library.Const.Global_ComputerFN.IDX_GLOBAL_LOGON_WIN]);

            //IDX share
            dsComputer.IDX_GLOBAL_SHARE = Convert.ToInt32(row[SQL_Library.Const.Global_ComputerFN.IDX_GLOBAL_SHARE]);

            //IDX Pwd
            dsComputer.IDX_GLOBAL_PCW_PWD = Convert.ToInt32(row[SQL_Library.Const.Global_ComputerFN.IDX_GLOBAL_PCW_PWD]);

            // Ini-Datei
            dsComputer.INI_Datei = Convert.ToString(row[SQL_Library.Const.DKI_ComputerFN.INI_DATEI]);

            // Ini-Datei
            if (Convert.ToString(row[SQL_Library.Const.DKI_ComputerFN.INI_DATEI_LASTCHANGE]) != string.Empty)
                dsComputer.INI_Datei_lastChange = Convert.ToDateTime(row[SQL_Library.Const.DKI_ComputerFN.INI_DATEI_LASTCHANGE]);
            else
                dsComputer.INI_Datei_lastChange = DT_Null;

            // Guid letzter Auftrag
            dsComputer.GUID_Last_Auftrag = Convert.ToString(row[SQL_Library.Const.DKI_ComputerFN.GUID_LAST_AUFTRAG]);
            // Guid2 letzter Auftrag
            dsComputer.GUID2_Last_Auftrag = Convert.ToString(row[SQL_Library.Const.DKI_ComputerFN.GUID2_LAST_AUFTRAG]);
            // Status Auftrag
            dsComputer.Status_Auftrag = Convert.ToString(row[SQL_Library.Const.DKI_ComputerFN.STATUS_AUFTRAG]);


            dsComputer.IDX_GLOBAL_GROUPS_TEST_CHANGE = Convert.ToInt32(row[SQL_Library.Const.DKI_ComputerFN.IDX_GLOBAL_GROUPS_TEST_CHANGE]);

            // Idx_StandardBenutzer
            try
            {
                // A failed read here stores -1, which ListFill_Main then passes on as the logon
                // index.
                dsComputer.IDX_LOGON_STANDARDBENUTZER = Convert.ToInt32(row[SQL_Library.Const.DKI_ComputerFN.IDX_LOGON_STANDARDBENUTZER]);
            }
            catch
            {
                dsComputer.IDX_LOGON_STANDARDBENUTZER = -1;
            }
            try
            {
                dsComputer.Auswahl = Convert.ToBoolean(row[SQL_Library.Const.DKI_ComputerFN.AUSWAHL]);
            }
            catch
            {
                dsComputer.Auswahl = false;
            }

            // Win Registry
            try
            {
                dsComputer.IDX_WIN_REG = Convert.ToInt32(row[SQL_Library.RESOURCE.Resource_Feldname_Computer.F19_IDX_WIN_REG]);
            }
            catch
            {
                dsComputer.IDX_WIN_REG = -1;
            }

            // Master
            try
            {
                dsComputer.IDX_MASTER = Convert.ToInt32(row[SQL_Library.RESOURCE.Resource_Feldname_Computer.F18_IDX_MASTER]);
            }
            catch
            {
                dsComputer.IDX_MASTER = -1;
            }



            // Lizenz
            try
            {
                dsComputer.IDX_LIZENZ = Convert.ToInt32(row[SQL_Library.RESOURCE.Resource_Feldname_Computer.F21_IDX_LIZENZ]);
            }
            catch
            {
                dsComputer.IDX_LIZENZ = -1;
            }

            return dsComputer;
        }
        /// <summary>
        /// Builds the tree node for one computer. Name holds the plain computer name, and Text adds
        /// the description in brackets, for example PC01 with description Lager shows as "PC01
        /// (Lager)".
        /// </summary>
        private void ListFill_SetNode(ref ListComputer dsComputer)
        {
            TreeNode nodeTmp = new TreeNode();

            nodeTmp.Name = dsComputer.Computer.Name;
            nodeTmp.Text = dsComputer.Computer.Name;
            if (dsComputer.Computer.Beschreibung != string.Empty)
                nodeTmp.Text = nodeTmp.Text + " (" + dsComputer.Computer.Beschreibung + ")";
            // The tag carries the kind "Computer", the group IDX and the computer IDX, so a
            // selected node can be traced back to its record.
            ti.dkiMakeNode.setTag(nodeTmp, "Computer", dsComputer.Computer.IDX_GLOBAL_GROUPS, dsComputer.Computer.IDX, 0);
            nodeTmp.ImageKey = "Computer";
            nodeTmp.SelectedImageKey = "Computer";
            // A clone is stored rather than nodeTmp itself.
            dsComputer.Node = (TreeNode)nodeTmp.Clone();
        }

        public void SortList_Computer()
        {
            listGesamt.Sort(new CompareComputer());
        }

        #region Get Datensatz

        /// <summary>
        /// Returns the first record with this IDX. Without a match, the default value of the Find
        /// result is used.
        /// </summary>
        public TabelleComputer getDS_IDX(int idx)
        {
            TabelleComputer ds = listGesamt.Find(c => c.Computer.IDX == idx).Computer;
            return ds;
        }

        public TabelleComputer getDS_Name(string name)
        {
            TabelleComputer ds = listGesamt.Find(c => c.Computer.Name == name).Computer;

            return ds;
        }
        /// <summary>
        /// Compares names case-insensitively through ToUpper. It returns true only when a non-empty
        /// name matches.
        /// </summary>
        public bool checkDS_NameToUpper(string name)
        {
            ListComputer ds = listGesamt.Find(c => c.Computer.Name.ToUpper() == name.ToUpper());

            if (!string.IsNullOrEmpty(ds.Computer.Name))
                if (ds.Computer.Name.ToUpper() == name.ToUpper())
                    return true;
            return false;
        }
        /// <summary>
        /// Compares against MAC_Default, not MAC_Adresse, so it relies on the defaults that
        /// Set_MacDefault filled in.
        /// </summary>
        public bool checkDS_MAC(string mac)
        {
            ListComputer ds = listGesamt.Find(c => c.Computer.MAC_Default == mac);
            if (ds.Computer.MAC_Default == mac)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Replaces ds with the stored entry that has the same IDX. It returns whether that IDX was
        /// found.
        /// </summary>
        public bool GetDsList(ref ListComputer ds)
        {
            int idx = ds.Computer.IDX;
            ds = listGesamt.Find(c => c.Computer.IDX == idx);
            if (ds.Computer.IDX == idx)
                return true;
            else
                return false;
        }
        public ListComputer GetDsList(string name)
        {
            var ds = listGesamt.Find(c => c.Computer.Name == name);

            return ds;
        }

        public List<ListComputer> getList_idxGruppe(int idxGruppe)
        {
            List<ListComputer> listComputer = listGesamt.FindAll(c => c.Computer.IDX_GLOBAL_GROUPS == idxGruppe);
            return listComputer;
        }

        /// <summary>
        /// Returns the entries whose Check state equals the given one, the state that ListFill_Main
        /// carries over across reloads.
        /// </summary>
        public List<ListComputer> getList_Check(CheckState check)
        {
            List<ListComputer> listComputer = listGesamt.FindAll(c => c.Check == check);
            return listComputer;
        }

        #endregion


        #region "IComparer" 
        /// <summary>
        /// Orders entries by group name first and by computer name within a group. Each pair of
        /// strings is ordered with Array.Sort, which uses the default string comparison.
        /// </summary>
        private class CompareComputer : IComparer<ListComputer>
        {
            public int Compare(ListComputer x, ListComputer y)
            {
                if (x.Gruppe.Name == y.Gruppe.Name)
                {
                    if (x.Computer.Name == y.Computer.Name)
                    {
                        return 0;
                    }
                    else
                    {
                        string[] test = new string[2];
                        test[0] = x.Computer.Name;
                        test[1] = y.Computer.Name;

                        // Example: x named "B" and y named "A" sort to ["A","B"]. test[0] then
                        // equals y's name, so the result is +1 and x is placed after y.
                        Array.Sort(test);
                        if (test[0] == x.Computer.Name)
                        {
                            return -1;
                        }
                        else if (test[0] == y.Computer.Name)
                        {
                            return +1;
                        }
                        else
                        {
                            return -0;
                        }
                    }
                }
                else
                {
                    string[] test = new string[2];
                    test[0] = x.Gruppe.Name;
                    test[1] = y.Gruppe.Name;

                    Array.Sort(test);
                    if (test[0] == x.Gruppe.Name)
                    {
                        return -1;
                    }
                    else if (test[0] == y.Gruppe.Name)
                    {
                        return +1;
                    }
                    else
                    {
                        return +0;
                    }
                }
            }
        }
        #endregion
    }
}
