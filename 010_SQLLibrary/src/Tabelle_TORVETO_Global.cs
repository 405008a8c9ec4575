/*
 * Keeps the global settings row in SQLite. Create builds the table and seeds the row in the same
 * command text; Select_Idx reads a row into the record and Update writes it back, while Insert
 * only succeeds for an IDX not yet in the table. SetParameter binds the same six named parameters
 * for Insert and Update. Colum_ADD adds a missing column to this table. Each public method catches
 * all exceptions and returns false.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// Global TORVETO settings: the TORVETO share with its logon and the last chosen system. The
    /// program keeps one row, IDX 0, which Create puts in.
    /// </summary>
    public class Tabelle_TORVETO_Global
    {
        /// <summary>
        /// Table name used by every statement here, Colum_ADD included.
        /// </summary>
        static string tabelle = RESOURCE.Resource_Tabellen.Tabelle11_OSD_GLOBAL;

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Two statements in one command text; the INSERT runs after the table exists.
                // INSERT OR IGNORE skips the seed when IDX 0 is already taken, so a repeated
                // Create keeps the stored values. The seed sets the last system to -1 and the text
                // columns to empty strings.
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {torvetoGlobalFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {torvetoGlobalFN.FREIGABE_NAME} TEXT,
                                        {torvetoGlobalFN.FREIGABE_BENUTZER} TEXT,
                                        {torvetoGlobalFN.FREIGABE_KENNWORT} TEXT,
                                        {torvetoGlobalFN.IDX_LAST_SYSTEM} INTEGER,
                                        {torvetoGlobalFN.FREIGABE_DOMÄNE} TEXT
                                    );
                                    INSERT OR IGNORE INTO {tabelle} ({torvetoGlobalFN.IDX},{torvetoGlobalFN.FREIGABE_NAME},{torvetoGlobalFN.FREIGABE_BENUTZER},{torvetoGlobalFN.FREIGABE_KENNWORT},{torvetoGlobalFN.IDX_LAST_SYSTEM},{torvetoGlobalFN.FREIGABE_DOMÄNE})
                                    VALUES (0,'','','',-1,'')";
                command.ExecuteNonQuery();

                // A false from the version registration fails Create although table and row
                // already exist.
                if (!Tabelle_Version.SetFirst(command, tabelle, 0, Const.Tabelle_Version.DKI_TORVETO_GLOBAL.AKTUELL.Version2, Const.Tabelle_Version.DKI_TORVETO_GLOBAL.AKTUELL.Info))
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
        /// Writes the row with the IDX of ds.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleTorvetoGlobal ds)
        {
            try
            {
                // The IDX comes from ds, not from AUTOINCREMENT; an IDX already in use, such as 0
                // after Create, violates the primary key and the method returns false, so the
                // seeded row is changed with Update.
                command.CommandText = $@"INSERT INTO {tabelle} ({torvetoGlobalFN.IDX},{torvetoGlobalFN.FREIGABE_NAME},{torvetoGlobalFN.FREIGABE_BENUTZER},{torvetoGlobalFN.FREIGABE_KENNWORT},{torvetoGlobalFN.IDX_LAST_SYSTEM},{torvetoGlobalFN.FREIGABE_DOMÄNE})
                                        VALUES (@idx,@name,@benutzer,@kennwort,@idxLastSystem,@domaene)";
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

        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleTorvetoGlobal ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = $"SELECT * FROM {tabelle} WHERE {torvetoGlobalFN.IDX} = @idx";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idx", ds.IDX);
                reader = command.ExecuteReader();
                command.Parameters.Clear();
                // No row with that IDX: ds keeps the caller's values and false is returned.
                if (!reader.Read())
                {
                    reader.Close();
                    reader.Dispose();
                    return false;
                }

                ds.IDX = Convert.ToInt32(reader[torvetoGlobalFN.IDX]);
                ds.Freigabe_Name = Convert.ToString(reader[torvetoGlobalFN.FREIGABE_NAME]);
                ds.Freigabe_Benutzer = Convert.ToString(reader[torvetoGlobalFN.FREIGABE_BENUTZER]);
                ds.Freigabe_Kennwort = Convert.ToString(reader[torvetoGlobalFN.FREIGABE_KENNWORT]);
                // Read as text first: NULL gives an empty string and becomes IDX_NO instead of a
                // conversion error, while a stored -1 goes "-1" → -1. Non-numeric text throws and
                // yields false.
                string idx = Convert.ToString(reader[torvetoGlobalFN.IDX_LAST_SYSTEM]);
                ds.IDX_Last_System = idx == string.Empty ? IDX_NO : Convert.ToInt32(idx);
                // A NULL domain comes back as an empty string.
                ds.Freigabe_Domäne = Convert.ToString(reader[torvetoGlobalFN.FREIGABE_DOMÄNE]);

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

        public static bool Update(SQLiteCommand command, Typ.TabelleTorvetoGlobal ds)
        {
            try
            {
                // All five value columns are overwritten; IDX only selects the row through @idx. A
                // missing row changes nothing and still returns true.
                command.CommandText = $@"UPDATE {tabelle} SET
                                        {torvetoGlobalFN.FREIGABE_NAME} = @name,
                                        {torvetoGlobalFN.FREIGABE_BENUTZER} = @benutzer,
                                        {torvetoGlobalFN.FREIGABE_KENNWORT} = @kennwort,
                                        {torvetoGlobalFN.IDX_LAST_SYSTEM} = @idxLastSystem,
                                        {torvetoGlobalFN.FREIGABE_DOMÄNE} = @domaene
                                        WHERE {torvetoGlobalFN.IDX} = @idx";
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

        public static bool Colum_ADD(SQLiteCommand command, string colum, string dataTyp)
        {
            try
            {
                // Throws when the column is missing, which sends control to the ALTER TABLE in the
                // catch; otherwise the column exists and nothing changes.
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
                    // Existing rows, row 0 included, get NULL in the new column.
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

        private static void SetParameter(SQLiteCommand command, Typ.TabelleTorvetoGlobal ds)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idx", ds.IDX);
            command.Parameters.AddWithValue("@name", ds.Freigabe_Name ?? string.Empty);
            command.Parameters.AddWithValue("@benutzer", ds.Freigabe_Benutzer ?? string.Empty);
            command.Parameters.AddWithValue("@kennwort", ds.Freigabe_Kennwort ?? string.Empty);
            command.Parameters.AddWithValue("@idxLastSystem", ds.IDX_Last_System);
            command.Parameters.AddWithValue("@domaene", ds.Freigabe_Domäne ?? string.Empty);
        }
    }
}
