/*
 * Maps the SQLite table INV_HW_COMPUTER to TypDS. Each row links a computer index to a product
 * index, a number and a property index, all stored as integers. Create builds the table and
 * registers it with Tabelle_Version, and Insert and Update write whole records through the
 * caller's SQLiteCommand. The three filtered Select overloads only build a WHERE clause and pass
 * the text on to the string overload. That overload fills a DataTable and appends the converted
 * rows to the caller's list. Each method catches every exception and returns false instead.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

namespace SQL_Library
{
    #region Klasse Tabelle_INV_HW_Computer

    /// <summary>
    /// Tabelle INV_HW_COMPUTER
    /// </summary>
    public class Tabelle_INV_HW_Computer
    {
        #region Konstanten
        public const string TABELLE = "INV_HW_COMPUTER";
        #endregion

        #region Klasse Feld
        //Felder
        public class Feld
        {
            public const String IDX = "IDX";
            public const String IDX_COMPUTER = "IDX_Computer";
            public const String IDX_PRODUKT = "IDX_Produkt";
            public const String NUMMER = "Nummer";
            public const String IDX_EIGENSHAFT = "IDX_Eigenschaft";
        }
        #endregion

        #region Struct TypDS
        //Datensatz
        public struct TypDS
        {
            /// <summary>
            /// All five fields map to INTEGER columns, and IDX is assigned by SQLite on insert.
            /// </summary>
            public int IDX;
            public int IDX_Computer;
            public int IDX_Produkt;
            public int Nummer;
            public int IDX_Eigenschaft;
        };
        #endregion

        /// <summary>
        /// Tabelle erstellen
        /// </summary>
        /// <param name="command">Befehl SQLiteCommand</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Create(SQLiteCommand command)
        {
            // Only the INTEGER placeholder {2} appears among the column types, so all four data
            // columns are integers.
            try
            {
                //Tabelle erstellen
                command.CommandText = String.Format("CREATE TABLE IF NOT EXISTS {0} " +
                                    @"(
                                        {3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {4} {2},
                                        {5} {2},
                                        {6} {2},
                                        {7} {2}
                                    )", TABELLE, "TEXT", "INTEGER", Feld.IDX, Feld.IDX_COMPUTER, Feld.IDX_PRODUKT, Feld.NUMMER, Feld.IDX_EIGENSHAFT);
                command.ExecuteNonQuery();

                //Version speichern
                if (!Tabelle_Version.SetFirst(command, TABELLE, 0, 1, "First"))
                {
                    // The table is already created when this fails, yet Create reports false.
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
            // Values are written as quoted numbers: IDX_Computer 3, IDX_Produkt 12, Nummer 0 and
            // IDX_Eigenschaft 5 give VALUES ('3', '12', '0', '5'), stored as integers by column
            // affinity. No lookup runs first, so inserting the same values twice creates two rows.
            try
            {
                //Insert
                command.CommandText = String.Format("INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ('{5}', '{6}', '{7}', '{8}')", TABELLE, 
                    Feld.IDX_COMPUTER, Feld.IDX_PRODUKT, Feld.NUMMER, Feld.IDX_EIGENSHAFT,
                    ds.IDX_Computer, ds.IDX_Produkt, ds.Nummer, ds.IDX_Eigenschaft);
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
            // Placeholder {6} is ds.IDX in the WHERE clause, and {7} to {10} are the four data
            // fields in column order. Reordering the arguments would write values into the wrong
            // columns. A missing IDX changes nothing and still returns true.
            try
            {
                //Update
                command.CommandText = String.Format(@"UPDATE {0} SET 
                                    '{2}'='{7}', 
                                    '{3}'='{8}',
                                    '{4}'='{9}',
                                    '{5}'='{10}'  WHERE {1}={6}", TABELLE, Feld.IDX, Feld.IDX_COMPUTER, Feld.IDX_PRODUKT, Feld.NUMMER, Feld.IDX_EIGENSHAFT,
                    ds.IDX, ds.IDX_Computer, ds.IDX_Produkt, ds.Nummer, ds.IDX_Eigenschaft); ;
                command.ExecuteNonQuery();

                //Ok
                return true;
            }
            catch
            {
                return false;
            }
        }


        //Select
        /// <summary>
        /// Select für die Tabelle
        /// </summary>
        /// <param name="list">Ergebnisliste</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select(SQLiteConnection connection, int idxComputer, ref List<TypDS> list)
        {
            // Rows of one computer; idxComputer 3 yields SELECT * FROM INV_HW_COMPUTER WHERE
            // IDX_Computer=3.
            String sqlAbfrage = String.Format("SELECT * FROM {0} WHERE {1}={2}", TABELLE, Feld.IDX_COMPUTER, idxComputer);
            return Select(connection, sqlAbfrage, ref list);
        }

        /// <summary>
        /// Select für die Tabelle
        /// </summary>
        /// <param name="list">Ergebnisliste</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select(SQLiteConnection connection, int idxComputer, int idxProdukt, ref List<TypDS> list)
        {
            // Narrows the result to one product of that computer.
            String sqlAbfrage = String.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}={4}", TABELLE, Feld.IDX_COMPUTER, idxComputer, Feld.IDX_PRODUKT, idxProdukt);
            return Select(connection, sqlAbfrage, ref list);
        }

        /// <summary>
        /// Select für die Tabelle
        /// </summary>
        /// <param name="list">Ergebnisliste</param>
        /// <returns>true wenn es funktioniert</returns>
        public static bool Select(SQLiteConnection connection, int idxComputer, int idxProdukt, int nummer, ref List<TypDS> list)
        {
            // Narrows further by Nummer. Several rows can still match, which is why the result is
            // a list.
            String sqlAbfrage = String.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}={4} AND {5}={6}", TABELLE, Feld.IDX_COMPUTER, idxComputer, Feld.IDX_PRODUKT, idxProdukt, Feld.NUMMER, nummer);
            return Select(connection, sqlAbfrage, ref list);
        }

        /// <summary>
        /// Shared worker for the overloads above, accepting any SELECT text whose result holds the
        /// five Feld columns. It appends every converted row to list without clearing it. On the
        /// first failing row it returns false and keeps the earlier rows in list.
        /// </summary>
        public static bool Select(SQLiteConnection connection, String sqlAbfrage, ref List<TypDS> list)
        {
            try
            {
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                foreach (DataRow row in dt.Rows)
                {
                    TypDS ds = new TypDS();
                    ds.IDX = Convert.ToInt32(row[Feld.IDX]);
                    ds.IDX_Computer = Convert.ToInt32(row[Feld.IDX_COMPUTER]);
                    ds.IDX_Produkt = Convert.ToInt32(row[Feld.IDX_PRODUKT]);
                    ds.Nummer = Convert.ToInt32(row[Feld.NUMMER]);
                    // Convert.ToInt32 throws on a NULL value in any of these columns, which turns
                    // the whole select into false.
                    ds.IDX_Eigenschaft = Convert.ToInt32(row[Feld.IDX_EIGENSHAFT]);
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
        /// Deletes every row of a computer, not a single row by IDX.
        /// </summary>
        public static bool Delete(SQLiteCommand command, int idxComputer)
        {
            try
            {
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
        /// Runs the same statement as Delete, because both match on IDX_Computer.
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
