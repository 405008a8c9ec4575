/*
 * Reads and writes the GLOBAL_COMPUTER rows through a command the caller owns. Create makes the
 * table with an AUTOINCREMENT IDX and its version row. Insert writes a row and copies the new IDX
 * back into ds. Select_All and Select_Name map rows through Fill, while Update and Insert bind
 * through SetParameter, so a new column needs Create, Fill, SetParameter and both SQL statements
 * changed together. Every method except Insert catches errors and returns false, and Insert lets
 * them reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// Computers: name, description, MAC and the references to group, password, logons and share.
    /// The DKI part of each computer is the row with the same IDX in GLOBAL_COMPUTER2
    /// (Tabelle_Computer2_Global); Tabelle_Main_Computer writes both.
    /// </summary>
    public class Tabelle_Computer_Global
    {
        static string tabelle = TabelleSql.GLOBAL_COMPUTER;

        /// <summary>
        /// AUTOINCREMENT keeps SQLite from reusing the IDX of a deleted row, so a new computer
        /// never receives the key of an earlier one.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {Global_ComputerFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {Global_ComputerFN.NAME} TEXT,
                                        {Global_ComputerFN.BESCHREIBUNG} TEXT,
                                        {Global_ComputerFN.MAC_ADRESSE} TEXT,
                                        {Global_ComputerFN.IDX_GLOBAL_GROUPS} INTEGER,
                                        {Global_ComputerFN.IDX_GLOBAL_PCW_PWD} INTEGER,
                                        {Global_ComputerFN.IDX_GLOBAL_LOGON_WIN} INTEGER,
                                        {Global_ComputerFN.IDX_GLOBAL_LOGON_REMOTE} INTEGER,
                                        {Global_ComputerFN.IDX_GLOBAL_SHARE} INTEGER
                                    )";
                command.ExecuteNonQuery();

                // Records this table's version row through Tabelle_Version.SetFirst, using the
                // current GLOBAL_Computer version constants; a false here makes Create return
                // false.
                if (!Tabelle_Version.SetFirst(command, tabelle, Const.Tabelle_Version.GLOBAL_Computer.AKTUELL.VersionAC, Const.Tabelle_Version.GLOBAL_Computer.AKTUELL.Version1, Const.Tabelle_Version.GLOBAL_Computer.AKTUELL.Info))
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
        /// Appends all computers to the list.
        /// </summary>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleComputer> list)
        {
            // The list is appended to, not cleared, so a caller passing a filled list keeps its
            // old entries.
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = $"SELECT * FROM {tabelle}";
                command.Parameters.Clear();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Typ.TabelleComputer ds = new Typ.TabelleComputer();
                    // If any row has a NULL in an integer column, Fill throws. The method then
                    // returns false, with the rows read before that one already added to the list.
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
        /// Finds the computer by its name, without regard to case.
        /// </summary>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleComputer ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                // UPPER on both sides makes the match case-insensitive. SQLite's built-in UPPER
                // folds only ASCII letters, so names that differ in the case of other letters do
                // not match.
                command.CommandText = $"SELECT * FROM {tabelle} WHERE UPPER({Global_ComputerFN.NAME}) = UPPER(@name)";
                command.Parameters.Clear();
                // A null name is searched as an empty name.
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                reader = command.ExecuteReader();
                command.Parameters.Clear();
                // If several names compare equal, only the first row returned is used.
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
        /// Overwrites every field of the row with ds.IDX. An IDX with no row changes nothing and
        /// still returns true.
        /// </summary>
        public static bool Update(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            try
            {
                command.CommandText = $@"UPDATE {tabelle} SET
                                        {Global_ComputerFN.NAME} = @name,
                                        {Global_ComputerFN.BESCHREIBUNG} = @beschreibung,
                                        {Global_ComputerFN.MAC_ADRESSE} = @mac,
                                        {Global_ComputerFN.IDX_GLOBAL_GROUPS} = @idxGroups,
                                        {Global_ComputerFN.IDX_GLOBAL_PCW_PWD} = @idxPcwPwd,
                                        {Global_ComputerFN.IDX_GLOBAL_LOGON_WIN} = @idxLogonWin,
                                        {Global_ComputerFN.IDX_GLOBAL_LOGON_REMOTE} = @idxLogonRemote,
                                        {Global_ComputerFN.IDX_GLOBAL_SHARE} = @idxShare
                                        WHERE {Global_ComputerFN.IDX} = @idx";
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
        /// Deletes only from GLOBAL_COMPUTER. The row with the same IDX in GLOBAL_COMPUTER2 stays
        /// until Tabelle_Computer2_Global.Delete_Idx is called for it.
        /// </summary>
        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Global_ComputerFN.IDX} = @idx";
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
        /// Insert of a new computer row; IDX comes from AUTOINCREMENT and is written into ds.
        /// </summary>
        internal static void Insert(SQLiteCommand command, ref Typ.TabelleComputer ds)
        {
            // IDX is left out of the column list so that AUTOINCREMENT assigns it. The @idx that
            // SetParameter binds is not used by this statement.
            command.CommandText = $@"INSERT INTO {tabelle}
                                    ({Global_ComputerFN.NAME},{Global_ComputerFN.BESCHREIBUNG},{Global_ComputerFN.MAC_ADRESSE},{Global_ComputerFN.IDX_GLOBAL_GROUPS},{Global_ComputerFN.IDX_GLOBAL_PCW_PWD},{Global_ComputerFN.IDX_GLOBAL_LOGON_WIN},{Global_ComputerFN.IDX_GLOBAL_LOGON_REMOTE},{Global_ComputerFN.IDX_GLOBAL_SHARE})
                                    VALUES (@name,@beschreibung,@mac,@idxGroups,@idxPcwPwd,@idxLogonWin,@idxLogonRemote,@idxShare)";
            SetParameter(command, ds);
            command.ExecuteNonQuery();
            command.Parameters.Clear();
            // LastInsertRowId belongs to the connection, so it must be read right after this
            // insert and before any other INSERT on that connection. The long value is cast to
            // int.
            ds.IDX = (int)command.Connection.LastInsertRowId;
        }

        /// <summary>
        /// NULL text columns become empty strings through Convert.ToString. A NULL in an integer
        /// column makes Convert.ToInt32 throw, and the calling method turns that into false.
        /// </summary>
        private static void Fill(SQLiteDataReader reader, ref Typ.TabelleComputer ds)
        {
            ds.IDX = Convert.ToInt32(reader[Global_ComputerFN.IDX]);
            ds.Name = Convert.ToString(reader[Global_ComputerFN.NAME]);
            ds.Beschreibung = Convert.ToString(reader[Global_ComputerFN.BESCHREIBUNG]);
            ds.MAC_Adresse = Convert.ToString(reader[Global_ComputerFN.MAC_ADRESSE]);
            ds.IDX_GLOBAL_GROUPS = Convert.ToInt32(reader[Global_ComputerFN.IDX_GLOBAL_GROUPS]);
            ds.IDX_GLOBAL_PCW_PWD = Convert.ToInt32(reader[Global_ComputerFN.IDX_GLOBAL_PCW_PWD]);
            ds.IDX_GLOBAL_LOGON_WIN = Convert.ToInt32(reader[Global_ComputerFN.IDX_GLOBAL_LOGON_WIN]);
            ds.IDX_GLOBAL_LOGON_REMOTE = Convert.ToInt32(reader[Global_ComputerFN.IDX_GLOBAL_LOGON_REMOTE]);
            ds.IDX_GLOBAL_SHARE = Convert.ToInt32(reader[Global_ComputerFN.IDX_GLOBAL_SHARE]);
        }

        /// <summary>
        /// Clears first, then binds the nine parameters. Null strings become empty strings, so
        /// reading the row back gives empty text rather than null.
        /// </summary>
        private static void SetParameter(SQLiteCommand command, Typ.TabelleComputer ds)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idx", ds.IDX);
            command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
            command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? string.Empty);
            command.Parameters.AddWithValue("@mac", ds.MAC_Adresse ?? string.Empty);
            command.Parameters.AddWithValue("@idxGroups", ds.IDX_GLOBAL_GROUPS);
            command.Parameters.AddWithValue("@idxPcwPwd", ds.IDX_GLOBAL_PCW_PWD);
            command.Parameters.AddWithValue("@idxLogonWin", ds.IDX_GLOBAL_LOGON_WIN);
            command.Parameters.AddWithValue("@idxLogonRemote", ds.IDX_GLOBAL_LOGON_REMOTE);
            command.Parameters.AddWithValue("@idxShare", ds.IDX_GLOBAL_SHARE);
        }
    }
}
