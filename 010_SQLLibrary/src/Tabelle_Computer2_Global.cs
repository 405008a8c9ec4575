/*
 * Reads and writes the per-computer DKI row of GLOBAL_COMPUTER2 through a command and connection
 * that the caller owns. Create makes the table and its version row. Select_IDX fills the DKI
 * fields of a Typ.TabelleComputer whose IDX is already set, and Update, Insert and Delete_Idx
 * write that row by the same IDX. Insert and Update both bind through SetParameter. The date is
 * written there and parsed in Select_IDX with the one DATUM_FORMAT, so the two must change
 * together. The reading and writing methods clear the command's parameters before binding their
 * own, because the same command is reused between calls.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using SQL_Library.RESOURCE;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// DKI part of a computer, one row per computer under the IDX of its GLOBAL_COMPUTER row: INI
    /// file, last orders, selection, default MAC, standard user and the references to master,
    /// WinReg and licence.
    /// </summary>
    public class Tabelle_Computer2_Global
    {
        static string tabelle = TabelleSql.GLOBAL_COMPUTER2;
        /// <summary>
        /// The F digits drop trailing zeros, and with a zero fraction they also drop the dot.
        /// ParseExact in Select_IDX accepts both forms, but a text stored in any other layout fails
        /// to parse.
        /// </summary>
        const string DATUM_FORMAT = "yyyy-MM-dd HH:mm:ss.FFFFFFF";

        /// <summary>
        /// Returns false if the CREATE or the version row fails. In Syncron_TestFirst_Main a false
        /// stops the &amp;&amp; chain, and the transaction is then not committed.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // IDX has no AUTOINCREMENT because the caller sets it to the IDX of the
                // GLOBAL_COMPUTER row. IF NOT EXISTS leaves an existing table and its columns
                // unchanged.
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {DKI_ComputerFN.IDX} INTEGER PRIMARY KEY NOT NULL,
                                        {DKI_ComputerFN.GUID_LAST_AUFTRAG} TEXT,
                                        {DKI_ComputerFN.INI_DATEI} TEXT,
                                        {DKI_ComputerFN.INI_DATEI_LASTCHANGE} TEXT,
                                        {DKI_ComputerFN.STATUS_AUFTRAG} TEXT,
                                        {DKI_ComputerFN.IDX_GLOBAL_GROUPS_TEST_CHANGE} INTEGER,
                                        {DKI_ComputerFN.GUID2_LAST_AUFTRAG} TEXT,
                                        {DKI_ComputerFN.AUSWAHL} INT,
                                        {DKI_ComputerFN.MAC_DEFAULT} TEXT,
                                        {DKI_ComputerFN.IDX_LOGON_STANDARDBENUTZER} INTEGER,
                                        {Resource_Feldname_Computer.F18_IDX_MASTER} INTEGER,
                                        {Resource_Feldname_Computer.F19_IDX_WIN_REG} INTEGER,
                                        {Resource_Feldname_Computer.F21_IDX_LIZENZ} INTEGER
                                    )";
                command.ExecuteNonQuery();

                // Records this table's version row through Tabelle_Version.SetFirst, using the
                // current DKI_COMPUTER version constants.
                if (!Tabelle_Version.SetFirst(command, tabelle, 0, Const.Tabelle_Version.DKI_COMPUTER.AKTUELL.Version1, Const.Tabelle_Version.DKI_COMPUTER.AKTUELL.Info))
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
        /// Reads the DKI fields of the computer ds.IDX into ds; the GLOBAL_COMPUTER fields stay.
        /// </summary>
        public static bool Select_IDX(SQLiteCommand command, ref Typ.TabelleComputer ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = $"SELECT * FROM {tabelle} WHERE {DKI_ComputerFN.IDX} = @idx";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idx", ds.IDX);
                reader = command.ExecuteReader();
                // The reader is already open, so clearing here means the next statement on the
                // shared command starts without a stale @idx.
                command.Parameters.Clear();
                bool found = reader.Read();
                if (found)
                {
                    // A NULL reference column becomes IDX_NO instead of throwing, unlike the
                    // Convert.ToInt32 reads in Tabelle_Computer_Global.Fill.
                    Func<string, int> zahl = c => reader[c] is DBNull ? IDX_NO : Convert.ToInt32(reader[c]);
                    // Convert.ToString turns a NULL (DBNull) into an empty string, which the next
                    // step maps to DateTime.MinValue.
                    string datum = Convert.ToString(reader[DKI_ComputerFN.INI_DATEI_LASTCHANGE]);

                    ds.GUID_Last_Auftrag = Convert.ToString(reader[DKI_ComputerFN.GUID_LAST_AUFTRAG]);
                    ds.INI_Datei = Convert.ToString(reader[DKI_ComputerFN.INI_DATEI]);
                    // Text that is not in DATUM_FORMAT makes ParseExact throw. The catch then
                    // returns false, but GUID_Last_Auftrag and INI_Datei have already been
                    // overwritten in ds.
                    ds.INI_Datei_lastChange = datum == string.Empty ? DateTime.MinValue : DateTime.ParseExact(datum, DATUM_FORMAT, CultureInfo.InvariantCulture);
                    ds.Status_Auftrag = Convert.ToString(reader[DKI_ComputerFN.STATUS_AUFTRAG]);
                    ds.IDX_GLOBAL_GROUPS_TEST_CHANGE = zahl(DKI_ComputerFN.IDX_GLOBAL_GROUPS_TEST_CHANGE);
                    ds.GUID2_Last_Auftrag = Convert.ToString(reader[DKI_ComputerFN.GUID2_LAST_AUFTRAG]);
                    // NULL reads as not selected. Any other value goes through Convert.ToBoolean.
                    ds.Auswahl = !(reader[DKI_ComputerFN.AUSWAHL] is DBNull) && Convert.ToBoolean(reader[DKI_ComputerFN.AUSWAHL]);
                    ds.MAC_Default = Convert.ToString(reader[DKI_ComputerFN.MAC_DEFAULT]);
                    ds.IDX_LOGON_STANDARDBENUTZER = zahl(DKI_ComputerFN.IDX_LOGON_STANDARDBENUTZER);
                    ds.IDX_MASTER = zahl(Resource_Feldname_Computer.F18_IDX_MASTER);
                    ds.IDX_WIN_REG = zahl(Resource_Feldname_Computer.F19_IDX_WIN_REG);
                    ds.IDX_LIZENZ = zahl(Resource_Feldname_Computer.F21_IDX_LIZENZ);
                }
                // When no row matches, ds keeps its earlier values and false is returned.
                // CheckModify_Computer_Main then skips that computer.
                reader.Close();
                reader.Dispose();
                return found;
            }
            catch
            {
                // reader is still null if ExecuteReader itself threw.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }

        /// <summary>
        /// Overwrites every DKI field of the row with ds.IDX. An IDX with no row changes nothing
        /// and still returns true. An exception returns false and leaves the parameters bound until
        /// the next call clears them.
        /// </summary>
        public static bool Update(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            try
            {
                command.CommandText = $@"UPDATE {tabelle} SET
                                        {DKI_ComputerFN.GUID_LAST_AUFTRAG} = @guid,
                                        {DKI_ComputerFN.INI_DATEI} = @ini,
                                        {DKI_ComputerFN.INI_DATEI_LASTCHANGE} = @iniLastChange,
                                        {DKI_ComputerFN.STATUS_AUFTRAG} = @status,
                                        {DKI_ComputerFN.IDX_GLOBAL_GROUPS_TEST_CHANGE} = @idxGroupsTestChange,
                                        {DKI_ComputerFN.GUID2_LAST_AUFTRAG} = @guid2,
                                        {DKI_ComputerFN.AUSWAHL} = @auswahl,
                                        {DKI_ComputerFN.MAC_DEFAULT} = @macDefault,
                                        {DKI_ComputerFN.IDX_LOGON_STANDARDBENUTZER} = @idxStandardbenutzer,
                                        {Resource_Feldname_Computer.F18_IDX_MASTER} = @idxMaster,
                                        {Resource_Feldname_Computer.F19_IDX_WIN_REG} = @idxWinReg,
                                        {Resource_Feldname_Computer.F21_IDX_LIZENZ} = @idxLizenz
                                        WHERE {DKI_ComputerFN.IDX} = @idx";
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
        /// Removes only the DKI row; the GLOBAL_COMPUTER row with the same IDX stays. An IDX with
        /// no row is not an error and returns true.
        /// </summary>
        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                command.CommandText = $"DELETE FROM {tabelle} WHERE {DKI_ComputerFN.IDX} = @idx";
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
        /// Same probe-then-ALTER as Tabelle_Auftrag.Colum_ADD, on GLOBAL_COMPUTER2. Returns true if
        /// the column already exists or was added.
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
        /// Insert of the DKI row under the IDX of the computer's GLOBAL_COMPUTER row.
        /// </summary>
        internal static void Insert(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            // There is no try here, so exceptions reach the caller. ds.IDX must already hold the
            // GLOBAL_COMPUTER IDX, and an IDX that already has a row violates the primary key and
            // throws.
            command.CommandText = $@"INSERT INTO {tabelle}
                                    ({DKI_ComputerFN.IDX},{DKI_ComputerFN.GUID_LAST_AUFTRAG},{DKI_ComputerFN.INI_DATEI},{DKI_ComputerFN.INI_DATEI_LASTCHANGE},{DKI_ComputerFN.STATUS_AUFTRAG},{DKI_ComputerFN.IDX_GLOBAL_GROUPS_TEST_CHANGE},{DKI_ComputerFN.GUID2_LAST_AUFTRAG},{DKI_ComputerFN.AUSWAHL},{DKI_ComputerFN.MAC_DEFAULT},{DKI_ComputerFN.IDX_LOGON_STANDARDBENUTZER},{Resource_Feldname_Computer.F18_IDX_MASTER},{Resource_Feldname_Computer.F19_IDX_WIN_REG},{Resource_Feldname_Computer.F21_IDX_LIZENZ})
                                    VALUES (@idx,@guid,@ini,@iniLastChange,@status,@idxGroupsTestChange,@guid2,@auswahl,@macDefault,@idxStandardbenutzer,@idxMaster,@idxWinReg,@idxLizenz)";
            SetParameter(command, ds);
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Clears first, then binds all thirteen parameters that Update and Insert use. Null
        /// strings are stored as empty strings, so Select_IDX reads them back as empty, not null.
        /// </summary>
        private static void SetParameter(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idx", ds.IDX);
            command.Parameters.AddWithValue("@guid", ds.GUID_Last_Auftrag ?? string.Empty);
            command.Parameters.AddWithValue("@ini", ds.INI_Datei ?? string.Empty);
            // DateTime.MinValue is written as a formatted string, not as empty text. Select_IDX
            // parses it back to MinValue, so an unset date survives a write and read.
            command.Parameters.AddWithValue("@iniLastChange", ds.INI_Datei_lastChange.ToString(DATUM_FORMAT, CultureInfo.InvariantCulture));
            command.Parameters.AddWithValue("@status", ds.Status_Auftrag ?? string.Empty);
            command.Parameters.AddWithValue("@idxGroupsTestChange", ds.IDX_GLOBAL_GROUPS_TEST_CHANGE);
            command.Parameters.AddWithValue("@guid2", ds.GUID2_Last_Auftrag ?? string.Empty);
            command.Parameters.AddWithValue("@auswahl", ds.Auswahl);
            command.Parameters.AddWithValue("@macDefault", ds.MAC_Default ?? string.Empty);
            command.Parameters.AddWithValue("@idxStandardbenutzer", ds.IDX_LOGON_STANDARDBENUTZER);
            command.Parameters.AddWithValue("@idxMaster", ds.IDX_MASTER);
            command.Parameters.AddWithValue("@idxWinReg", ds.IDX_WIN_REG);
            command.Parameters.AddWithValue("@idxLizenz", ds.IDX_LIZENZ);
        }
    }
}
