/*
 * Keeps hardware properties in an SQLite table as rows of Key, Anzeige and Value text plus an
 * autoincrement IDX, using static methods that each work on a SQLiteCommand handed in by the
 * caller. Every method overwrites the command's CommandText, and the parameterized ones clear and
 * refill its Parameters, so the same command can be passed from call to call. Create has to run
 * first so the table exists. Insert calls Select_Value, which hands the prepared command to
 * Select, so rows that already exist are skipped. Errors raised while executing SQL are caught and
 * reported as false.
 */
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Tabelle mit Hardware-Eigenschaften (Schlüssel, Anzeige, Wert)
    /// </summary>
    public class Tabelle_INV_HW_Eigenschaften
    {
        public const string TABELLE = "INV_HW_EIGENSCHAFTEN";

        /// <summary>
        /// One table row in memory; IDX is only filled by Select, while Insert ignores it and lets
        /// the database assign it.
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public string Key;
            public string Anzeige;
            public string Value;
        }

        /// <summary>
        /// Column names used to build every statement; because Create uses IF NOT EXISTS, changing
        /// one here does not alter an existing table, and lookups by the new name would then fail.
        /// </summary>
        public class Feld
        {
            public const string IDX = "IDX";
            public const string Key = "Key";
            public const string Anzeige = "Anzeige";
            public const string Value = "Value";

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
                // IF NOT EXISTS leaves an existing table and its rows untouched, so Create can run
                // on every start; Key, Anzeige and Value all receive {1}, i.e. TEXT.
                command.CommandText = string.Format(

                                     @"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {1},
                                        {5} {1},
                                        {6} {1}
                                    )",
                                         TABELLE,
                                         "TEXT",
                                         "INTEGER",
                                         Feld.IDX,
                                         Feld.Key,
                                         Feld.Anzeige,
                                         Feld.Value

                                        );

                command.ExecuteNonQuery();

                // A false result from Tabelle_Version.SetFirst makes Create report failure even
                // though the table itself was already created.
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
        /// Fügt eine Eigenschaft hinzu, falls noch nicht vorhanden
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, TypDS ds)
        {
            try
            {

                // Select replaces its ref argument with a new TypDS even when nothing matches, so
                // the lookup runs on a copy and the INSERT below still sees the caller's values.
                TypDS ds2 = ds;

                // An existing row with the same Key, Anzeige and Value counts as success without
                // inserting; calling Insert twice with Key "CPU", Anzeige "Prozessor", Value "x64"
                // leaves one row.
                if (Select_Value(command, ref ds2))
                {
                    return true;
                }

                command.CommandText = string.Format
                    (
                    "INSERT INTO {0} ({1}, {2}, {3}) VALUES (@Key, @Value, @Anzeige)",
                    TABELLE,
                    Feld.Key,
                    Feld.Value,
                    Feld.Anzeige
                    );
                // Drops the parameters Select_Value left on the shared command before adding the
                // INSERT's own set.
                command.Parameters.Clear();
                // Null becomes an empty string here just as in Select_Value, so a later duplicate
                // check with the same null field finds this row.
                command.Parameters.AddWithValue("@Key", ds.Key ?? string.Empty);
                command.Parameters.AddWithValue("@Value", ds.Value ?? string.Empty);
                command.Parameters.AddWithValue("@Anzeige", ds.Anzeige ?? string.Empty);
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

            // The index is written into the text in quotes; since IDX has INTEGER affinity, SQLite
            // turns '5' into 5 before comparing, so ds.IDX = 5 still finds row 5.
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{2}'", TABELLE , Tabelle_INV_HW_Eigenschaften.Feld.IDX, ds.IDX);

            return Select(command, ref ds);
        }

        /// <summary>
        /// Selektiert einen Satz über den Wert
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Select_Value(SQLiteCommand command, ref TypDS ds)
        {
            // All three columns must match exactly with no case folding, so "CPU" and "cpu" count
            // as different properties.
            command.CommandText = string.Format
                (
                
                "SELECT * FROM {0} WHERE {1}=@Key AND {2}=@Anzeige AND {3}=@Value", 
                TABELLE, 
                Feld.Key,
                Feld.Anzeige,
                Feld.Value
                
                );
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Key", ds.Key ?? string.Empty);
            command.Parameters.AddWithValue("@Anzeige", ds.Anzeige ?? string.Empty);
            command.Parameters.AddWithValue("@Value", ds.Value ?? string.Empty);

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

                // With no matching row, Read leaves no current row and the column access below
                // throws, so the catch returns false; false therefore means either no match or an
                // SQL error, and with several matches only the first is read.
                reader.Read();

                ds = new TypDS();

                // SQLite hands integers back as 64-bit values, so Convert.ToInt32 narrows them to
                // the struct's int.
                ds.IDX = System.Convert.ToInt32(reader[Feld.IDX]);
                ds.Key = (reader[Feld.Key]).ToString();
                ds.Anzeige = (reader[Feld.Anzeige]).ToString();
                ds.Value = (reader[Feld.Value]).ToString();

                reader.Close();
                reader.Dispose();

                return true;

            }
            catch
            {
                // reader is still null when ExecuteReader itself threw, so there is nothing to
                // close.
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
                // Succeeds even when no row has this index, since the affected-row count is not
                // checked.
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Tabelle_INV_HW_Eigenschaften.Feld.IDX, idx);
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
