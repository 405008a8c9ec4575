/*
 * Keeps the profile settings table in SQLite, with its layout described once in the spalten array.
 * Create, Insert and Update all derive their column lists from that array, and SetParameter binds
 * the values as @p0, @p1 … in the same order, so an entry's position in spalten and in
 * SetParameter's value array must match. Select_Idx and Select_Name only set the WHERE clause and
 * hand the shared command to Select, which, like Select_All, copies a row into the record with
 * Fill. Colum_ADD lets an existing table gain a column it lacks. The public methods catch
 * exceptions and return false, the two single-row lookups through Select.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    /// <summary>
    /// TORVETO install settings (version 6 layout): one row per operating-system profile, with
    /// references into the system, group, password, logon, WinReg, licence and master tables.
    /// </summary>
    public class Tabelle_TORVETO_Einstellungen
    {
        /// <summary>
        /// Table name used by every statement here; only Colum_ADD takes its table as an argument
        /// instead.
        /// </summary>
        static string tabelle = Resource_Tabellen.Tabelle14_OSD_EINSTELLUNGEN;

        /// <summary>
        /// Columns after IDX with their types, in the order of the parameters of SetParameter.
        /// </summary>
        static readonly string[,] spalten =
        {
            { Resource_FeldnameTORVETO.Einstellung01_Name, "TEXT" },
            { Resource_FeldnameTORVETO.Einstellung02_Image_Ordner, "TEXT" },
            { Resource_FeldnameTORVETO.Einstellung03_IDX_System, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung04_IDX_WindowsReg, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung05_IDX_Benutzer_Admin, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung06_IDX_Benutzer_Standard, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung07_IDX_Benutzer_DKI, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung08_IDX_Gruppe, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung09_IDX_Guard_Kennwort, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung10_IDX_Master, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung11_IDX_Lizenz, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung12_Aufteilung_Festplatte, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung13_PartitionC_Groesse, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung14_PartitionC_Name, "TEXT" },
            { Resource_FeldnameTORVETO.Einstellung15_PartitionD_Groesse, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung16_PartitionD_Name, "TEXT" },
            { Resource_FeldnameTORVETO.Einstellung17_PcName_Individuell, "INT" },
            { Resource_FeldnameTORVETO.Einstellung18_PcName_Stamm, "TEXT" },
            { Resource_FeldnameTORVETO.Einstellung19_Desktop_Computer, "INT" },
            { Resource_FeldnameTORVETO.Einstellung20_Desktop_Benutzerdateien, "INT" },
            { Resource_FeldnameTORVETO.Einstellung21_Desktop_Netzwerk, "INT" },
            { Resource_FeldnameTORVETO.Einstellung22_Desktop_Papierkorb, "INT" },
            { Resource_FeldnameTORVETO.Einstellung23_Desktop_Systemsteuerung, "INT" },
            { Resource_FeldnameTORVETO.Einstellung24_EigeneDateien_Umlenken, "INT" },
            { Resource_FeldnameTORVETO.Einstellung25_AdminKonto_Aktivieren, "INT" },
            { Resource_FeldnameTORVETO.Einstellung26_Guard_Setupverzeichnis, "TEXT" },
            { Resource_FeldnameTORVETO.Einstellung27_Guard_SetupPathX86, "TEXT" },
            { Resource_FeldnameTORVETO.Einstellung28_Guard_SetupPathX64, "TEXT" },
            { Resource_FeldnameTORVETO.Einstellung29_Guard_Schutz, "INT" },
            { Resource_FeldnameTORVETO.Einstellung30_DKD_Install, "INT" },
            { Resource_FeldnameTORVETO.Einstellung31_IDX_LogonDomain, "INTEGER" },
            { Resource_FeldnameTORVETO.Einstellung32_Guard_Install, "INT" },
            { Resource_FeldnameTORVETO.Einstellung33_System_Check, "INT" },
        };

        static IEnumerable<string> Spalten()
        {
            // GetLength(0) counts the rows, 33 columns, not the 66 cells of the two-dimensional
            // array.
            for (int i = 0; i < spalten.GetLength(0); i++)
            {
                yield return spalten[i, 0];
            }
        }

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Each row becomes "name TYPE", e.g. the first gives the name column followed by
                // TEXT; joined with commas they form the column list after IDX.
                string columns = string.Join(",", Enumerable.Range(0, spalten.GetLength(0)).Select(i => $"{spalten[i, 0]} {spalten[i, 1]}"));
                // On an existing table this does nothing, so a column appended to spalten is not
                // added here; Colum_ADD does that for an existing table.
                command.CommandText = $"CREATE TABLE IF NOT EXISTS {tabelle} ({Resource_FeldnameTORVETO.Einstellung00_IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, {columns})";
                command.ExecuteNonQuery();

                // A false from the version registration makes Create fail even though the table
                // now exists.
                if (!Tabelle_Version.SetFirst(command, tabelle, 0, Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.AKTUELL.Version1, Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.AKTUELL.Info))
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
        /// IDX is assigned by AUTOINCREMENT; callers read it back with Select_Name.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleTorvetoEinstellungen ds)
        {
            try
            {
                var columns = Spalten().ToList();
                // Builds VALUES (@p0,@p1,…,@p32), one placeholder per column; IDX is absent so
                // AUTOINCREMENT assigns it.
                command.CommandText = $"INSERT INTO {tabelle} ({string.Join(",", columns)}) VALUES ({string.Join(",", Enumerable.Range(0, columns.Count).Select(i => "@p" + i))})";
                // Binds the 33 values in column order, replacing whatever parameters the shared
                // command still held.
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

        public static bool Update(SQLiteCommand command, Typ.TabelleTorvetoEinstellungen ds)
        {
            try
            {
                var columns = Spalten().ToList();
                // Each column i becomes "column = @pi", e.g. the first column = @p0 and the last =
                // @p32, so all 33 columns are overwritten, not only the changed ones.
                command.CommandText = $"UPDATE {tabelle} SET {string.Join(",", columns.Select((c, i) => $"{c} = @p{i}"))} WHERE {Resource_FeldnameTORVETO.Einstellung00_IDX} = @idx";
                SetParameter(command, ds);
                // @idx is added after SetParameter because SetParameter clears the collection
                // first and would remove it. An IDX with no row changes nothing, and the method
                // still returns true.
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

        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleTorvetoEinstellungen> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                // No ORDER BY, so rows come in whatever order SQLite returns them.
                command.CommandText = $"SELECT * FROM {tabelle}";
                command.Parameters.Clear();
                reader = command.ExecuteReader();
                // Rows are appended to the list the caller passes; it is not cleared first, and
                // after an exception the rows added so far stay in it.
                while (reader.Read())
                {
                    // A new record per row, since Fill writes into the object it is given; reusing
                    // one would put the same object into every list entry.
                    Typ.TabelleTorvetoEinstellungen ds = new Typ.TabelleTorvetoEinstellungen();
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

        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleTorvetoEinstellungen ds)
        {
            // Select runs this command and clears the parameter once the reader is open.
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameTORVETO.Einstellung00_IDX} = @idx";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idx", ds.IDX);
            return Select(command, ref ds);
        }

        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleTorvetoEinstellungen ds)
        {
            // Names are not unique in the schema; with several equal names Select takes only the
            // first row read. The = comparison on text is case-sensitive.
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameTORVETO.Einstellung01_Name} = @name";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
            return Select(command, ref ds);
        }

        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                // Deletes at most one row, since IDX is the primary key; an IDX that does not
                // exist deletes nothing and still gives true.
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Resource_FeldnameTORVETO.Einstellung00_IDX} = @idx";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idx", idx);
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
        /// Adds a column to the given table (the old or the new settings table) unless it is
        /// there.
        /// </summary>
        public static bool Colum_ADD(SQLiteCommand command, string table, string colum, string dataTyp)
        {
            try
            {
                // Probes for the column: the SELECT throws when the column or the table does not
                // exist, which leads to the ALTER TABLE in the catch; an existing column returns
                // true without change.
                command.CommandText = $"SELECT {colum} FROM {table} limit 1";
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
                    // SQLite gives the new column NULL in every existing row, which Fill turns
                    // into its defaults. If the table itself is missing, this fails too and the
                    // result is false.
                    command.CommandText = $"ALTER TABLE {table} ADD {colum} {dataTyp}";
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
        /// Runs a command already prepared by Select_Idx or Select_Name and fills ds from the first
        /// row; ds is left untouched when no row matches. Any error, including a failed conversion
        /// in Fill, gives false.
        /// </summary>
        private static bool Select(SQLiteCommand command, ref Typ.TabelleTorvetoEinstellungen ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                // Cleared right after the reader opens, so the shared command is left without
                // parameters.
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
        /// Empty (NULL) columns, as columns added by an upgrade hold them, read as -1 for a
        /// reference, 0 for a number and false for a flag.
        /// </summary>
        private static void Fill(SQLiteDataReader reader, ref Typ.TabelleTorvetoEinstellungen ds)
        {
            // zahl returns leer for a NULL column and otherwise converts; a stored value beyond
            // the int range throws, and Select or Select_All then returns false.
            Func<string, int, int> zahl = (c, leer) => reader[c] is DBNull ? leer : Convert.ToInt32(reader[c]);
            // jaNein treats NULL and 0 as false and any other number as true.
            Func<string, bool> jaNein = c => !(reader[c] is DBNull) && Convert.ToBoolean(reader[c]);
            // Convert.ToString turns NULL into an empty string, so text fields are never null
            // after Fill.
            Func<string, string> text = c => Convert.ToString(reader[c]);

            // IDX is the NOT NULL primary key, so its fallback is not reached for rows of this
            // table.
            ds.IDX = zahl(Resource_FeldnameTORVETO.Einstellung00_IDX, Const.IDX_NO);
            ds.Name = text(Resource_FeldnameTORVETO.Einstellung01_Name);
            ds.ImageOrdner = text(Resource_FeldnameTORVETO.Einstellung02_Image_Ordner);
            ds.IDX_System = zahl(Resource_FeldnameTORVETO.Einstellung03_IDX_System, Const.IDX_NO);
            ds.IDX_WinReg = zahl(Resource_FeldnameTORVETO.Einstellung04_IDX_WindowsReg, Const.IDX_NO);
            ds.IDX_Admin = zahl(Resource_FeldnameTORVETO.Einstellung05_IDX_Benutzer_Admin, Const.IDX_NO);
            ds.IDX_Benutzer_Standard = zahl(Resource_FeldnameTORVETO.Einstellung06_IDX_Benutzer_Standard, Const.IDX_NO);
            ds.IDX_Benutzer_DKI = zahl(Resource_FeldnameTORVETO.Einstellung07_IDX_Benutzer_DKI, Const.IDX_NO);
            ds.IDX_Gruppe = zahl(Resource_FeldnameTORVETO.Einstellung08_IDX_Gruppe, Const.IDX_NO);
            ds.IDX_Guard_Kennwort = zahl(Resource_FeldnameTORVETO.Einstellung09_IDX_Guard_Kennwort, Const.IDX_NO);
            ds.IDX_Master = zahl(Resource_FeldnameTORVETO.Einstellung10_IDX_Master, Const.IDX_NO);
            ds.IDX_Lizenz = zahl(Resource_FeldnameTORVETO.Einstellung11_IDX_Lizenz, Const.IDX_NO);
            // Sizes and the disk split fall back to 0 rather than to the reference fallback,
            // because they are plain numbers.
            ds.AufteilungHDD = zahl(Resource_FeldnameTORVETO.Einstellung12_Aufteilung_Festplatte, 0);
            ds.PartitonC_Groesse = zahl(Resource_FeldnameTORVETO.Einstellung13_PartitionC_Groesse, 0);
            ds.PartitonC_Name = text(Resource_FeldnameTORVETO.Einstellung14_PartitionC_Name);
            ds.PartitonD_Groesse = zahl(Resource_FeldnameTORVETO.Einstellung15_PartitionD_Groesse, 0);
            ds.PartitonD_Name = text(Resource_FeldnameTORVETO.Einstellung16_PartitionD_Name);
            ds.PcName_Individuell = jaNein(Resource_FeldnameTORVETO.Einstellung17_PcName_Individuell);
            ds.PcName_Stamm = text(Resource_FeldnameTORVETO.Einstellung18_PcName_Stamm);
            ds.Desktop_Computer = jaNein(Resource_FeldnameTORVETO.Einstellung19_Desktop_Computer);
            ds.Desktop_Benutzerdateien = jaNein(Resource_FeldnameTORVETO.Einstellung20_Desktop_Benutzerdateien);
            ds.Desktop_Netzwerk = jaNein(Resource_FeldnameTORVETO.Einstellung21_Desktop_Netzwerk);
            ds.Desktop_Papierkorb = jaNein(Resource_FeldnameTORVETO.Einstellung22_Desktop_Papierkorb);
            ds.Desktop_Systemsteuerung = jaNein(Resource_FeldnameTORVETO.Einstellung23_Desktop_Systemsteuerung);
            ds.EigeneDateien_Umlenken = jaNein(Resource_FeldnameTORVETO.Einstellung24_EigeneDateien_Umlenken);
            ds.AdminKonto_Aktivieren = jaNein(Resource_FeldnameTORVETO.Einstellung25_AdminKonto_Aktivieren);
            ds.Guard_Setupverzeichnis = text(Resource_FeldnameTORVETO.Einstellung26_Guard_Setupverzeichnis);
            ds.Guard_SetupPathX86 = text(Resource_FeldnameTORVETO.Einstellung27_Guard_SetupPathX86);
            ds.Guard_SetupPathX64 = text(Resource_FeldnameTORVETO.Einstellung28_Guard_SetupPathX64);
            ds.Guard_Schutz = jaNein(Resource_FeldnameTORVETO.Einstellung29_Guard_Schutz);
            ds.DKD_Install = jaNein(Resource_FeldnameTORVETO.Einstellung30_DKD_Install);
            ds.IDX_LogonDomain = zahl(Resource_FeldnameTORVETO.Einstellung31_IDX_LogonDomain, Const.IDX_NO);
            ds.Guard_Install = jaNein(Resource_FeldnameTORVETO.Einstellung32_Guard_Install);
            ds.System_Check = jaNein(Resource_FeldnameTORVETO.Einstellung33_System_Check);
        }

        /// <summary>
        /// Parameters @p0 … in the order of the column list.
        /// </summary>
        private static void SetParameter(SQLiteCommand command, Typ.TabelleTorvetoEinstellungen ds)
        {
            // Order must match spalten row by row: index 0 is the name, index 2 the system
            // reference and index 32 the last column. A shifted value is written into the wrong
            // column without error as long as SQLite accepts its type. Null strings are stored as
            // empty text.
            object[] werte =
            {
                ds.Name ?? string.Empty, ds.ImageOrdner ?? string.Empty, ds.IDX_System, ds.IDX_WinReg,
                ds.IDX_Admin, ds.IDX_Benutzer_Standard, ds.IDX_Benutzer_DKI, ds.IDX_Gruppe,
                ds.IDX_Guard_Kennwort, ds.IDX_Master, ds.IDX_Lizenz, ds.AufteilungHDD,
                ds.PartitonC_Groesse, ds.PartitonC_Name ?? string.Empty, ds.PartitonD_Groesse, ds.PartitonD_Name ?? string.Empty,
                ds.PcName_Individuell, ds.PcName_Stamm ?? string.Empty, ds.Desktop_Computer, ds.Desktop_Benutzerdateien,
                ds.Desktop_Netzwerk, ds.Desktop_Papierkorb, ds.Desktop_Systemsteuerung, ds.EigeneDateien_Umlenken,
                ds.AdminKonto_Aktivieren, ds.Guard_Setupverzeichnis ?? string.Empty, ds.Guard_SetupPathX86 ?? string.Empty, ds.Guard_SetupPathX64 ?? string.Empty,
                ds.Guard_Schutz, ds.DKD_Install, ds.IDX_LogonDomain, ds.Guard_Install,
                ds.System_Check,
            };
            // Clears leftovers from any earlier use of the shared command before @p0 … are added.
            command.Parameters.Clear();
            for (int i = 0; i < werte.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, werte[i]);
            }
        }
    }
}
