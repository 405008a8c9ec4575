/*
 * Keeps guard licence names in an IDX and name SQLite table and maps rows to Typ.TabelleLizenz.
 * Create adds no starting row, so the table starts empty. Select_All and the two single-row
 * lookups share Fill, so the column-to-field mapping lives in one place. The lookups set the query
 * text and then call the private Select, which binds @wert.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    /// <summary>
    /// Guard licences (name) that settings and computers refer to by IDX. The name identifies a
    /// row.
    /// </summary>
    public class Tabelle_Lizenz_Global
    {
        static string tabelle = Resource_Tabellen.Tabelle30_GLOBAL_LIZENZ;

        /// <summary>
        /// Creates the table if missing and records its first version; no default row is inserted.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {Resource_FeldnameGlobal.Lizenz00_IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {Resource_FeldnameGlobal.Lizenz01_Name} TEXT
                                    )";
                command.ExecuteNonQuery();

                if (!Tabelle_Version.SetFirst(command, tabelle, Const.Tabelle_Version.Default.AC_Version0, Const.Tabelle_Version.Default.Version1, Const.Tabelle_Version.Default.Info))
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
        /// Adds a licence name, stored as empty text if null; the new IDX is assigned by
        /// AUTOINCREMENT and not returned.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleLizenz ds)
        {
            try
            {
                command.CommandText = $"INSERT INTO {tabelle} ({Resource_FeldnameGlobal.Lizenz01_Name}) VALUES (@name)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends every row to the list without clearing it first, so rows already in the list
        /// stay. On an error the rows read so far also stay, and false is returned.
        /// </summary>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleLizenz> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = $"SELECT * FROM {tabelle}";
                command.Parameters.Clear();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Typ.TabelleLizenz ds = new Typ.TabelleLizenz();
                    Fill(reader, ref ds);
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

        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleLizenz ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Lizenz00_IDX} = @wert";
            return Select(command, ds.IDX, ref ds);
        }

        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleLizenz ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Lizenz01_Name} = @wert";
            // A null name is looked up as empty text; if several rows have the name, only the
            // first row the reader returns is used.
            return Select(command, ds.Name ?? string.Empty, ref ds);
        }

        private static bool Select(SQLiteCommand command, object wert, ref Typ.TabelleLizenz ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@wert", wert);
                reader = command.ExecuteReader();
                command.Parameters.Clear();
                bool found = reader.Read();
                if (found)
                {
                    Fill(reader, ref ds);
                }
                reader.Close();
                reader.Dispose();
                return found;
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
        /// Fills ds from the reader's current row. A NULL IDX throws in Convert.ToInt32, while a
        /// NULL name becomes empty text.
        /// </summary>
        private static void Fill(SQLiteDataReader reader, ref Typ.TabelleLizenz ds)
        {
            ds.IDX = Convert.ToInt32(reader[Resource_FeldnameGlobal.Lizenz00_IDX]);
            ds.Name = Convert.ToString(reader[Resource_FeldnameGlobal.Lizenz01_Name]);
        }
    }
}
