/*
 * Stores key/value rows in a SQLite table whose name comes from a resource string, and ties each
 * row to a parent setting through the IDX_Einstellung column. Every method takes a caller-owned
 * SQLiteCommand, overwrites its CommandText, runs it and reports success as a bool. Any exception
 * becomes false instead of propagating. Create has to run before the other methods, because it
 * builds the table and registers it through Tabelle_Version. Key and value travel as named
 * parameters, while table, column names and integers are formatted into the statement text, and
 * readers map each row into a Typ.TabellePaketEinstellungItems with the same four columns.
 */
namespace SQL_Library
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;

    public class Tabelle_Pakete_EinstellungItems_DKI
    {
        /// <summary>
        /// The static initializer reads the table name once, when the class is first used, and
        /// every method below shares it.
        /// </summary>
        private static string tabelle = RESOURCE.Resource_Tabellen.Tabelle28_DKI_PAKET_EINSTELLUNG_ITEM;

        ///////////////////////////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////////

        public static bool Create(SQLiteCommand command)
        {
            // The table gets an autoincrement IDX key plus the parent index, key and value
            // columns. Column types come from resource strings: {1} for the parent index and {3}
            // for key and value. IF NOT EXISTS lets Create run again on an existing table without
            // failing on the CREATE statement.
            try
            {
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {4} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {5} {1},
                                        {6} {3},
                                        {7} {3}
                                    )",
                   tabelle,
            RESOURCE.Resource_Main.DataTyp_Zahl,
            RESOURCE.Resource_Main.DataTyp_JaNein,
            RESOURCE.Resource_Main.DataTyp_Text,

            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem00_IDX,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem02_Key,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem03_Value);

                command.ExecuteNonQuery();

                // Version registration runs only after the table exists, and its failure makes
                // Create return false even though the table is already there.
                if (!Tabelle_Version.SetFirst(command, tabelle, 0, 1, "First")) { return false; }

                return true;
            }
            catch
            {
                // Exceptions from either the CREATE statement or the version step are swallowed,
                // so callers only ever see false.
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Insert(SQLiteCommand command, Typ.TabellePaketEinstellungItems ds)
        {
            try
            {
                // IDX is left out so SQLite assigns the next autoincrement value. The parent index
                // is written as quoted text into the statement, while key and value are bound as
                // parameters.
                command.CommandText = string.Format(@"INSERT INTO {0} ({1},{2},{3}) VALUES ('{4}',@key,@value)",
                   tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem02_Key,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem03_Value,

                    ds.IDX_Einstellung
                    );
                // The command is shared between calls, so parameters from an earlier statement are
                // removed before @key and @value are bound.
                command.Parameters.Clear();
                // A null Key or Value is stored as an empty string, so null and empty cannot be
                // told apart when read back.
                command.Parameters.AddWithValue("@key", ds.Key ?? string.Empty);
                command.Parameters.AddWithValue("@value", ds.Value ?? string.Empty);

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_IdxEinstellungKey(SQLiteCommand command, ref Typ.TabellePaketEinstellungItems ds)
        {
            // Looks up one row by parent index and key, taking both search values from ds and then
            // overwriting all four fields of ds with the row read back. The reader is declared
            // outside try so the catch block can close it.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}='{3}' AND {2}=@key",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem02_Key,
                    ds.IDX_Einstellung
                    );
                command.Parameters.Clear();
                // A null Key searches for the empty string, which also matches rows that Insert
                // stored from a null Key.
                command.Parameters.AddWithValue("@key", ds.Key ?? string.Empty);

                reader = command.ExecuteReader();

                // Only the first matching row is read, and further rows with the same parent and
                // key are ignored. When nothing matches, Read returns false and the column reads
                // below throw, so the method returns false from the catch with ds unchanged.
                reader.Read();

                // Convert.ToInt32 on a NULL column value throws as well, which also ends in false.
                ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem00_IDX]);
                ds.IDX_Einstellung = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung]);
                ds.Key = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem02_Key]);
                ds.Value = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem03_Value]);

                // The reader is closed on both the success and the error path so the shared
                // command can run its next statement.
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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_IdxEinstellung(SQLiteCommand command, int idxEinstellung, ref List<Typ.TabellePaketEinstellungItems> list)
        {
            // Appends every row of one parent setting to list without clearing it first, so
            // entries already in the list remain. No match leaves list as it was and still returns
            // true.
            SQLiteDataReader reader = null;

            try
            {
                // No parameters are bound here, because the integer is formatted straight into the
                // statement.
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}='{2}'",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung,
                   idxEinstellung);

                reader = command.ExecuteReader();

                // If a conversion fails part way through, rows added before the failure stay in
                // list even though the method returns false.
                while (reader.Read())
                {
                    Typ.TabellePaketEinstellungItems ds = new Typ.TabellePaketEinstellungItems();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem00_IDX]);
                    ds.IDX_Einstellung = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung]);
                    ds.Key = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem02_Key]);
                    ds.Value = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem03_Value]);

                    list.Add(ds);
                }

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_Value(SQLiteCommand command, string value, ref List<Typ.TabellePaketEinstellungItems> list)
        {
            // Reverse lookup: collects all rows whose Value equals the given text, across every
            // parent setting. A null value searches for the empty string, so it finds rows that
            // Insert stored from a null Value.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}=@value",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem03_Value);
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@value", value ?? string.Empty);

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabellePaketEinstellungItems ds = new Typ.TabellePaketEinstellungItems();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem00_IDX]);
                    ds.IDX_Einstellung = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung]);
                    ds.Key = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem02_Key]);
                    ds.Value = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem03_Value]);

                    list.Add(ds);
                }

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_ALL(SQLiteCommand command, ref List<Typ.TabellePaketEinstellungItems> list)
        {
            // Appends every row of the table with no filter and no ORDER BY, so the order is
            // whatever SQLite returns.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0}",
                    tabelle);

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabellePaketEinstellungItems ds = new Typ.TabellePaketEinstellungItems();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem00_IDX]);
                    ds.IDX_Einstellung = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung]);
                    ds.Key = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem02_Key]);
                    ds.Value = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem03_Value]);

                    list.Add(ds);
                }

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Update(SQLiteCommand command, Typ.TabellePaketEinstellungItems ds)
        {
            try
            {
                // Finds the row by IDX and rewrites the other three columns from ds, and IDX
                // itself is never changed. If no row has that IDX, nothing is written and the
                // method still returns true.
                command.CommandText = string.Format(@"UPDATE {0} SET '{3}'='{4}', '{5}'=@key, '{6}'=@value WHERE {1}={2}",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem00_IDX,
                    ds.IDX,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung,
                    ds.IDX_Einstellung,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem02_Key,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem03_Value);
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@key", ds.Key ?? string.Empty);
                command.Parameters.AddWithValue("@value", ds.Value ?? string.Empty);

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                // Removes at most one row, since IDX is the primary key. A missing IDX deletes
                // nothing and still returns true.
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}={2}",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem00_IDX,
                    idx);

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Delete_IdxEinstellung(SQLiteCommand command, int idxEinstellung)
        {
            try
            {
                // Removes every item row of one parent setting, for example all keys stored under
                // setting 7, and returns true even when none exist.
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}={2}",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung,
                    idxEinstellung);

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
