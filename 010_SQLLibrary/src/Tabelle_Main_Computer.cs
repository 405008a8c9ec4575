using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// A whole computer: its GLOBAL_COMPUTER row and its GLOBAL_COMPUTER2 row under one IDX.
    /// </summary>
    public class Tabelle_Main_Computer
    {
        /// <summary>
        /// Inserts both rows; the new IDX is written into ds.
        /// </summary>
        public static bool Insert(SQLiteCommand command, ref Typ.TabelleComputer ds)
        {
            try
            {
                Tabelle_Computer_Global.Insert(command, ref ds);
                Tabelle_Computer2_Global.Insert(command, ds);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Update(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            return Tabelle_Computer_Global.Update(command, ds) && Tabelle_Computer2_Global.Update(command, ds);
        }
    }
}
