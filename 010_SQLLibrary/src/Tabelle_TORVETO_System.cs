/*
 * Stores and looks up the operating systems of the TORVETO settings in one SQLite table. Every
 * method works on a caller-supplied SQLiteCommand and overwrites its text and parameters. Create
 * builds the table and registers it in the version table. Insert and Update write a record through
 * SetParameter. The Select methods set the query and its parameters and leave the reading to
 * Select and Fill, which turn a row back into a record. Database errors are caught and returned as
 * false rather than thrown, so callers must check the result.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// Operating systems the TORVETO settings point at: either a Windows image (IDX_WinImageInfo)
    /// or a version, edition and architecture entered by hand (IDX_WinImageInfo -1).
    /// </summary>
    public class Tabelle_TORVETO_System
    {
        /// <summary>
        /// Table name used by every statement in this class; Create also registers the table's
        /// version row under this name.
        /// </summary>
        static string tabelle = TabelleSql.DKI_TORVETO_SYSTEM;

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // IF NOT EXISTS lets Create run on every start without touching an existing
                // table's rows or columns. A column added to this statement therefore reaches an
                // existing table only through a separate ALTER such as Colum_ADD.
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {torvetoSystemFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {RESOURCE.Resource_FeldnameTORVETO.System01_IDX_WinImageInfo} INTEGER,
                                        {torvetoSystemFN.WINDOWS_VERSION} TEXT,
                                        {torvetoSystemFN.WINDOWS_EDITION} TEXT,
                                        {torvetoSystemFN.WINDOWS_ARCHITEKTUR} TEXT
                                    )";
                command.ExecuteNonQuery();

                // SetFirst inserts the version row only when none exists for this table, so an
                // upgraded database keeps its recorded version; here the AC version is 0 and the
                // schema version is Version2.
                if (!Tabelle_Version.SetFirst(command, tabelle, 0, Const.Tabelle_Version.DKI_TORVETO_SYSTEM.Version2, Const.Tabelle_Version.DKI_TORVETO_SYSTEM.Info))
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

        public static bool Insert(SQLiteCommand command, Typ.TabelleTorvetoSystem ds)
        {
            try
            {
                // IDX is left out so that AUTOINCREMENT assigns it; the new key is not read back
                // into ds.
                command.CommandText = $@"INSERT INTO {tabelle} ({RESOURCE.Resource_FeldnameTORVETO.System01_IDX_WinImageInfo},{torvetoSystemFN.WINDOWS_VERSION},{torvetoSystemFN.WINDOWS_EDITION},{torvetoSystemFN.WINDOWS_ARCHITEKTUR})
                                        VALUES (@idxWinImageInfo,@version,@edition,@architektur)";
                SetParameter(command, ds);
                command.ExecuteNonQuery();
                // Clearing afterwards leaves the shared command without parameters for the next
                // statement that reuses it.
                command.Parameters.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends every row to the caller's list without clearing it first. On an error the rows
        /// read so far stay in the list and false is returned.
        /// </summary>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleTorvetoSystem> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = $"SELECT * FROM {tabelle}";
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Typ.TabelleTorvetoSystem ds = new Typ.TabelleTorvetoSystem();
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

        /// <summary>
        /// Looks up by ds.IDX and overwrites ds with the row found; when no row matches, ds keeps
        /// its values and false is returned.
        /// </summary>
        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleTorvetoSystem ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {torvetoSystemFN.IDX} = @idx";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idx", ds.IDX);
            return Select(command, ref ds);
        }

        /// <summary>
        /// Finds the system linked to a Windows image by ds.IDX_WinImageInfo; when several rows
        /// match, only the first one the reader returns is filled in.
        /// </summary>
        public static bool Select_IdxWinImageInfo(SQLiteCommand command, ref Typ.TabelleTorvetoSystem ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {RESOURCE.Resource_FeldnameTORVETO.System01_IDX_WinImageInfo} = @idxWinImageInfo";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idxWinImageInfo", ds.IDX_WinImageInfo);
            return Select(command, ref ds);
        }

        /// <summary>
        /// Finds a system entered by hand by its version, edition and architecture.
        /// </summary>
        public static bool Select_Version(SQLiteCommand command, ref Typ.TabelleTorvetoSystem ds)
        {
            command.CommandText = $@"SELECT * FROM {tabelle} WHERE
                                    {torvetoSystemFN.WINDOWS_VERSION} = @version AND
                                    {torvetoSystemFN.WINDOWS_EDITION} = @edition AND
                                    {torvetoSystemFN.WINDOWS_ARCHITEKTUR} = @architektur";
            // Null fields are searched as empty strings, the same value SetParameter stores for
            // them, so a record written with nulls is found again by a search with nulls.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@version", ds.Windows_Version ?? string.Empty);
            command.Parameters.AddWithValue("@edition", ds.Windows_Edition ?? string.Empty);
            command.Parameters.AddWithValue("@architektur", ds.Windows_Architektur ?? string.Empty);
            return Select(command, ref ds);
        }

        public static bool Update(SQLiteCommand command, Typ.TabelleTorvetoSystem ds)
        {
            try
            {
                // The row is chosen by ds.IDX; an IDX with no row changes nothing and still
                // returns true, since the affected row count is not checked.
                command.CommandText = $@"UPDATE {tabelle} SET
                                        {RESOURCE.Resource_FeldnameTORVETO.System01_IDX_WinImageInfo} = @idxWinImageInfo,
                                        {torvetoSystemFN.WINDOWS_VERSION} = @version,
                                        {torvetoSystemFN.WINDOWS_EDITION} = @edition,
                                        {torvetoSystemFN.WINDOWS_ARCHITEKTUR} = @architektur
                                        WHERE {torvetoSystemFN.IDX} = @idx";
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

        /// <summary>
        /// Probes for the column with a one-row SELECT and tries ALTER TABLE ADD only when that
        /// probe throws, for any reason. True means the column was already readable or was added.
        /// Both colum and dataTyp go into the SQL text as they are, not as parameters.
        /// </summary>
        public static bool Colum_ADD(SQLiteCommand command, string colum, string dataTyp)
        {
            try
            {
                command.CommandText = $"SELECT {colum} FROM {tabelle} limit 1";
                DbDataReader reader = command.ExecuteReader();
                reader.Read();
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                try
                {
                    command.CommandText = $"ALTER TABLE {tabelle} ADD {colum} {dataTyp}";
                    command.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs the prepared query and fills ds from its first row; false when there is none.
        /// </summary>
        private static bool Select(SQLiteCommand command, ref Typ.TabelleTorvetoSystem ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                // Clearing right after ExecuteReader leaves the reader that is already open intact
                // and keeps the command clean for its next use.
                command.Parameters.Clear();
                // Only the first row is read; with no match ds is left untouched and false goes
                // back to the caller.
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

        private static void Fill(SQLiteDataReader reader, ref Typ.TabelleTorvetoSystem ds)
        {
            ds.IDX = Convert.ToInt32(reader[torvetoSystemFN.IDX]);
            // The column comes with version 2; before the upgrade has set it, it is NULL.
            string idx = Convert.ToString(reader[RESOURCE.Resource_FeldnameTORVETO.System01_IDX_WinImageInfo]);
            // Convert.ToString turns a DBNull into an empty string, which is mapped to IDX_NO; any
            // other text must parse as an integer, or Convert.ToInt32 throws and the caller's
            // catch returns false.
            ds.IDX_WinImageInfo = idx == string.Empty ? IDX_NO : Convert.ToInt32(idx);
            ds.Windows_Version = Convert.ToString(reader[torvetoSystemFN.WINDOWS_VERSION]);
            ds.Windows_Edition = Convert.ToString(reader[torvetoSystemFN.WINDOWS_EDITION]);
            ds.Windows_Architektur = Convert.ToString(reader[torvetoSystemFN.WINDOWS_ARCHITEKTUR]);
        }

        /// <summary>
        /// Binds all five parameters for both Insert and Update, writing null strings as empty
        /// strings, so the text columns written by these methods hold no NULL.
        /// </summary>
        private static void SetParameter(SQLiteCommand command, Typ.TabelleTorvetoSystem ds)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idx", ds.IDX);
            command.Parameters.AddWithValue("@idxWinImageInfo", ds.IDX_WinImageInfo);
            command.Parameters.AddWithValue("@version", ds.Windows_Version ?? string.Empty);
            command.Parameters.AddWithValue("@edition", ds.Windows_Edition ?? string.Empty);
            command.Parameters.AddWithValue("@architektur", ds.Windows_Architektur ?? string.Empty);
        }
    }
}
