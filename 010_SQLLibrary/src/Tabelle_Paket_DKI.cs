/*
 * Creates, fills and reads the package table in SQLite through a caller-supplied SQLiteCommand
 * that every method reuses, resetting its text and parameters each time. Create builds the table,
 * adds the delete trigger through Create_Trigger and then registers the table version with
 * Tabelle_Version.SetFirst; a failure in any of these steps makes it return false. Insert writes
 * one row from a Typ.TabellePaket, and Select_Dateiname fills the same type back from the row with
 * the matching file name. Every method catches all exceptions and reports them only as false, so a
 * caller cannot tell a SQL error from a missing row.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// Software packages known to the database, one row per package file.
    /// </summary>
    public class Tabelle_Paket_DKI
    {
        /// <summary>
        /// Table name shared by every statement here; the trigger name is built from it by
        /// appending _DELETE.
        /// </summary>
        static string tabelle = TabelleSql.DKI_PAKET;
        /// <summary>
        /// Storage format of the date column. Insert writes and Select_Dateiname parses with
        /// exactly this pattern and the invariant culture, so both must change together. Fractions
        /// of a second are dropped, e.g. 12:30:45.678 is stored as 12:30:45.
        /// </summary>
        const string DATUM_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // IF NOT EXISTS makes Create repeatable: on an existing table the statement does
                // nothing, so its columns stay as they are even if they differ from this list.
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {paketFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {paketFN.NAME} TEXT,
                                        {paketFN.BESCHREIBUNG} TEXT,
                                        {paketFN.ID} TEXT,
                                        {paketFN.VERSION} TEXT,
                                        {paketFN.DATEI_NAME} TEXT,
                                        {paketFN.UNINSTALL} INT,
                                        {paketFN.KONFIGUARTIONSPAKET} INT,
                                        {paketFN.NOT_SHOWN} INT,
                                        {paketFN.CREATOR} TEXT,
                                        {paketFN.SETUP_OK} TEXT,
                                        {paketFN.PRIORITAET} INTEGER,
                                        {paketFN.PAKET_INI} TEXT,
                                        {paketFN.HINWEIS} TEXT,
                                        {paketFN.RETURN_CODE_OK} INTEGER,
                                        {paketFN.DATUM} TEXT
                                    )";
                command.ExecuteNonQuery();

                // The trigger comes after the table because CREATE TRIGGER needs the table it is
                // attached to.
                if (!Create_Trigger(command))
                {
                    return false;
                }
                // Registers the current version constants for this table; its result decides
                // Create's result although the table and trigger already exist.
                if (!Tabelle_Version.SetFirst(command, tabelle, Const.Tabelle_Version.DKI_PAKET.AKTUELL.VersionAC, Const.Tabelle_Version.DKI_PAKET.AKTUELL.Version, Const.Tabelle_Version.DKI_PAKET.AKTUELL.Info))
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
        /// Version 2 of the table: deleting a package deletes its settings and their items with it.
        /// </summary>
        public static bool Create_Trigger(SQLiteCommand command)
        {
            try
            {
                string einstellung = RESOURCE.Resource_Tabellen.Tabelle27_DKI_PAKET_EINSTELLUNG;
                string item = RESOURCE.Resource_Tabellen.Tabelle28_DKI_PAKET_EINSTELLUNG_ITEM;
                // Items are deleted first because they are found only through the settings rows of
                // the deleted package (old.IDX); deleting the settings first would leave the
                // subquery empty and the items in place. IF NOT EXISTS keeps an existing trigger
                // of this name unchanged.
                command.CommandText = $@"CREATE TRIGGER IF NOT EXISTS {tabelle}_DELETE AFTER DELETE ON {tabelle}
                                    BEGIN
                                        DELETE FROM {item} WHERE {RESOURCE.Resource_FeldnameDKI.PaketEinstellungItem01_IDX_Einstellung} IN
                                            (SELECT {RESOURCE.Resource_FeldnameDKI.PaketEinstellung00_IDX} FROM {einstellung} WHERE {RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket} = old.{paketFN.IDX});
                                        DELETE FROM {einstellung} WHERE {RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket} = old.{paketFN.IDX};
                                    END";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Insert(SQLiteCommand command, Typ.TabellePaket ds)
        {
            try
            {
                // IDX is left out so AUTOINCREMENT assigns it; the caller learns it only by
                // reading the row again, e.g. with Select_Dateiname.
                command.CommandText = $@"INSERT INTO {tabelle}
                                        ({paketFN.NAME},{paketFN.BESCHREIBUNG},{paketFN.ID},{paketFN.VERSION},{paketFN.DATEI_NAME},{paketFN.UNINSTALL},{paketFN.KONFIGUARTIONSPAKET},{paketFN.NOT_SHOWN},{paketFN.CREATOR},{paketFN.SETUP_OK},{paketFN.PRIORITAET},{paketFN.PAKET_INI},{paketFN.HINWEIS},{paketFN.RETURN_CODE_OK},{paketFN.DATUM})
                                        VALUES (@name,@beschreibung,@id,@version,@dateiName,@uninstall,@konfiguration,@notShown,@creator,@setupOK,@prioritaet,@paketIni,@hinweis,@returnCodeOK,@datum)";
                // Cleared first because the command is shared and may still carry parameters from
                // an earlier call.
                command.Parameters.Clear();
                // Null strings are stored as empty text, so a read-back returns an empty string
                // rather than the null that went in.
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? string.Empty);
                command.Parameters.AddWithValue("@id", ds.ID ?? string.Empty);
                command.Parameters.AddWithValue("@version", ds.Version ?? string.Empty);
                command.Parameters.AddWithValue("@dateiName", ds.DateiName ?? string.Empty);
                command.Parameters.AddWithValue("@uninstall", ds.Uninstall);
                command.Parameters.AddWithValue("@konfiguration", ds.Konfigurationspaket);
                command.Parameters.AddWithValue("@notShown", ds.NotShown);
                command.Parameters.AddWithValue("@creator", ds.Creator ?? string.Empty);
                command.Parameters.AddWithValue("@setupOK", ds.SetupOK ?? string.Empty);
                command.Parameters.AddWithValue("@prioritaet", ds.Prioritaet);
                command.Parameters.AddWithValue("@paketIni", ds.PaketIni ?? string.Empty);
                command.Parameters.AddWithValue("@hinweis", ds.Hiweis ?? string.Empty);
                // The unsigned return code is widened to long so its full range up to 4294967295
                // fits a signed SQLite integer; Select_Dateiname narrows it again with
                // Convert.ToUInt32.
                command.Parameters.AddWithValue("@returnCodeOK", (long)ds.ReturCodeOK);
                command.Parameters.AddWithValue("@datum", ds.Datum.ToString(DATUM_FORMAT, CultureInfo.InvariantCulture));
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
        /// Finds the package by its install file name, without regard to case.
        /// </summary>
        public static bool Select_Dateiname(SQLiteCommand command, ref Typ.TabellePaket ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                // Both sides are upper-cased, so setup.exe finds a row stored as SETUP.EXE; when
                // several rows match, only the first one read is used.
                command.CommandText = $"SELECT * FROM {tabelle} WHERE UPPER({paketFN.DATEI_NAME}) = UPPER(@dateiName)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@dateiName", ds.DateiName ?? string.Empty);
                reader = command.ExecuteReader();
                // Cleared as soon as the reader exists, so the shared command carries no
                // parameters afterwards.
                command.Parameters.Clear();
                bool found = reader.Read();
                // ds is changed only when a row was found; otherwise the caller's values,
                // including the searched file name, stay as they were.
                if (found)
                {
                    // Convert.ToString turns a NULL date into an empty string, which is mapped to
                    // DateTime.MinValue below instead of being parsed.
                    string datum = Convert.ToString(reader[paketFN.DATUM]);
                    ds.IDX = Convert.ToInt32(reader[paketFN.IDX]);
                    ds.Name = Convert.ToString(reader[paketFN.NAME]);
                    ds.Beschreibung = Convert.ToString(reader[paketFN.BESCHREIBUNG]);
                    ds.ID = Convert.ToString(reader[paketFN.ID]);
                    ds.Version = Convert.ToString(reader[paketFN.VERSION]);
                    ds.DateiName = Convert.ToString(reader[paketFN.DATEI_NAME]);
                    // Flags come back from INT columns: 0 gives false, any other number true. A
                    // NULL in a number or flag column makes its conversion throw, and the method
                    // then returns false although a row exists.
                    ds.Uninstall = Convert.ToBoolean(reader[paketFN.UNINSTALL]);
                    ds.Konfigurationspaket = Convert.ToBoolean(reader[paketFN.KONFIGUARTIONSPAKET]);
                    ds.NotShown = Convert.ToBoolean(reader[paketFN.NOT_SHOWN]);
                    ds.Creator = Convert.ToString(reader[paketFN.CREATOR]);
                    ds.SetupOK = Convert.ToString(reader[paketFN.SETUP_OK]);
                    ds.Prioritaet = Convert.ToInt32(reader[paketFN.PRIORITAET]);
                    ds.PaketIni = Convert.ToString(reader[paketFN.PAKET_INI]);
                    ds.Hiweis = Convert.ToString(reader[paketFN.HINWEIS]);
                    // A negative stored value cannot become a uint; the OverflowException ends in
                    // the catch and a false result.
                    ds.ReturCodeOK = Convert.ToUInt32(reader[paketFN.RETURN_CODE_OK]);
                    // A date text not in DATUM_FORMAT makes ParseExact throw, which also yields
                    // false.
                    ds.Datum = datum == string.Empty ? DateTime.MinValue : DateTime.ParseExact(datum, DATUM_FORMAT, CultureInfo.InvariantCulture);
                }
                reader.Close();
                reader.Dispose();
                return found;
            }
            catch
            {
                // reader is still null when ExecuteReader itself failed, so only an opened reader
                // is closed.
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
