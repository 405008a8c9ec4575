/*
 * Maps the SQLite table INV_COMPUTER, with one row per computer index holding a Guid, a date text
 * and a version text, to and from the struct TypDS. Every method takes a SQLiteCommand or
 * SQLiteConnection owned by the caller and runs one statement. A method that uses a command
 * overwrites its CommandText first. Success comes back as a bool, and any exception becomes false.
 * Create must run first so the table exists, and it also registers the table with Tabelle_Version.
 * Lookups by computer index read only the first matching row, while the list select appends every
 * row to a list supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

namespace SQL_Library
{
    #region Klasse Tabelle_INV_Computer

    /// <summary>
    /// Tabelle INV_COMPUTER
    /// </summary>
    public class Tabelle_INV_Computer
    {
        #region Konstanten
        /// <summary>
        /// Table name, placed into every statement below through String.Format placeholder {0}.
        /// </summary>
        public const string TABELLE = "INV_COMPUTER";
        #endregion

        #region Klasse Feld
        //Felder
        public class Feld
        {
            /// <summary>
            /// Column names. The same strings are used in CREATE, INSERT, UPDATE and WHERE text and
            /// as keys when reading reader or DataRow values, so changing one here changes the
            /// schema and every query together.
            /// </summary>
            public const String IDX = "IDX";
            public const String IDX_COMPUTER = "IDX_Computer";
            public const String GUID = "Guid";
            public const String DATUM = "Datum";
            public const String VERSION = "Version";
        }
        #endregion

        #region Struct TypDS
        //Datensatz
        public struct TypDS
        {
            /// <summary>
            /// Primary key filled by AUTOINCREMENT. Insert ignores it, while Update and Delete use
            /// it to find the row.
            /// </summary>
            public int IDX;         //IDX der Tabelle
            public int IDX_Computer;   //IDX des Computers
            /// <summary>
            /// Stored in an INTEGER column and read back with Convert.ToUInt32, so a stored value
            /// below zero or above uint.MaxValue makes the read throw and the select return false.
            /// </summary>
            public uint Guid;          //PC-Guid
            /// <summary>
            /// Datum and Version are written through parameters, so null is stored as an empty
            /// string. Reads also give an empty string for a NULL column, because Convert.ToString
            /// turns DBNull into empty text.
            /// </summary>
            public string Datum;       //Datum des Records
            public string Version;     //Version des Programmes
        };
        #endregion

        /// <summary>
        /// Tabelle erstellen
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Create(SQLiteCommand command)
        {
            // Placeholders {1} and {2} carry the type names TEXT and INTEGER. IDX_Computer and
            // Guid become INTEGER columns, and Datum and Version become TEXT columns. IF NOT
            // EXISTS lets Create run again on an existing database without error.
            try
            {
                //Tabelle erstellen
                command.CommandText = String.Format("CREATE TABLE IF NOT EXISTS {0} " +
                                    @"(
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {2},
                                        {5} {2},
                                        {6} {1},
                                        {7} {1}
                                    )", TABELLE, "TEXT", "INTEGER", Feld.IDX, Feld.IDX_COMPUTER, Feld.GUID, Feld.DATUM, Feld.VERSION);
                command.ExecuteNonQuery();

                //Version speichern
                if (!Tabelle_Version.SetFirst(command, TABELLE, 0, 1, "First"))
                {
                    // The table already exists at this point, so a false result from SetFirst
                    // leaves the table in place while Create still reports failure.
                    return false;
                }

                //Ok
                return true;
            }
            catch
            {
                //Fehler
                return false;
            }
        }


        //Insert
        /// <summary>
        /// Daten in Tabelle einfügen
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <param name="ds">Datensatz TypDS</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Insert(SQLiteCommand command, TypDS ds)
        {
            // IDX is left out of the column list so SQLite assigns the next key. For IDX_Computer
            // 7 and Guid 42 the text becomes VALUES ('7', '42', @Datum, @Version), and INTEGER
            // affinity stores the quoted numbers as integers.
            try
            {
                //Insert
                command.CommandText = String.Format("INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ('{5}', '{6}', @Datum, @Version)", TABELLE,
                    Feld.IDX_COMPUTER, Feld.GUID, Feld.DATUM, Feld.VERSION,
                    ds.IDX_Computer, ds.Guid);
                // The same command object serves many calls, so earlier parameters are cleared
                // before the two this statement names are added.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Datum", ds.Datum ?? String.Empty);
                command.Parameters.AddWithValue("@Version", ds.Version ?? String.Empty);
                command.ExecuteNonQuery();

                //Ok
                return true;
            }
            catch
            {
                return false;
            }
        }

        //Update
        /// <summary>
        /// Update der Daten in der Tabelle
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <param name="ds">Datensatz TypDS</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Update(SQLiteCommand command, TypDS ds)
        {
            // Rewrites all four data columns of the row whose IDX equals ds.IDX. If no row has
            // that key, nothing changes and true is still returned, because the affected row count
            // is not checked.
            try
            {
                //Update
                command.CommandText = String.Format(@"UPDATE {0} SET 
                                    '{3}'='{7}', 
                                    '{4}'='{8}', 
                                    '{5}'=@Datum, 
                                    '{6}'=@Version  WHERE {1}={2}", TABELLE, Feld.IDX, ds.IDX, Feld.IDX_COMPUTER, Feld.GUID, Feld.DATUM, Feld.VERSION,
                    ds.IDX_Computer, ds.Guid);
                // Clears parameters left by earlier statements on the shared command before
                // binding Datum and Version.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Datum", ds.Datum ?? String.Empty);
                command.Parameters.AddWithValue("@Version", ds.Version ?? String.Empty);
                command.ExecuteNonQuery();

                //Ok
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Der idxComputer wird gesucht
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="ds">Datensatz mit der gesuchten Idx des Computers</param>
        /// <returns>true => Datensatz vorhanden, false => Datensatz nicht vorhanden</returns>
        public static bool Select_IdxComputer(SQLiteCommand command, ref TypDS ds)
        {
            // Declared outside try so the catch block can close a reader that was opened before
            // the failure.
            SQLiteDataReader reader = null;
            try
            {
                //Select
                command.CommandText = String.Format("SELECT * FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, ds.IDX_Computer);

                //Reader
                reader = command.ExecuteReader();
                
                //Ersten Datensatz lesen
                reader.Read();

                //Daten übergeben
                ds = new TypDS();
                // When no row matches, Read returns false and this first field access throws, so
                // the method returns false. By then ds has been reset to a default struct, so the
                // caller's IDX_Computer reads 0 afterwards.
                ds.IDX = Convert.ToInt32(reader[Feld.IDX]);
                ds.IDX_Computer = Convert.ToInt32(reader[Feld.IDX_COMPUTER]);
                ds.Guid = Convert.ToUInt32(reader[Feld.GUID]);
                ds.Datum = Convert.ToString(reader[Feld.DATUM]);
                ds.Version = Convert.ToString(reader[Feld.VERSION]);

                //reader schliessen
                reader.Close();
                reader.Dispose();


                //Ok
                return true;
            }
            catch
            {
                //reader schliessen
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                //Fehler
                return false;
            }
        }





        /// <summary>
        /// Alle Datensätze selektieren
        /// </summary>
        /// <param name="connection">Verbindung SQLiteConnection</param>
        /// <param name="list">Ergebnisliste</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select__All(SQLiteConnection connection, ref List<TypDS> list)
        {
            //sql-Abfrage
            String sqlAbfrage = String.Format("SELECT * FROM {0}", TABELLE);

            // Delegates to SelectList, which appends to the list instead of clearing it.
            return SelectList(connection, sqlAbfrage, ref list);
        }


        /// <summary>
        /// Runs any SELECT text through a data adapter into a DataTable, then converts each row to
        /// TypDS. The result must contain the five Feld columns by these names, otherwise the
        /// indexer throws and false is returned.
        /// </summary>
        public static bool SelectList(SQLiteConnection connection, String sqlAbfrage, ref List<TypDS> list)
        {
            try
            {

                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                foreach (DataRow row in dt.Rows)
                {
                    TypDS ds = new TypDS();
                    // A NULL in an integer column makes Convert throw. The rows appended before
                    // that row stay in list even though the method returns false.
                    ds.IDX = Convert.ToInt32(row[Feld.IDX]);
                    ds.IDX_Computer = Convert.ToInt32(row[Feld.IDX_COMPUTER]);
                    ds.Guid = Convert.ToUInt32(row[Feld.GUID]);
                    ds.Datum = Convert.ToString(row[Feld.DATUM]);
                    ds.Version = Convert.ToString(row[Feld.VERSION]);

                    // list must be created by the caller. A null list throws here only when at
                    // least one row exists; an empty result returns true without touching it.
                    list.Add(ds);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the result of Read, which is true only when at least one row has the given
        /// computer index. The value is read before the reader is closed.
        /// </summary>
        public static bool Check_Idx(SQLiteCommand command, int idxComputer)
        {
            SQLiteDataReader reader = null;
            try
            {
                //Programm
                command.CommandText = String.Format("SELECT * FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);

                //Ausführen
                reader = command.ExecuteReader();

                //Ersten Datensatz lesen
                bool vorhanden = reader.Read();

                //reader schliessen
                reader.Close();
                reader.Dispose();

                return vorhanden;
            }
            catch
            {
                //reader schliessen
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                //Fehler
                return false;
            }
        }





        /// <summary>
        /// Removes the single row with primary key idx. A key that does not exist deletes nothing
        /// and still returns true.
        /// </summary>
        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                command.CommandText = String.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX, idx);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every row of the given computer, matching on IDX_Computer rather than the
        /// primary key.
        /// </summary>
        public static bool Delete_IdxComputer(SQLiteCommand command, int idx)
        {
            try
            {
                command.CommandText = String.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idx);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
    #endregion
}
