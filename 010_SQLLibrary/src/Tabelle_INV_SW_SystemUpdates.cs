/*
 * Records which system or security updates belong to which computer: each row pairs an
 * IDX_Computer with an update text, keyed by an autoincrement IDX. Single-row reads take a
 * caller-supplied SQLiteCommand, rewrite its CommandText and Parameters and share the reader logic
 * in Select. The list reads build their own SQLiteDataAdapter on a connection and append every
 * returned row to the caller's list. Insert checks the computer/update pair with
 * Select_ComputerUpdate first, so each pair is stored once, and deletions work by row index or by
 * computer. Create must run first, and SQL errors come back as false.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Tabelle mit Systemupdates/Security Updates bzw Optional Updates (kb Nummern)
    /// </summary>
    public class Tabelle_INV_SW_SystemUpdates
    {
        public const string TABELLE = "INV_SW_SYSTEMUPDATE";

        /// <summary>
        /// Create declares no foreign key, so IDX_Computer is just a number and its rows stay when
        /// the computer itself is removed, until Delete_Computer is called for it.
        /// </summary>
        public struct TypDS
        {
            public int IDX;
            public int IDX_Computer;
            public string Update;
        }

        public class Feld
        {
            public const string IDX = "IDX";
            public const string IDX_COMPUTER = "IDX_Computer";
            /// <summary>
            /// The column is named SystemUpdate while the struct field is Update; readers index
            /// rows by this constant.
            /// </summary>
            public const string UPDATE =  "SystemUpdate";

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
                // IDX_Computer gets {2}, INTEGER, and SystemUpdate gets {1}, TEXT; IF NOT EXISTS
                // keeps existing rows.
                command.CommandText = string.Format(

                                     @"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {2},
                                        {5} {1}
                                    )",
                                         TABELLE,
                                         "TEXT",
                                         "INTEGER",
                                         Feld.IDX,
                                         Feld.IDX_COMPUTER,
                                         Feld.UPDATE
                                        );

                command.ExecuteNonQuery();

                // Failure to register the table via Tabelle_Version.SetFirst makes Create return
                // false.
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
        /// Fügt Updates hinzu, optional
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Insert( SQLiteCommand command, TypDS ds)
        {
            try
            {

                // Select_ComputerUpdate resets its ref argument even on a miss, so the check runs
                // on a copy and the INSERT uses the caller's values.
                TypDS dsTest = ds;

                // The duplicate check is per pair: the same update for computer 7 and computer 8
                // gives two rows, but the same update twice for computer 7 gives one.
                if (Select_ComputerUpdate( command, ref dsTest))
                {
                    return true;
                }

                // The computer index goes into the text in quotes while the update text is a
                // parameter; with INTEGER affinity the quoted '7' is stored as the integer 7.
                command.CommandText = string.Format
                    (
                    "INSERT INTO {0} ({1}, {2}) VALUES ('{3}', @Update)",
                    TABELLE,
                    Feld.IDX_COMPUTER,
                    Feld.UPDATE,
                    ds.IDX_Computer
                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Update", ds.Update ?? string.Empty);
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

            // The quoted index is converted by INTEGER affinity, so '12' matches IDX 12.
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{2}'", TABELLE, Tabelle_INV_SW_SystemUpdates.Feld.IDX, ds.IDX);

            return Select(command, ref ds);
        }

        /// <summary>
        /// Searches one update across all computers; when several computers have it, only the first
        /// row returned is read into ds.
        /// </summary>
        public static bool Select_Update(SQLiteCommand command, ref TypDS ds)
        {

            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}=@Update", TABELLE,  Feld.UPDATE);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Update", ds.Update ?? string.Empty);

            return Select(command, ref ds);
        }

        /// <summary>
        /// Selektiert alle Sätz von einem Computer
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="idxComputer"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Select_IdxComputer(SQLiteConnection connection, int idxComputer, ref List<TypDS> list)
        {
            try
            {
                // Fill opens the connection if it is closed, loads all matching rows into dtable
                // and closes it again, before any conversion starts.
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter
                    (

                            string.Format("SELECT * FROM {0} WHERE {1}={2}",
                            TABELLE,
                            Feld.IDX_COMPUTER,
                            idxComputer
                            ),

                            connection
                    );

                DataTable dtable = new DataTable();

                myAdapter.Fill(dtable);

                // Rows are appended without clearing the list first; if a conversion throws
                // midway, rows added before stay in the list and the method returns false.
                foreach (DataRow tRow in dtable.Rows)
                {
                    TypDS ds = new TypDS();

                    ds.IDX = System.Convert.ToInt32(tRow[Feld.IDX]);
                    // A NULL IDX_Computer arrives as DBNull, which Convert.ToInt32 rejects with an
                    // exception, ending the read with false.
                    ds.IDX_Computer = System.Convert.ToInt32(tRow[Feld.IDX_COMPUTER]);
                    // Convert.ToString turns a NULL update text into an empty string.
                    ds.Update = System.Convert.ToString(tRow[Feld.UPDATE]);
                    list.Add(ds);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Select_ComputerUpdate(SQLiteCommand command, ref TypDS ds)
        {

            // Placeholder {3} carries ds.IDX_Computer and {2} the SystemUpdate column; for
            // IDX_Computer 7 the filter reads IDX_Computer='7' AND SystemUpdate=@Update.
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1}='{3}' AND {2}=@Update", TABELLE, Feld.IDX_COMPUTER, Feld.UPDATE, ds.IDX_Computer);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Update", ds.Update ?? string.Empty);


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

                // With no matching row the column access below throws and the catch returns false,
                // so false covers both a miss and an SQL error.
                reader.Read();

                // The caller's ds is replaced before reading, so after a miss it holds default
                // values.
                ds = new TypDS();

                ds.IDX = System.Convert.ToInt32(reader[Feld.IDX]);
                ds.IDX_Computer = System.Convert.ToInt32(reader[Feld.IDX_COMPUTER]);
                ds.Update = (reader[Feld.UPDATE]).ToString();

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
        /// Selektiert alle Systemupdates
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Select_All(SQLiteConnection connection, ref List<TypDS> list)
        {
            try
            {
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter
                    (

                            string.Format
                                (
                                "SELECT * FROM {0}",
                                Tabelle_INV_SW_SystemUpdates.TABELLE
                                ),

                            connection
                    );

                DataTable dtable = new DataTable();

                myAdapter.Fill(dtable);

                // Like Select_IdxComputer, this appends to whatever the list already holds.
                foreach (DataRow tRow in dtable.Rows)
                {
                    TypDS ds = new TypDS();

                    ds.IDX = System.Convert.ToInt32(tRow[Feld.IDX]);
                    ds.IDX_Computer = System.Convert.ToInt32(tRow[Feld.IDX_COMPUTER]);
                    ds.Update = System.Convert.ToString(tRow[Feld.UPDATE]);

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
        /// Löscht einen Satz über den Index
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                // Removes at most one row, because IDX is the primary key; true is returned even
                // if none matched.
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Tabelle_INV_SW_SystemUpdates.Feld.IDX, idx);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Löscht einen Computer aus der Tabelle 
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxComputer"></param>
        /// <returns></returns>
        public static bool Delete_Computer(SQLiteCommand command, int idxComputer)
        {
            try
            {
                // Removes every update row of the computer; a computer without rows still yields
                // true.
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Tabelle_INV_SW_SystemUpdates.Feld.IDX_COMPUTER, idxComputer);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Löscht einen Computer aus der Tabelle 
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public static bool Delete_IdxComputer(SQLiteCommand command, int idx)
        {
            try
            {
                // Builds the same DELETE as Delete_Computer, so idx is compared with IDX_Computer
                // and removes all rows of that computer, not the row whose IDX is idx.
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Tabelle_INV_SW_SystemUpdates.Feld.IDX_COMPUTER, idx);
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
