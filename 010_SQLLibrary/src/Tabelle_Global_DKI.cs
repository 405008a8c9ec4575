/*
 * Stores the program's global DKI settings in a single-row SQLite table and maps that row to and
 * from Typ.TabelleGlobal. The spalten array drives both the table layout and the SQL text: Create
 * and Update build their column lists from it by position, and SetParameter binds @p0, @p1 and so
 * on in the same order, so the three must stay aligned. Create makes the table, puts in row 0 with
 * the default options and records the table's first version. Select and Update then work on the
 * row chosen by ds.IDX. Create, Select and Update report any failure as false instead of throwing.
 */
using System;
using System.Data.SQLite;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// Global DKI settings: the DKI share, connection and backup settings and the default install
    /// options. The program keeps one row, IDX 0, which Create puts in with the default options.
    /// </summary>
    public class Tabelle_Global_DKI
    {
        /// <summary>
        /// Table name used in every statement of this class; it is spliced into the SQL text, not
        /// bound as a parameter.
        /// </summary>
        static string tabelle = TabelleSql.DKI_GLOBAL;

        /// <summary>
        /// Columns after IDX with their types, in the order of the parameters of SetParameter.
        /// </summary>
        static readonly string[,] spalten =
        {
            { globalFN.IDX_GLOBAL_SHARE, Sql.DataType.ZAHL },
            { globalFN.TIMEOUT_CONNECT, Sql.DataType.TEXT },
            { globalFN.WAIT_RECONNECT, Sql.DataType.TEXT },
            { globalFN.AUTO_CHECK, Sql.DataType.TEXT },
            { globalFN.LOCK_MT, Sql.DataType.JANEIN },
            { globalFN.PCW_ON, Sql.DataType.JANEIN },
            { globalFN.PC_OFF, Sql.DataType.JANEIN },
            { globalFN.ABBRUCH_START, Sql.DataType.TEXT },
            { globalFN.ABBRUCH_ZEIT, Sql.DataType.TEXT },
            { globalFN.INSTALL_SOFORT, Sql.DataType.JANEIN },
            { globalFN.INSTALL_TAG, Sql.DataType.TEXT },
            { globalFN.INSTALL_TIME_VON, Sql.DataType.TEXT },
            { globalFN.INSTALL_TIME_BIS, Sql.DataType.TEXT },
            { globalFN.INSTALL_TIME_MIN, Sql.DataType.TEXT },
            { globalFN.INI_GUID, Sql.DataType.ZAHL },
            { globalFN.BACKUP_PATH, Sql.DataType.TEXT },
            { globalFN.BACKUP_PERIODE, Sql.DataType.TEXT },
            { globalFN.BACKUP_LASTTIMME, Sql.DataType.TEXT },
            { globalFN.PASSWORD_VISIBLE, Sql.DataType.JANEIN },
        };

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // The loop builds three matching fragments from spalten. With two columns A (type
                // t1) and B (type t2) it yields columns ", A t1, B t2", names ",A,B" and values
                // ",@p0,@p1". Each fragment has a leading comma because IDX and the literal 0 come
                // first.
                string columns = "", names = "", values = "";
                for (int i = 0; i < spalten.GetLength(0); i++)
                {
                    columns += $", {spalten[i, 0]} {spalten[i, 1]}";
                    names += $",{spalten[i, 0]}";
                    values += $",@p{i}";
                }
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle} ({globalFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL{columns});
                                        INSERT OR IGNORE INTO {tabelle} ({globalFN.IDX}{names}) VALUES (0{values})";
                // Only the options get defaults here; the text fields left null go in as empty
                // text through SetParameter.
                Typ.TabelleGlobal ds = new Typ.TabelleGlobal
                {
                    Optionen = new Typ.Optionen
                    {
                        MTsperren = OptionDefault.LOCK_MT,
                        PCWeinschalten = OptionDefault.PCW_EINSCHALTEN,
                        PCausschalten = OptionDefault.PC_AUSSCHALTEN,
                        AbbruchStart = OptionDefault.ABBRUCH_START,
                        AbbruchZeit = OptionDefault.ABBRUCH_ZEIT,
                        InstallSofort = OptionDefault.INSTALL_SOFORT,
                        InstallTag = OptionDefault.INSTALL_TAG,
                        InstallZeitVon = OptionDefault.INSTALL_ZEIT_VON,
                        InstallZeitBis = OptionDefault.INSTALL_ZEIT_BIS
                    }
                };
                // Binds @p0 to @p18, one value per spalten row, in the same order.
                SetParameter(command, ds);
                command.ExecuteNonQuery();
                // Clears the bindings so that Tabelle_Version.SetFirst gets the shared command
                // without leftover parameters.
                command.Parameters.Clear();

                // A false result from the version entry makes Create fail, even though the table
                // and row 0 already exist.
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
        /// Reads the row ds.IDX; of the share only its IDX is set (DkiShare.IDX).
        /// </summary>
        public static bool Select(SQLiteCommand command, ref Typ.TabelleGlobal ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                // The row is chosen by ds.IDX as passed in; if nothing matches, ds is left
                // unchanged and false comes back.
                command.CommandText = $"SELECT * FROM {tabelle} WHERE {globalFN.IDX} = @idx";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idx", ds.IDX);
                reader = command.ExecuteReader();
                // The bound value is no longer needed once the reader is open, so the command is
                // cleared for its next use.
                command.Parameters.Clear();
                bool found = reader.Read();
                if (found)
                {
                    // jaNein turns NULL into false and converts any other value with
                    // Convert.ToBoolean. text turns NULL into an empty string, as Convert.ToString
                    // does for DBNull.
                    Func<string, bool> jaNein = c => !(reader[c] is DBNull) && Convert.ToBoolean(reader[c]);
                    Func<string, string> text = c => Convert.ToString(reader[c]);

                    ds.IDX = Convert.ToInt32(reader[globalFN.IDX]);
                    // Unlike INI_GUID below, the share column has no NULL check. A NULL there
                    // throws in Convert.ToInt32, and the method returns false with ds partly
                    // filled.
                    ds.DkiShare.IDX = Convert.ToInt32(reader[globalFN.IDX_GLOBAL_SHARE]);
                    ds.TimeoutConnect = text(globalFN.TIMEOUT_CONNECT);
                    ds.WaitReconnect = text(globalFN.WAIT_RECONNECT);
                    ds.AutoCheck = text(globalFN.AUTO_CHECK);
                    ds.Optionen.MTsperren = jaNein(globalFN.LOCK_MT);
                    ds.Optionen.PCWeinschalten = jaNein(globalFN.PCW_ON);
                    ds.Optionen.PCausschalten = jaNein(globalFN.PC_OFF);
                    ds.Optionen.AbbruchStart = text(globalFN.ABBRUCH_START);
                    ds.Optionen.AbbruchZeit = text(globalFN.ABBRUCH_ZEIT);
                    ds.Optionen.InstallSofort = jaNein(globalFN.INSTALL_SOFORT);
                    ds.Optionen.InstallTag = text(globalFN.INSTALL_TAG);
                    ds.Optionen.InstallZeitVon = text(globalFN.INSTALL_TIME_VON);
                    ds.Optionen.InstallZeitBis = text(globalFN.INSTALL_TIME_BIS);
                    ds.InstallTime_Min = text(globalFN.INSTALL_TIME_MIN);
                    ds.Guid = reader[globalFN.INI_GUID] is DBNull ? 0 : Convert.ToInt32(reader[globalFN.INI_GUID]);
                    ds.BackupDirectory = text(globalFN.BACKUP_PATH);
                    ds.BackupPeriode = text(globalFN.BACKUP_PERIODE);
                    ds.BackupLastTime = text(globalFN.BACKUP_LASTTIMME);
                    ds.PasswordVisible = jaNein(globalFN.PASSWORD_VISIBLE);
                }
                // Closing here and in the catch block releases the reader on both the success path
                // and the error path.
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
        /// Overwrites all spalten columns of the row ds.IDX with the values from ds. It returns
        /// true even when no row has that IDX, since the count of changed rows is not checked.
        /// </summary>
        public static bool Update(SQLiteCommand command, Typ.TabelleGlobal ds)
        {
            try
            {
                string set = "";
                for (int i = 0; i < spalten.GetLength(0); i++)
                {
                    // The first item has no comma: with columns A and B the result is "A = @p0,B =
                    // @p1".
                    set += (i == 0 ? "" : ",") + $"{spalten[i, 0]} = @p{i}";
                }
                command.CommandText = $"UPDATE {tabelle} SET {set} WHERE {globalFN.IDX} = @idx";
                SetParameter(command, ds);
                // @idx must be added after SetParameter, because SetParameter clears all
                // parameters first.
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

        private static void SetParameter(SQLiteCommand command, Typ.TabelleGlobal ds)
        {
            object[] werte =
            {
                ds.DkiShare.IDX, ds.TimeoutConnect ?? string.Empty, ds.WaitReconnect ?? string.Empty, ds.AutoCheck ?? string.Empty,
                ds.Optionen.MTsperren, ds.Optionen.PCWeinschalten, ds.Optionen.PCausschalten,
                ds.Optionen.AbbruchStart ?? string.Empty, ds.Optionen.AbbruchZeit ?? string.Empty, ds.Optionen.InstallSofort,
                ds.Optionen.InstallTag ?? string.Empty, ds.Optionen.InstallZeitVon ?? string.Empty, ds.Optionen.InstallZeitBis ?? string.Empty,
                ds.InstallTime_Min ?? string.Empty, ds.Guid, ds.BackupDirectory ?? string.Empty, ds.BackupPeriode ?? string.Empty,
                ds.BackupLastTime ?? string.Empty, ds.PasswordVisible,
            };
            command.Parameters.Clear();
            for (int i = 0; i < werte.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, werte[i]);
            }
        }
    }
}
