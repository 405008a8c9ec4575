/*
 * Reads every group row, ordered by name, into listGesamt and offers lookups by IDX, name, display
 * name and parent. initTable_SqlDb opens ti.dbMain, fills dtGruppe and converts each row through
 * fillList and FillDatensatz. Rows with IDX 0 are skipped. Lookups search only the list.
 * DKI_Datei.Syncron calls initTable_SqlDb after the group check, so the list reflects the checked
 * data.
 */
using static DKI_Library.TypDKI;
using static SQL_Library.Typ;
using System;
using System.Collections.Generic;
using System.Data;

namespace TORVETO
{
    public class DB_Gruppe
    {
        private List<ListGruppe> listGesamt;
        private TabelleGruppe varGruppe;
        private DataTable dtGruppe;
        private bool dbChange;


        public List<ListGruppe> ListGesamt
        {
            get
            {
                return listGesamt;
            }

            set
            {
                listGesamt = value;
            }
        }

        public TabelleGruppe VarGruppe
        {
            get
            {
                return varGruppe;
            }

            set
            {
                varGruppe = value;
            }
        }

        public bool DbChange
        {
            get
            {
                return dbChange;
            }

            set
            {
                dbChange = value;
            }
        }

        public DB_Gruppe()
        {
            dbChange = false;
        }


        /// <summary>
        /// Alle verfügden Tabellen in die entsprechenden Variablen laden.
        /// </summary>
        public void initTable_SqlDb()
        {
            ti.dbMain.Open();

            // Alle Gruppen lesen
            System.Data.SQLite.SQLiteDataAdapter daGruppe = new System.Data.SQLite.SQLiteDataAdapter(string.Format(
                "SELECT * FROM {0} ORDER BY {1}", SQL_Library.Const.TabelleSql.GLOBAL_GROUPS, SQL_Library.Const.gruppeFN.NAME),
                ti.dbMain.Connection);
            dtGruppe = new DataTable();
            daGruppe.Fill(dtGruppe);
            fillList();

            ti.dbMain.Close();
        }

        private void fillList()
        {
            listGesamt = new List<ListGruppe>();
            foreach (DataRow r in dtGruppe.Rows)
            {
                TabelleGruppe dsGruppe = new TabelleGruppe();

                // IDX
                if (FillDatensatz(r, ref dsGruppe) == false)
                    continue;

                ListGruppe listTmp = new ListGruppe();
                listTmp.Gruppe = dsGruppe;
                // OptionenTmp starts from the stored options of the same group.
                listTmp.OptionenTmp = listTmp.Gruppe.Optionen;

                listGesamt.Add(listTmp);
            }
        }

        /// <summary>
        /// Returns false for IDX 0, which makes fillList skip that row. Empty parent and HDG
        /// columns leave their fields at the default, because DBNull turns into an empty string
        /// through ToString.
        /// </summary>
        private bool FillDatensatz(DataRow row, ref TabelleGruppe dsGruppe)
        {
            // IDX
            dsGruppe.IDX = Convert.ToInt32(row[SQL_Library.RESOURCE.Resource_FeldnameGlobal.Group00_IDX]);
            if (dsGruppe.IDX == 0)
                return false;
            // Name
            dsGruppe.Name = row[SQL_Library.RESOURCE.Resource_FeldnameGlobal.Group01_Name].ToString();

            // Idx parents
            string tmp = row[SQL_Library.RESOURCE.Resource_FeldnameGlobal.Group03_IDX_PARENTS].ToString();
            if (!string.IsNullOrEmpty(tmp))
                dsGruppe.IDX_PARENTS = Convert.ToInt32(tmp);

            // Name_show
            dsGruppe.NameShow = row[SQL_Library.RESOURCE.Resource_FeldnameGlobal.Group02_NameShow].ToString();
            // hdgid
            tmp = row[SQL_Library.RESOURCE.Resource_FeldnameGlobal.Group04_HDG_ID].ToString();
            if (!string.IsNullOrEmpty(tmp))
                dsGruppe.HDG_ID = Convert.ToUInt32(tmp);

            // HDG_ID_PARENTS
            tmp = row[SQL_Library.RESOURCE.Resource_FeldnameGlobal.Group05_HDG_ID_PARENTS].ToString();
            if (!string.IsNullOrEmpty(tmp))
                dsGruppe.HDG_ID_PARENTS = Convert.ToUInt32(tmp);

            return true;
        }

        #region Get Datensatz

        /// <summary>
        /// Without a match, the default value of the Find result is used, so callers get an empty
        /// group rather than an exception.
        /// </summary>
        public TabelleGruppe GetDs_IDX(int idx)
        {
            TabelleGruppe ds = listGesamt.Find(p => p.Gruppe.IDX == idx).Gruppe;
            return ds;
        }

        public TabelleGruppe GetDs_Name(string name)
        {
            TabelleGruppe ds = listGesamt.Find(p => p.Gruppe.Name == name).Gruppe;
            return ds;
        }

        public TabelleGruppe GetDs_NameShow(string nameShow)
        {
            TabelleGruppe ds = listGesamt.Find(p => p.Gruppe.NameShow == nameShow).Gruppe;
            return ds;
        }
        /// <summary>
        /// Case-insensitive check on the display name. It returns true only when a non-empty
        /// NameShow matches.
        /// </summary>
        public bool checkDS_NameShowToUpper(string nameShow)
        {
            ListGruppe ds = listGesamt.Find(c => c.Gruppe.NameShow.ToUpper() == nameShow.ToUpper());

            if (!string.IsNullOrEmpty(ds.Gruppe.NameShow))
                if (ds.Gruppe.NameShow.ToUpper() == nameShow.ToUpper())
                    return true;
            return false;
        }
        /// <summary>
        /// Liste mit einem Bestimmte Gruppe als Oberordner suchen
        /// </summary>
        /// <param name="idx">IDX der Gruppe</param>
        /// <returns>gefundene Liste</returns>
        public List<ListGruppe> GetList_idxParents(int idx)
        {
            // Returns the direct children of a group, those whose IDX_PARENTS equals idx, and not
            // deeper levels.
            List<ListGruppe> listFind = listGesamt.FindAll(c => c.Gruppe.IDX_PARENTS == idx);
            return listFind;
        }
        #endregion
    }//class

}
