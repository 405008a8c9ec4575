/*
 * Keeps a list of hardware device names in an SQLite table with one text column and an
 * autoincrement IDX. The static methods each reuse a caller-supplied SQLiteCommand by overwriting
 * its CommandText and, where needed, its Parameters. Insert avoids duplicates by looking the name
 * up through Select_Name and Select before adding it, while Update and Delete address rows by IDX.
 * Create must run before the other methods, and SQL errors come back as false.
 */
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Tabelle mit Hardware-Geräten
    /// </summary>
    public class Tabelle_INV_HW_Geräte
    {
        public const string TABELLE = "INV_HW_GERAETE";

        /// <summary>
        /// IDX is set by the database on insert and read back by Select; Insert and Select_Name use
        /// only Gerät.
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public string Gerät;
        }

        public class Feld
        {
            public const string IDX = "IDX";
            /// <summary>
            /// SQL statements use this value, so the stored column is Geraet spelled with "ae" even
            /// though the C# member keeps the umlaut.
            /// </summary>
            public const string Gerät = "Geraet";
        }

        /// <summary>
        /// Erstellt Tabelle 
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // The device column gets {1}, TEXT; IF NOT EXISTS keeps an existing table and its
                // rows, so repeated calls leave data in place.
                command.CommandText = string.Format(

                                     @"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {1}
                                    )",
                                         TABELLE,
                                         "TEXT",
                                         "INTEGER",
                                         Feld.IDX,
                                         Feld.Gerät
                                        );

                command.ExecuteNonQuery();

                // A false result from Tabelle_Version.SetFirst makes Create return false although
                // the table already exists.
                if (!Tabelle_Version.SetFirst(command, TABELLE, 0, 1, "First"))
                {
                    return false;
                }

                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fügt ein Gerät hinzu, falls noch nicht vorhanden
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, TypDS ds)
        {
            try
            {

                // Select_Name resets its ref argument even on a miss, so the lookup works on a
                // copy and the INSERT keeps the caller's name.
                TypDS dds = ds;

                // An exact, case-sensitive name match skips the insert and still returns true, so
                // "PC-01" is stored once but "pc-01" becomes a second row.
                if (Select_Name(command, ref dds))
                {
                    return true;
                }

                command.CommandText = string.Format
                    (
                    "INSERT INTO {0} ({1}) VALUES (@Geraet)",
                    TABELLE,
                    Feld.Gerät
                    );
                command.Parameters.Clear();
                // Null is stored as an empty string, the same value Select_Name searches for, so
                // repeated null inserts find the earlier row.
                command.Parameters.AddWithValue("@Geraet", ds.Gerät ?? string.Empty);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Ändert einen Datensatz
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Update(SQLiteCommand command, TypDS ds)
        {
            try
            {
                // Rewrites only the name of the row whose IDX equals ds.IDX; with no such row
                // nothing changes and the method still returns true.
                command.CommandText = string.Format
                    (
                    @"UPDATE {0} SET 
                                    '{2}'=@Geraet  WHERE {1}={3}",

                                    TABELLE,
                                    Feld.IDX,
                                    Feld.Gerät,
                                    ds.IDX
                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Geraet", ds.Gerät ?? string.Empty);

                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Selektiert einen Satz über den Index
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>    
        public static bool Select_Idx(SQLiteCommand command, ref TypDS ds)
        {

            // The quoted index is converted by the column's INTEGER affinity, so '3' matches IDX
            // 3.
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{2}'", TABELLE, Tabelle_INV_HW_Geräte.Feld.IDX, ds.IDX);

            return Select(command, ref ds);
        }

        /// <summary>
        /// Selektiert einen Satz über den Gerätenamen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>    
        public static bool Select_Name(SQLiteCommand command, ref TypDS ds)
        {

            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}=@Geraet", TABELLE, Tabelle_INV_HW_Geräte.Feld.Gerät);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Geraet", ds.Gerät ?? string.Empty);

            return Select(command, ref ds);
        }


        /// <summary>
        /// Führt eine Select auf die Tabelle aus und liest den Satz
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Select(SQLiteCommand command, ref TypDS ds)
        {

            SQLiteDataReader reader = null;

            try
            {
                reader = command.ExecuteReader();

                // When nothing matches, the column access below throws and the catch turns it into
                // false, the same result as an SQL error.
                reader.Read();

                // The caller's ds is replaced before any field is read, so after a miss it holds
                // default values, not the searched name.
                ds = new TypDS();

                ds.IDX = System.Convert.ToInt32(reader[Feld.IDX]);
                ds.Gerät = (reader[Feld.Gerät]).ToString();

                reader.Close();
                reader.Dispose();

                return true;

            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                return false;
            }
        }


        /// <summary>
        /// Löscht einen Satz über den Index
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                // Returns true whether or not a row with this index existed.
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Tabelle_INV_HW_Geräte.Feld.IDX, idx);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
