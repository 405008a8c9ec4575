/*
 * Holds two single global records, each read with IDX 0 through the shared ti.dbMain connection.
 * TORVETO_DB_Global loads the TORVETO global record and checks that its last-system index points
 * to an existing settings row, resetting it to -1 when it doesn't. DB_Global loads the DKI global
 * record together with its share record, and Speichern writes that record back.
 */
using System.Data;

namespace TORVETO
{
    /// <summary>
    /// Holds the single TORVETO global record (IDX 0) and the last-system setting.
    /// </summary>
    public class TORVETO_DB_Global
    {
        private SQL_Library.Typ.TabelleTorvetoGlobal _dsTorvetoGlobal;

        public SQL_Library.Typ.TabelleTorvetoGlobal DsTorveToGlobal { get => _dsTorvetoGlobal; set => _dsTorvetoGlobal = value; }

        public TORVETO_DB_Global()
        {
        }

        public void Init()
        {
            _dsTorvetoGlobal = new SQL_Library.Typ.TabelleTorvetoGlobal();
            _dsTorvetoGlobal.IDX = 0;
            ti.dbMain.Open();
            SQL_Library.Tabelle_TORVETO_Global.Select_Idx(ti.dbMain.Command, ref _dsTorvetoGlobal);

            // kucke Verbindung
            SQL_Library.Typ.TabelleTorvetoEinstellungen ds = new SQL_Library.Typ.TabelleTorvetoEinstellungen();
            // The stored last-system index is looked up in the settings table. If the lookup
            // fails, the index is reset to -1 and saved.
            ds.IDX = _dsTorvetoGlobal.IDX_Last_System;
            if (SQL_Library.Tabelle_TORVETO_Einstellungen.Select_Idx(ti.dbMain.Command, ref ds))
            {
                ti.dbMain.Close();
            }
            else
                Set_IdxLastSystem(-1);
        }
        /// <summary>
        /// Changes the field and writes the whole global record to the database at once.
        /// </summary>
        public void Set_IdxLastSystem(int idx)
        {
            _dsTorvetoGlobal.IDX_Last_System = idx;
            ti.dbMain.Open();
            SQL_Library.Tabelle_TORVETO_Global.Update(ti.dbMain.Command, _dsTorvetoGlobal);
            ti.dbMain.Close();
        }
    }//class


    public class DB_Global
    {
        private SQL_Library.Typ.TabelleGlobal _dsGlobal;


        public SQL_Library.Typ.TabelleGlobal DsGlobal { get => _dsGlobal; set => _dsGlobal = value; }

        public DB_Global()
        {

        }

        /// <summary>
        /// Returns false when the global row cannot be selected or when any step throws.
        /// </summary>
        public bool Init()
        {
            try
            {
                ti.dbMain.Open();
                _dsGlobal.IDX = 0;
                if (SQL_Library.Tabelle_Global_DKI.Select(ti.dbMain.Command, ref _dsGlobal) == false)
                    return false;
                // share
                SQL_Library.Tabelle_Share_Global.Select_Idx(ti.dbMain.Command, ref _dsGlobal.DkiShare);

                ti.dbMain.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Speichern()
        {
            ti.dbMain.Open();
            SQL_Library.Tabelle_Global_DKI.Update(ti.dbMain.Command, _dsGlobal);
            ti.dbMain.Close();
        }
    }//class
}
