/*
 * Stores the Windows images found in each image folder, one row per image, tied to its folder by
 * IDX_ImageOrdner, and maps rows to Typ.TabelleWinImageInfo. Create records the table's first
 * version with literal values instead of the Const defaults the other tables pass. Select_All and
 * Select_idxImageOrdner only prepare the query and its parameters and leave reading to the private
 * Select. Delete_IdxImageOrdner drops every image row of one folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    /// <summary>
    /// Windows images found in the image folders (Tabelle_OSD_WinImageOrdner): one row per image
    /// of a folder, with its index, name, version, architecture and display text.
    /// </summary>
    public class Tabelle_OSD_WinImageInfo
    {
        static readonly string tabelle = Resource_Tabellen.Tabelle32_OSD_WINIMAGE_INFO;

        /// <summary>
        /// Creates the table if missing. IDX_ImageOrdner is a plain INTEGER with no foreign key, so
        /// a row is tied to a folder only by that value.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {Resource_FeldnameTORVETO.WinImageInfo00_IDX} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {Resource_FeldnameTORVETO.WinImageInfo01_IDX_ImageOrdner} INTEGER,
                                        {Resource_FeldnameTORVETO.WinImageInfo02_IndexName} TEXT,
                                        {Resource_FeldnameTORVETO.WinImageInfo03_Name} TEXT,
                                        {Resource_FeldnameTORVETO.WinImageInfo04_Beschreibung} TEXT,
                                        {Resource_FeldnameTORVETO.WinImageInfo05_Version} TEXT,
                                        {Resource_FeldnameTORVETO.WinImageInfo06_Architektur} TEXT,
                                        {Resource_FeldnameTORVETO.WinImageInfo07_Show} TEXT
                                    )";
                command.ExecuteNonQuery();

                // Records the table's first version with the values passed here; a false result
                // makes Create return false although the table already exists.
                if (!Tabelle_Version.SetFirst(command, tabelle, 0, 1, "First"))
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
        /// Adds one image row. Null text fields are stored as empty text, and the new IDX from
        /// AUTOINCREMENT is not written back to ds.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleWinImageInfo ds)
        {
            try
            {
                command.CommandText = $@"INSERT INTO {tabelle}
                                        ({Resource_FeldnameTORVETO.WinImageInfo01_IDX_ImageOrdner},{Resource_FeldnameTORVETO.WinImageInfo02_IndexName},{Resource_FeldnameTORVETO.WinImageInfo03_Name},{Resource_FeldnameTORVETO.WinImageInfo04_Beschreibung},{Resource_FeldnameTORVETO.WinImageInfo05_Version},{Resource_FeldnameTORVETO.WinImageInfo06_Architektur},{Resource_FeldnameTORVETO.WinImageInfo07_Show})
                                        VALUES (@idxOrdner,@index,@name,@beschreibung,@version,@architektur,@show)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idxOrdner", ds.IDX_ImageOrdner);
                command.Parameters.AddWithValue("@index", ds.Index ?? string.Empty);
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? string.Empty);
                command.Parameters.AddWithValue("@version", ds.Version ?? string.Empty);
                command.Parameters.AddWithValue("@architektur", ds.Achitektur ?? string.Empty);
                command.Parameters.AddWithValue("@show", ds.Show ?? string.Empty);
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
        /// Prepares a query for every image of every folder and appends them to the list through
        /// Select.
        /// </summary>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleWinImageInfo> list)
        {
            command.CommandText = $"SELECT * FROM {tabelle}";
            command.Parameters.Clear();
            return Select(command, ref list);
        }

        public static bool Select_idxImageOrdner(SQLiteCommand command, int idxImageOrdner, ref List<Typ.TabelleWinImageInfo> list)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameTORVETO.WinImageInfo01_IDX_ImageOrdner} = @idxOrdner";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idxOrdner", idxImageOrdner);
            return Select(command, ref list);
        }

        /// <summary>
        /// Deletes every image row of the folder idxImageOrdner. It returns true also when the
        /// folder had no rows, since the deleted count is not checked.
        /// </summary>
        public static bool Delete_IdxImageOrdner(SQLiteCommand command, int idxImageOrdner)
        {
            try
            {
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Resource_FeldnameTORVETO.WinImageInfo01_IDX_ImageOrdner} = @idxOrdner";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idxOrdner", idxImageOrdner);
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
        /// Appends the rows of the prepared query to the list.
        /// </summary>
        private static bool Select(SQLiteCommand command, ref List<Typ.TabelleWinImageInfo> list)
        {
            // Runs the command as prepared by the caller and appends one object per row to the
            // list, which is not cleared first. A NULL in either IDX column throws in
            // Convert.ToInt32; the method then returns false, and the rows added before stay in
            // the list.
            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                // The parameters are cleared once the reader is open, so the shared command starts
                // its next statement with none.
                command.Parameters.Clear();
                while (reader.Read())
                {
                    // Text columns go through Convert.ToString, so NULL becomes empty text; the
                    // index name is kept as text in Index, not parsed as a number.
                    list.Add(new Typ.TabelleWinImageInfo
                    {
                        IDX = Convert.ToInt32(reader[Resource_FeldnameTORVETO.WinImageInfo00_IDX]),
                        IDX_ImageOrdner = Convert.ToInt32(reader[Resource_FeldnameTORVETO.WinImageInfo01_IDX_ImageOrdner]),
                        Index = Convert.ToString(reader[Resource_FeldnameTORVETO.WinImageInfo02_IndexName]),
                        Name = Convert.ToString(reader[Resource_FeldnameTORVETO.WinImageInfo03_Name]),
                        Beschreibung = Convert.ToString(reader[Resource_FeldnameTORVETO.WinImageInfo04_Beschreibung]),
                        Version = Convert.ToString(reader[Resource_FeldnameTORVETO.WinImageInfo05_Version]),
                        Achitektur = Convert.ToString(reader[Resource_FeldnameTORVETO.WinImageInfo06_Architektur]),
                        Show = Convert.ToString(reader[Resource_FeldnameTORVETO.WinImageInfo07_Show])
                    });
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
    }
}
