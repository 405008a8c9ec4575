/*
 * Reads and writes the Windows registration records in one SQLite table through a caller-supplied
 * command. Insert and Update bind the record's fields with SetParameter. Select_Idx and Select_Key
 * each set a query with the single placeholder @wert and pass the matching value to Select, which
 * binds it, reads the first row and hands it to Fill. Errors are caught and come back as false.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    /// <summary>
    /// Windows registration data (product key, owner, organisation) that settings and computers
    /// refer to by IDX. The key identifies a row.
    /// </summary>
    public class Tabelle_WinReg_Global
    {
        /// <summary>
        /// Table name used by all statements here, and the name of its row in the version table.
        /// </summary>
        static string tabelle = Resource_Tabellen.Tabelle29_GLOBAL_WINREG;

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {Resource_FeldnameGlobal.WinReg00_IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {Resource_FeldnameGlobal.WinReg01_Key} TEXT,
                                        {Resource_FeldnameGlobal.WinReg02_Besitzer} TEXT,
                                        {Resource_FeldnameGlobal.WinReg03_Organisation} TEXT
                                    )";
                command.ExecuteNonQuery();

                // Registers the table with the default versions; SetFirst keeps a version row that
                // already exists.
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

        public static bool Insert(SQLiteCommand command, Typ.TabelleWinReg ds)
        {
            try
            {
                // IDX is omitted so that AUTOINCREMENT assigns it. The key column has no UNIQUE
                // constraint, so inserting an existing key adds a second row, and Select_Key then
                // returns only the first.
                command.CommandText = $@"INSERT INTO {tabelle} ({Resource_FeldnameGlobal.WinReg01_Key},{Resource_FeldnameGlobal.WinReg02_Besitzer},{Resource_FeldnameGlobal.WinReg03_Organisation})
                                        VALUES (@key,@besitzer,@organisation)";
                SetParameter(command, ds);
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Update(SQLiteCommand command, Typ.TabelleWinReg ds)
        {
            try
            {
                command.CommandText = $@"UPDATE {tabelle} SET
                                        {Resource_FeldnameGlobal.WinReg01_Key} = @key,
                                        {Resource_FeldnameGlobal.WinReg02_Besitzer} = @besitzer,
                                        {Resource_FeldnameGlobal.WinReg03_Organisation} = @organisation
                                        WHERE {Resource_FeldnameGlobal.WinReg00_IDX} = @idx";
                // SetParameter clears the collection first, so @idx has to be added after it;
                // added before, it would be wiped by that Clear.
                SetParameter(command, ds);
                command.Parameters.AddWithValue("@idx", ds.IDX);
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
        /// Appends to the caller's list without clearing it, and on an error the rows read so far
        /// stay in it. Clearing the parameters first keeps leftovers of an earlier statement off
        /// this query.
        /// </summary>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleWinReg> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = $"SELECT * FROM {tabelle}";
                command.Parameters.Clear();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Typ.TabelleWinReg ds = new Typ.TabelleWinReg();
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

        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleWinReg ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.WinReg00_IDX} = @wert";
            return Select(command, ds.IDX, ref ds);
        }

        public static bool Select_Key(SQLiteCommand command, ref Typ.TabelleWinReg ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.WinReg01_Key} = @wert";
            // A null key is searched as an empty string, the value SetParameter stores for a null
            // key, so such records can be found again.
            return Select(command, ds.Key ?? string.Empty, ref ds);
        }

        private static bool Select(SQLiteCommand command, object wert, ref Typ.TabelleWinReg ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@wert", wert);
                reader = command.ExecuteReader();
                // Clearing right after ExecuteReader leaves the open reader intact and frees the
                // command for its next statement.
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

        private static void Fill(SQLiteDataReader reader, ref Typ.TabelleWinReg ds)
        {
            ds.IDX = Convert.ToInt32(reader[Resource_FeldnameGlobal.WinReg00_IDX]);
            ds.Key = Convert.ToString(reader[Resource_FeldnameGlobal.WinReg01_Key]);
            ds.Besitzer = Convert.ToString(reader[Resource_FeldnameGlobal.WinReg02_Besitzer]);
            ds.Organsiation = Convert.ToString(reader[Resource_FeldnameGlobal.WinReg03_Organisation]);
        }

        private static void SetParameter(SQLiteCommand command, Typ.TabelleWinReg ds)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@key", ds.Key ?? string.Empty);
            command.Parameters.AddWithValue("@besitzer", ds.Besitzer ?? string.Empty);
            command.Parameters.AddWithValue("@organisation", ds.Organsiation ?? string.Empty);
        }
    }
}
