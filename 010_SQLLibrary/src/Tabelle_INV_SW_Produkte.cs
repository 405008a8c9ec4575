/*
 * Maps the SQLite table INV_SW_PRODUKTE, a list of software entries identified by name and version
 * text, to TypDS. Insert looks up the name and version pair through Select_NameVersion and writes
 * a new row only when that lookup returns false. Select_Idx and Select_NameVersion prepare the
 * caller's SQLiteCommand and hand it to Select, which reads the first resulting row into ds.
 * Select_All appends every row to a list supplied by the caller. Each method turns exceptions into
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

namespace SQL_Library
{
    #region Klasse Tabelle_INV_SW_Produkte

    /// <summary>
    /// Tabelle INV_SW_PRODUKTE
    /// </summary>
    public class Tabelle_INV_SW_Produkte
    {
        #region Konstanten
        public const string TABELLE = "INV_SW_PRODUKTE";
        #endregion

        #region Klasse Feld
        //Felder
        public class Feld
        {
            public const String IDX = "IDX";
            /// <summary>
            /// Name and Version are TEXT columns and are always written and searched through
            /// parameters.
            /// </summary>
            public const String Name = "Name";
            public const String Version = "Version";
        }
        #endregion

        #region Struct TypDS
        //Datensatz
        public struct TypDS
        {
            /// <summary>
            /// Primary key from AUTOINCREMENT, used by Update, Select_Idx and Delete.
            /// </summary>
            public int IDX;                 //IDX der Tabelle
            public string Name;              //Name der Software
            public string Version;              //Version der Software
        };
        #endregion

        /// <summary>
        /// Tabelle erstellen
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Create(SQLiteCommand command)
        {
            // Only IDX is an integer. Name and Version both take placeholder {1}, TEXT.
            try
            {
                //Tabelle erstellen
                command.CommandText = String.Format("CREATE TABLE IF NOT EXISTS {0} " +
                                    @"(
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {1},
                                        {5} {1}
                                    )", TABELLE, "TEXT", "INTEGER", Feld.IDX, Feld.Name, Feld.Version);
                command.ExecuteNonQuery();

                //Version speichern
                if (!Tabelle_Version.SetFirst(command, TABELLE, 0, 1, "First"))
                {
                    // The table exists already when this fails, but Create still returns false.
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
            try
            {
                //Vorhandenen Datensatz suchen
                TypDS dsWork = ds;
                // The lookup receives a copy because Select overwrites its ref argument. A match
                // means the entry already exists and counts as success: inserting Name A, Version
                // B twice leaves one row.
                if (Select_NameVersion(command, ref dsWork))
                {
                    return true;
                }

                //Insert
                command.CommandText = String.Format("INSERT INTO {0} ({1}, {2}) VALUES (@Name, @Version)", TABELLE,
                    Feld.Name, Feld.Version);
                // Select_NameVersion bound @Name and @Version for its query. They are cleared and
                // bound again so the INSERT gets the values from ds.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Name", ds.Name ?? String.Empty);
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
        /// Update der Daten in der Tabelle
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <param name="ds">Datensatz TypDS</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Update(SQLiteCommand command, TypDS ds)
        {
            // Rewrites both text columns of the row with key ds.IDX. An IDX with no row changes
            // nothing and still returns true.
            try
            {
                //Update
                command.CommandText = String.Format(@"UPDATE {0} SET 
                                    '{2}'=@Name, 
                                    '{3}'=@Version  WHERE {1}={4}", TABELLE, Feld.IDX, Feld.Name, Feld.Version,
                    ds.IDX);
                // Clears parameters from earlier statements on the shared command before binding
                // Name and Version.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Name", ds.Name ?? String.Empty);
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
        /// Select der Tabelle
        /// </summary>
        /// <param name="ds">Datensatz TypDS</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select_Idx(SQLiteCommand command, ref TypDS ds)
        {
            //Programm
            command.CommandText = String.Format("SELECT * FROM {0} WHERE {1}='{2}'", TABELLE, Feld.IDX, ds.IDX);
            // The key is compared as a quoted value, for example IDX='5' for IDX 5, which INTEGER
            // affinity converts for the comparison.
            return Select(command, ref ds);
        }

        /// <summary>
        /// Select der Tabelle
        /// </summary>
        /// <param name="ds">Datensatz TypDS</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select_NameVersion(SQLiteCommand command, ref TypDS ds)
        {
            //Programm
            command.CommandText = String.Format("SELECT * FROM {0} WHERE {1}=@Name AND {2}=@Version", TABELLE, Feld.Name, Feld.Version);
            // Name and Version must match exactly as bound. A null field is searched as an empty
            // string, the same value Insert stores for null.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Name", ds.Name ?? String.Empty);
            command.Parameters.AddWithValue("@Version", ds.Version ?? String.Empty);
            return Select(command, ref ds);
        }


        /// <summary>
        /// Select der Tabelle
        /// </summary>
        /// <param name="list">Ergebnisliste</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select_All(SQLiteConnection connection, ref List<TypDS> list)
        {
            try
            {
                // Reads the whole table into a DataTable and appends one TypDS per row to list
                // without clearing it.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(String.Format("SELECT * FROM {0}", TABELLE), connection);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                foreach (DataRow row in dt.Rows)
                {
                    TypDS ds = new TypDS();
                    ds.IDX = Convert.ToInt32(row[Feld.IDX]);
                    ds.Name = Convert.ToString(row[Feld.Name]);
                    ds.Version = Convert.ToString(row[Feld.Version]);
                    // A null list throws here only when rows exist. An empty table returns true.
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
        /// Ersten Datensatz der Abfrage lesen
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand mit der Abfrage</param>
        /// <param name="ds">Datensatz TypDS</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select(SQLiteCommand command, ref TypDS ds)
        {
            //reader
            SQLiteDataReader reader = null;

            try
            {
                // Reads only the first row of whatever query the caller placed in CommandText, so
                // that result must contain the IDX, Name and Version columns.
                reader = command.ExecuteReader();

                //Erster Datensatz
                reader.Read();

                //Einlesen
                ds = new TypDS();
                // When the query returns no row, Read returned false and this read throws. The
                // method then returns false with ds reset to a default struct whose Name and
                // Version are null.
                ds.IDX = Convert.ToInt32(reader[Feld.IDX]);
                // ToString on the indexer value gives an empty string for a NULL column, because
                // DBNull converts to empty text.
                ds.Name = reader[Feld.Name].ToString();
                ds.Version = reader[Feld.Version].ToString();

                //reader schliessen
                reader.Close();
                reader.Dispose();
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
        /// Deletes one entry by primary key; this statement changes no other table.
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


    }
    #endregion
}
