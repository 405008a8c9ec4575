/*
 * Maps the SQLite table INV_SW_COMPUTER to TypDS. Each row links a computer index to a software
 * index together with an install date text. Insert first calls Select_IdxComputerIdxSoftware on
 * the same SQLiteCommand and adds a row only when that lookup returns false, so a pair already
 * stored is not added again through Insert. Update rewrites a row by its IDX, and the two list
 * selects filter by computer or by software and append to a caller list. The deletes remove all
 * rows of a computer. Every method returns false on any exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

namespace SQL_Library
{
    #region Klasse Tabelle_INV_SW_Computer

    /// <summary>
    /// Tabelle INV_SW_COMPUTER
    /// </summary>
    public class Tabelle_INV_SW_Computer
    {
        #region Konstanten
        public const string TABELLE = "INV_SW_COMPUTER";
        #endregion

        #region Klasse Feld
        //Felder
        public class Feld
        {
            public const String IDX = "IDX";
            public const String IDX_COMPUTER = "IDX_Computer";
            public const String IDX_SOFTWARE = "IDX_Software";
            public const String INSTALL_DATA = "InstallData";
        }
        #endregion

        #region Struct TypDS
        //Datensatz
        public struct TypDS
        {
            /// <summary>
            /// Primary key from AUTOINCREMENT, used only by Update to find the row.
            /// </summary>
            public int IDX;                 //IDX der Tabelle
            public int IDX_Computer;        //IDX des Computers
            public int IDX_Software;        //IDX der Software
            /// <summary>
            /// Written through a parameter so the text is stored as given, and null becomes an
            /// empty string. Reading a NULL gives an empty string through Convert.ToString.
            /// </summary>
            public string InstallData;      //Install-Datum
        };
        #endregion

        /// <summary>
        /// Tabelle erstellen
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Create(SQLiteCommand command)
        {
            // The computer and software indexes use {2}, INTEGER, and the install date uses {1},
            // TEXT.
            try
            {
                //Tabelle erstellen
                command.CommandText = String.Format("CREATE TABLE IF NOT EXISTS {0} " +
                                    @"(
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {2},
                                        {5} {2},
                                        {6} {1}
                                    )", TABELLE, "TEXT", "INTEGER", Feld.IDX, Feld.IDX_COMPUTER, Feld.IDX_SOFTWARE, Feld.INSTALL_DATA);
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
            // The lookup gets the copy dsWork because it overwrites its ref argument, so ds keeps
            // the caller's values for the INSERT. An existing pair counts as success: a second
            // Insert for computer 3 and software 8 returns true without adding a row.
            try
            {
                //Work
                TypDS dsWork = ds;

                //Werte vergleichen
                if (Select_IdxComputerIdxSoftware(command, ref dsWork))
                {
                    //Datensatz schon vorhanden
                    return true;
                }

                //Insert
                command.CommandText = String.Format("INSERT INTO {0} ({1}, {2}, {3}) VALUES ('{4}', '{5}', @InstallData)", TABELLE,
                    Feld.IDX_COMPUTER, Feld.IDX_SOFTWARE, Feld.INSTALL_DATA,
                    ds.IDX_Computer, ds.IDX_Software);
                // The lookup changed CommandText but bound no parameters. Clearing here drops any
                // left from earlier statements before @InstallData is added.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@InstallData", ds.InstallData ?? String.Empty);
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
            // Matches the row by IDX and rewrites all three data columns. Changing the computer or
            // software index here does not go through the pair check that Insert does.
            try
            {
                //Update
                command.CommandText = String.Format(@"UPDATE {0} SET 
                                    '{2}'='{6}', 
                                    '{3}'='{7}', 
                                    '{4}'=@InstallData  WHERE {1}={5}", TABELLE, Feld.IDX, Feld.IDX_COMPUTER, Feld.IDX_SOFTWARE, Feld.INSTALL_DATA,
                    ds.IDX, ds.IDX_Computer, ds.IDX_Software);
                // Clears parameters from earlier statements on the shared command before binding
                // the install date.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@InstallData", ds.InstallData ?? String.Empty);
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
        /// Die Selektierung der Werte
        /// </summary>
        /// <param name="connection">Verbindung SQLiteConnection</param>
        /// <param name="list">Ergebnisliste</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select_IdxComputer(SQLiteConnection connection, int idxComputer, ref List<TypDS> list)
        {
            // Builds the WHERE clause from the integer, fills a DataTable and appends one TypDS
            // per row to list without clearing it. A conversion failure returns false but keeps
            // the rows already appended.
            try
            {
                //Lesen
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(String.Format("SELECT * FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer), connection);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                foreach (DataRow row in dt.Rows)
                {
                    TypDS dsWork = new TypDS();
                    dsWork.IDX = Convert.ToInt32(row[Feld.IDX]);
                    dsWork.IDX_Computer = Convert.ToInt32(row[Feld.IDX_COMPUTER]);
                    dsWork.IDX_Software = Convert.ToInt32(row[Feld.IDX_SOFTWARE]);
                    dsWork.InstallData = Convert.ToString(row[Feld.INSTALL_DATA]);

                    list.Add(dsWork);
                }

                //Ok
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Die Selektierung der Werte
        /// </summary>
        /// <param name="connection">Verbindung SQLiteConnection</param>
        /// <param name="list">Ergebnisliste</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select_IdxSoftware(SQLiteConnection connection, int idxSoftware, ref List<TypDS> list)
        {
            // Same steps as Select_IdxComputer but filtered by IDX_Software, listing every
            // computer linked to one software entry.
            try
            {
                //Lesen
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(String.Format("SELECT * FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_SOFTWARE, idxSoftware), connection);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                foreach (DataRow row in dt.Rows)
                {
                    TypDS dsWork = new TypDS();
                    dsWork.IDX = Convert.ToInt32(row[Feld.IDX]);
                    dsWork.IDX_Computer = Convert.ToInt32(row[Feld.IDX_COMPUTER]);
                    dsWork.IDX_Software = Convert.ToInt32(row[Feld.IDX_SOFTWARE]);
                    dsWork.InstallData = Convert.ToString(row[Feld.INSTALL_DATA]);

                    list.Add(dsWork);
                }

                //Ok
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Die Selektierung der Werte
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <param name="ds">Datensatz TypDS</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select_IdxComputerIdxSoftware(SQLiteCommand command, ref TypDS ds)
        {
            // The two indexes are compared as quoted values, for example IDX_Computer='3' AND
            // IDX_Software='8'. The INTEGER affinity of these columns converts the literals before
            // comparing.
            command.CommandText = String.Format("SELECT * FROM {0} WHERE {1}='{3}' AND {2}='{4}'", TABELLE, Feld.IDX_COMPUTER, Feld.IDX_SOFTWARE, ds.IDX_Computer, ds.IDX_Software);

            //reader
            SQLiteDataReader reader = null;

            try
            {
                reader = command.ExecuteReader();

                //Erster Datensatz
                reader.Read();

                //Einlesen
                ds = new TypDS();
                // If no row matches, Read returned false and this access throws, so false is
                // returned with ds already reset to a default struct. Insert relies on this false
                // to decide that the pair is new.
                ds.IDX = Convert.ToInt32(reader[Feld.IDX]);
                ds.IDX_Computer = Convert.ToInt32(reader[Feld.IDX_COMPUTER]);
                ds.IDX_Software = Convert.ToInt32(reader[Feld.IDX_SOFTWARE]);
                ds.InstallData = Convert.ToString(reader[Feld.INSTALL_DATA]);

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
                    // Closes the reader opened before the exception, then the method reports
                    // false.
                    reader.Close();
                    reader.Dispose();
                }
                //Fehler
                return false;
            }
        }


        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Delete(SQLiteCommand command, int idxComputer)
        {
            // Removes every software link of the given computer in one statement.
            try
            {
                //Delete
                command.CommandText = String.Format("DELETE FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);
                command.ExecuteNonQuery();

                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the same statement as Delete, matching IDX_Computer rather than the row key.
        /// </summary>
        public static bool Delete_IdxComputer(SQLiteCommand command, int idx)
        {
            try
            {
                //Delete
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
