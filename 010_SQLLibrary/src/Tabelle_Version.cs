/*
 * Keeps the version table, which holds one row per table or view of the database, keyed by name.
 * The table modules call SetFirst from their Create to register themselves. Update rewrites a row
 * when a table changes version, and Select_Name reads one back. Delete_Table removes a table and
 * its row together. Check_TabelleGlobalVersion tells a program database from other SQLite files.
 */
using System;
using System.Data.SQLite;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    /// <summary>
    /// Version table: one row per table or view with its AC version (column Version), its schema
    /// version (column Version1), the time of the last change and an info text. The row DB_TYP
    /// tells what kind of database the file is.
    /// </summary>
    public class Tabelle_Version
    {
        /// <summary>
        /// Name of the version table itself; Create registers this table in itself with the current
        /// global versions.
        /// </summary>
        static string tabelle = Resource_Tabellen.Tabelle00_GLOBAL_VERSION;

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Same columns as the rebuild in Update.GLOBAL_Version1 produces.
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {Resource_FeldnameGlobal.Version00_Name} TEXT,
                                        {Resource_FeldnameGlobal.Version01_Version} INTEGER,
                                        {Resource_FeldnameGlobal.Version02_Version1} INTEGER,
                                        {Resource_FeldnameGlobal.Version03_LastChange} TEXT,
                                        {Resource_FeldnameGlobal.Version04_Info} TEXT
                                    )";
                command.ExecuteNonQuery();

                // The version table records its own row, and SetFirst can only insert once this
                // table exists, so this Create has to run before any other module's Create.
                if (!SetFirst(command, tabelle, Const.Tabelle_Version.GLOBAL_VERSION.AKTUELL.VersionAC, Const.Tabelle_Version.GLOBAL_VERSION.AKTUELL.Version1, Const.Tabelle_Version.GLOBAL_VERSION.AKTUELL.Info))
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
        /// Writes the first version row of a table. A row that is already there stays as it is.
        /// </summary>
        public static bool SetFirst(SQLiteCommand command, string name, int versionAC, int version, string info)
        {
            try
            {
                // INSERT ... SELECT ... WHERE NOT EXISTS makes the write conditional in one
                // statement. When a row with this name exists, the SELECT yields nothing and no
                // row is inserted, yet the method still returns true.
                command.CommandText = $@"INSERT INTO {tabelle}
                                        ({Resource_FeldnameGlobal.Version00_Name},{Resource_FeldnameGlobal.Version01_Version},{Resource_FeldnameGlobal.Version02_Version1},{Resource_FeldnameGlobal.Version03_LastChange},{Resource_FeldnameGlobal.Version04_Info})
                                        SELECT @name, @versionAC, @version, @lastChange, @info
                                        WHERE NOT EXISTS (SELECT 1 FROM {tabelle} WHERE {Resource_FeldnameGlobal.Version00_Name} = @name)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@versionAC", versionAC);
                command.Parameters.AddWithValue("@version", version);
                // The sortable format "s" writes local time as yyyy-MM-ddTHH:mm:ss, so a text
                // comparison of LastChange values orders them by time.
                command.Parameters.AddWithValue("@lastChange", DateTime.Now.ToString("s"));
                command.Parameters.AddWithValue("@info", info ?? string.Empty);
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
        /// Reads the row of ds.Name. False when there is none or the table has not the current
        /// columns (an old version table before its rebuild).
        /// </summary>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleVersion ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Version00_Name} = @name";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                // Clearing right after ExecuteReader does not disturb the open reader and keeps
                // the shared command free of this parameter.
                reader = command.ExecuteReader();
                command.Parameters.Clear();

                // With no row for the name, ds is left unchanged.
                if (!reader.Read())
                {
                    reader.Close();
                    reader.Dispose();
                    return false;
                }

                ds.Name = Convert.ToString(reader[Resource_FeldnameGlobal.Version00_Name]);
                ds.VersionAC = Convert.ToInt32(reader[Resource_FeldnameGlobal.Version01_Version]);
                // The reader indexer throws for a column the row lacks, and the catch turns this
                // into false. By then Name and VersionAC have already been written, so ds can be
                // partly filled.
                ds.Version = Convert.ToInt32(reader[Resource_FeldnameGlobal.Version02_Version1]);
                ds.LastChange = Convert.ToString(reader[Resource_FeldnameGlobal.Version03_LastChange]);
                ds.Info = Convert.ToString(reader[Resource_FeldnameGlobal.Version04_Info]);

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

        public static bool Update(SQLiteCommand command, Typ.TabelleVersion ds)
        {
            try
            {
                // Rows are matched by name, and a name with no row updates nothing but still
                // returns true. A new table therefore needs SetFirst before Update can record its
                // version.
                command.CommandText = $@"UPDATE {tabelle} SET
                                        {Resource_FeldnameGlobal.Version01_Version} = @versionAC,
                                        {Resource_FeldnameGlobal.Version02_Version1} = @version,
                                        {Resource_FeldnameGlobal.Version03_LastChange} = @lastChange,
                                        {Resource_FeldnameGlobal.Version04_Info} = @info
                                        WHERE {Resource_FeldnameGlobal.Version00_Name} = @name";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@versionAC", ds.VersionAC);
                command.Parameters.AddWithValue("@version", ds.Version);
                // LastChange is always set to the current time; the value in ds.LastChange is not
                // written.
                command.Parameters.AddWithValue("@lastChange", DateTime.Now.ToString("s"));
                command.Parameters.AddWithValue("@info", ds.Info ?? string.Empty);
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
        /// Drops a table together with its version row.
        /// </summary>
        public static bool Delete_Table(SQLiteCommand command, string table)
        {
            // The same string serves both steps: it goes straight into the DROP text, but reaches
            // the version row's DELETE through a parameter.
            try
            {
                // The drop runs first; if it throws, the version row stays and false is returned.
                // IF EXISTS lets a missing table still clear a leftover version row.
                command.CommandText = $"DROP TABLE IF EXISTS {table}";
                command.ExecuteNonQuery();
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Resource_FeldnameGlobal.Version00_Name} = @name";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", table);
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
        /// True when the file is a program database: its version table holds the row DB_TYP with
        /// the type of a DKI database. The type is read from Version1, or from Version in a
        /// version table of the first layout, which had only that column.
        /// </summary>
        public static bool Check_TabelleGlobalVersion(SQLiteCommand command)
        {
            SQLiteDataReader reader = null;
            try
            {
                // Any failure, such as a file without this version table, ends in the catch and
                // returns false, so such a file counts as no program database.
                command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Version00_Name} = @name";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", Const.Tabelle_Version.TYP.Name);
                reader = command.ExecuteReader();
                command.Parameters.Clear();

                bool ok = false;
                if (reader.Read())
                {
                    string column = Resource_FeldnameGlobal.Version02_Version1;
                    // GetOrdinal throws when the reader lacks the column; the fallback then reads
                    // the Version column of the first layout.
                    try { reader.GetOrdinal(column); }
                    catch { column = Resource_FeldnameGlobal.Version01_Version; }
                    // A type value other than the DKI type gives false, as does a missing DB_TYP
                    // row. A NULL here makes Convert.ToInt32 throw, and the catch also returns
                    // false.
                    ok = Convert.ToInt32(reader[column]) == Const.Tabelle_Version.TYP.DKI.Version;
                }

                reader.Close();
                reader.Dispose();
                return ok;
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
    }
}
