/*
 * Keeps job rows tied to a computer in a SQLite table: system and computer indexes, a planned
 * flag, a mode, an error code and an install time. Column names come from torvetoAuftagFN and the
 * table name from TabelleSql, and most values are formatted directly into the SQL text, with only
 * the install time passed as a parameter. Every method works on the caller's SQLiteCommand and
 * maps any exception to false. Update and Delete_Idx target a row by its autoincrement key, which
 * Select_IdxComputer fills into the record.
 */
using System;
using System.Data.SQLite;
using static SQL_Library.Const;
using static SQL_Library.Typ;
using static SQL_Library.Tabelle_Version;

namespace SQL_Library
{
    public class Tabelle_TORVETO_Auftrag
    {
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Format slots 1 to 3 hold the column types: the flag column gets INT, the install
                // time TEXT, and every other data column INTEGER.
                command.CommandText = String.Format
                    (@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {4} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {5} {1},
                                        {6} {1},
                                        {7} {2},
                                        {8} {1},
                                        {9} {1},
                                        {10} {3}
                                    )"
                    , TabelleSql.DKI_TORVETO_AUFTRAG
                    , "INTEGER"
                    , "INT"
                    , "TEXT"
                    , torvetoAuftagFN.IDX
                    , torvetoAuftagFN.IDX_SYSTEM
                    , torvetoAuftagFN.IDX_COMPUTER
                    , torvetoAuftagFN.PLANUNG_SOLL
                    , torvetoAuftagFN.MODE
                    , torvetoAuftagFN.ERROR
                    , torvetoAuftagFN.INTALL_TIME
                    );

                command.ExecuteNonQuery();

                // This Create has no flag to skip SetFirst, so its result always decides the
                // return value.
                if (!SetFirst(command, TabelleSql.DKI_TORVETO_AUFTRAG, 0, 1, "First"))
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

        public static bool Select_IdxComputer(SQLiteCommand command, ref TabelleTorvetoAuftrag ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                // Matches on the computer index and loads only the first row found; with no match
                // the first column read throws and the method returns false with ds unchanged.
                command.CommandText = String.Format("SELECT * FROM {0} WHERE {1}='{2}'", TabelleSql.DKI_TORVETO_AUFTRAG, torvetoAuftagFN.IDX_COMPUTER, ds.IDX_Computer);
                reader = command.ExecuteReader();
                reader.Read();
                ds.IDX = Convert.ToInt32(reader[torvetoAuftagFN.IDX]);
                ds.IDX_System = Convert.ToInt32(reader[torvetoAuftagFN.IDX_SYSTEM]);
                ds.IDX_Computer = Convert.ToInt32(reader[torvetoAuftagFN.IDX_COMPUTER]);
                // The flag is stored as 0 or 1 and read back as a bool: a stored 1 becomes true, a
                // stored 0 becomes false.
                ds.Planung_Soll = Convert.ToBoolean(reader[torvetoAuftagFN.PLANUNG_SOLL]);
                ds.Mode = Convert.ToInt32(reader[torvetoAuftagFN.MODE]);
                ds.Error = Convert.ToInt32(reader[torvetoAuftagFN.ERROR]);
                // Install time stays text; after Reset it reads back as an empty string.
                ds.Install_Time = reader[torvetoAuftagFN.INTALL_TIME].ToString();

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

        public static bool Insert(SQLiteCommand command, TabelleTorvetoAuftrag ds)
        {
            try
            {
                // Planung_Soll is written as Convert.ToInt32 of the bool, so true gives '1'; the
                // numbers are quoted, but the INTEGER and INT column types let SQLite store them
                // as integers.
                command.CommandText = String.Format
                    (@"INSERT INTO {0} ({1},{2},{3},{4},{5},{6}) VALUES ('{7}','{8}','{9}','{10}','{11}',@installTime)"
                    , TabelleSql.DKI_TORVETO_AUFTRAG
                    , torvetoAuftagFN.IDX_SYSTEM
                    , torvetoAuftagFN.IDX_COMPUTER
                    , torvetoAuftagFN.PLANUNG_SOLL
                    , torvetoAuftagFN.MODE
                    , torvetoAuftagFN.ERROR
                    , torvetoAuftagFN.INTALL_TIME
                    , ds.IDX_System
                    , ds.IDX_Computer
                    , Convert.ToInt32(ds.Planung_Soll)
                    , ds.Mode
                    , ds.Error
                    );
                command.Parameters.Clear();
                // A null install time is stored as an empty string.
                command.Parameters.AddWithValue("@installTime", ds.Install_Time ?? "");
                command.ExecuteNonQuery();
                command.Parameters.Clear();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Update(SQLiteCommand command, TabelleTorvetoAuftrag ds)
        {
            try
            {
                // The row is picked by ds.IDX alone, so ds must carry the key of an existing row,
                // for example one filled by Select_IdxComputer; an unknown key changes nothing and
                // the method still returns true.
                command.CommandText = String.Format
                    (@"UPDATE {0} SET '{3}'='{4}', '{5}'='{6}', '{7}'='{8}', '{9}'='{10}' , '{11}'='{12}' , '{13}'=@installTime WHERE {1}={2}"
                    , TabelleSql.DKI_TORVETO_AUFTRAG
                    , torvetoAuftagFN.IDX
                    , ds.IDX
                    , torvetoAuftagFN.IDX_SYSTEM
                    , ds.IDX_System
                    , torvetoAuftagFN.IDX_COMPUTER
                    , ds.IDX_Computer
                    , torvetoAuftagFN.PLANUNG_SOLL
                    , Convert.ToInt32(ds.Planung_Soll)
                    , torvetoAuftagFN.MODE
                    , ds.Mode
                    , torvetoAuftagFN.ERROR
                    , ds.Error
                    , torvetoAuftagFN.INTALL_TIME
                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@installTime", ds.Install_Time ?? "");
                command.ExecuteNonQuery();
                command.Parameters.Clear();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Reset(SQLiteCommand command)
        {
            try
            {
                // There is no WHERE clause: in every row flag, mode and error become 0 and the
                // install time is emptied, while the key, system and computer indexes stay.
                command.CommandText = String.Format("UPDATE {0} SET '{1}'=0,'{2}'=0,'{3}'=0, '{4}'=''"
                    , TabelleSql.DKI_TORVETO_AUFTRAG
                    , torvetoAuftagFN.PLANUNG_SOLL
                    , torvetoAuftagFN.MODE
                    , torvetoAuftagFN.ERROR
                    , torvetoAuftagFN.INTALL_TIME
                    );
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                // The key column comes from ZuGruppeFN rather than torvetoAuftagFN. It only matches
                // this table if both use the same field name.
                command.CommandText = String.Format("DELETE FROM {0} WHERE {1}={2}"
                    , TabelleSql.DKI_TORVETO_AUFTRAG
                    , ZuGruppeFN.IDX
                    , idx
                    );
                // A key that matches no row is not an error, so the method still returns true.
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
