/*
 * Stores and looks up image folder rows, each an autoincrement key with a folder name and a path,
 * in a SQLite table whose table and column names come from resource constants. Every method takes
 * the caller's SQLiteCommand, overwrites its CommandText and reports success as a bool, turning
 * any exception into false instead of letting it propagate. The table has to exist before the
 * other methods can succeed, so Create runs first. The single-row selects fill the passed record
 * in place, keyed by folder or by path, and Delete removes a row by the key those selects return.
 * One Insert overload writes Windows system data to a different table named through TabelleSql.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SQLite;
using static SQL_Library.Const;
using static SQL_Library.Typ;
using static SQL_Library.Tabelle_Version;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    public class Tabelle_OSD_WinImageOrdner
    {
        /// <summary>
        /// Table name used by every statement in this class except the system-data Insert overload.
        /// </summary>
        static readonly string tabelle = Resource_Tabellen.Tabelle13_OSD_WINIMAGE_ORDNER;
        public static bool Create(SQLiteCommand command, bool first = true)
        {
            try
            {
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle} 
                                    (
                                        {Resource_FeldnameTORVETO.WinImageOrdner00_IDX} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {Resource_FeldnameTORVETO.WinImageOrdner01_Ordner} TEXT,
                                        {Resource_FeldnameTORVETO.WinImageOrdner02_Pfad} TEXT
                                    )";
                command.ExecuteNonQuery();

                // With first false only the table is created; otherwise the result of SetFirst
                // decides the return value, so a table that already exists can still yield false
                // here.
                if (first && !SetFirst(command, tabelle, 0, 1, "First"))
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
        public static bool Insert(SQLiteCommand command, Typ.TabelleWinImageOrdner ds)
        {
            try
            {
                string txt = $@"INSERT INTO {tabelle} ({Resource_FeldnameTORVETO.WinImageOrdner01_Ordner},{Resource_FeldnameTORVETO.WinImageOrdner02_Pfad}) VALUES (@ordner,@pfad)";
                command.CommandText = txt;
                // Parameters are cleared before and after, so values left on the shared command by
                // an earlier call are not bound here and none carry over to the next statement.
                command.Parameters.Clear();
                // A null folder or path is stored as an empty string rather than SQL NULL, and the
                // selects below match a null field against that same empty string.
                command.Parameters.AddWithValue("@ordner", ds.Ordner ?? "");
                command.Parameters.AddWithValue("@pfad", ds.Path ?? "");
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Insert(SQLiteCommand command, TabelleTorvetoSystem ds)
        {
            try
            {
                // Writes to the system table, not the folder table; which overload runs depends
                // only on the record type passed.
                command.CommandText = String.Format
                    (@"INSERT INTO {0} ({1},{2},{3}) VALUES (@version,@edition,@architektur)"
                    , TabelleSql.DKI_TORVETO_SYSTEM
                    , torvetoSystemFN.WINDOWS_VERSION
                    , torvetoSystemFN.WINDOWS_EDITION
                    , torvetoSystemFN.WINDOWS_ARCHITEKTUR
                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@version", Convert.ToString(ds.Windows_Version) ?? "");
                command.Parameters.AddWithValue("@edition", Convert.ToString(ds.Windows_Edition) ?? "");
                command.Parameters.AddWithValue("@architektur", Convert.ToString(ds.Windows_Architektur) ?? "");
                command.ExecuteNonQuery();
                command.Parameters.Clear();

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleWinImageOrdner> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                // Rows are appended to the caller's list without clearing it, so two calls with
                // the same list leave each row in it twice.
                command.CommandText = $@"SELECT * FROM {tabelle}";
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    TabelleWinImageOrdner data = new TabelleWinImageOrdner
                    {
                        IDX = Convert.ToInt32(reader[Resource_FeldnameTORVETO.WinImageInfo00_IDX]),
                        Ordner = reader[Resource_FeldnameTORVETO.WinImageOrdner01_Ordner].ToString(),
                        Path = reader[Resource_FeldnameTORVETO.WinImageOrdner02_Pfad].ToString()
                    };

                    list.Add(data);
                }

                reader.Close();
                reader.Dispose();

                return true;

            }
            catch
            {
                // The reader is closed on failure as well; rows read before the error stay in the
                // list.
                if (reader != null) { reader.Close(); reader.Dispose(); }
                return false;
            }
        }
        public static bool Select_Ordner(SQLiteCommand command, ref Typ.TabelleWinImageOrdner ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = $@"SELECT * FROM {tabelle} WHERE {Resource_FeldnameTORVETO.WinImageOrdner01_Ordner}=@ordner";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@ordner", ds.Ordner ?? "");
                // Only the first matching row is used; further rows with the same folder name are
                // ignored.
                reader = command.ExecuteReader();
                command.Parameters.Clear();
                // The result of Read is not checked: when no row matches, the first column read
                // throws, the catch returns false, and ds keeps its earlier values.
                reader.Read();
                ds.IDX = Convert.ToInt32(reader[Resource_FeldnameTORVETO.WinImageInfo00_IDX]);
                ds.Ordner = reader[Resource_FeldnameTORVETO.WinImageOrdner01_Ordner].ToString();
                ds.Path = reader[Resource_FeldnameTORVETO.WinImageOrdner02_Pfad].ToString();

                reader.Close();
                reader.Dispose();

                return true;

            }
            catch
            {
                if (reader != null) { reader.Close(); reader.Dispose(); }
                return false;
            }
        }
        public static bool Select_Pfad(SQLiteCommand command, ref Typ.TabelleWinImageOrdner ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                // Same flow as Select_Ordner, but the row is matched on the path instead of the
                // folder name.
                command.CommandText = $@"SELECT * FROM {tabelle} WHERE {Resource_FeldnameTORVETO.WinImageOrdner02_Pfad}=@pfad";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@pfad", ds.Path ?? "");
                reader = command.ExecuteReader();
                command.Parameters.Clear();
                reader.Read();
                ds.IDX = Convert.ToInt32(reader[Resource_FeldnameTORVETO.WinImageInfo00_IDX]);
                ds.Ordner = reader[Resource_FeldnameTORVETO.WinImageOrdner01_Ordner].ToString();
                ds.Path = reader[Resource_FeldnameTORVETO.WinImageOrdner02_Pfad].ToString();

                reader.Close();
                reader.Dispose();

                return true;

            }
            catch
            {
                if (reader != null) { reader.Close(); reader.Dispose(); }
                return false;
            }
        }
        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                // idx is an int and is written straight into the statement; a key that matches no
                // row is not an error, so the method still returns true.
                command.CommandText = $@"DELETE FROM {tabelle} WHERE {Resource_FeldnameTORVETO.WinImageOrdner00_IDX}={idx}";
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
