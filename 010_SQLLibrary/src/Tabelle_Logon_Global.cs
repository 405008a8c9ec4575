/*
 * Keeps logon entries (user, password and domain) in a SQLite table and maps them to
 * Typ.TabelleLogon. Create puts in row 0 with three empty strings. Unlike the other lookup tables
 * here, the private Select takes a command that is already fully bound. Select_Idx binds @idx
 * itself, while Insert and Select_Name bind the three text fields through SetParameter.
 */
using System;
using System.Data.SQLite;
using SQL_Library.RESOURCE;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// Logons (user, password, domain) that computers and settings refer to by IDX. Row 0 is the
    /// DKI user.
    /// </summary>
    public class Tabelle_Logon_Global
    {
        static string tabelle = Resource_Tabellen.Tabelle05_GLOBAL_LOGON;

        /// <summary>
        /// Row 0 goes in through INSERT OR IGNORE, so an existing row 0 is kept when Create runs
        /// again.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {Global_Logon_FN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {Global_Logon_FN.USER} TEXT,
                                        {Global_Logon_FN.PASSWORD} TEXT,
                                        {Global_Logon_FN.DOMAIN} TEXT
                                    );
                                    INSERT OR IGNORE INTO {tabelle} ({Global_Logon_FN.IDX},{Global_Logon_FN.USER},{Global_Logon_FN.PASSWORD},{Global_Logon_FN.DOMAIN}) VALUES (0,'','','')";
                command.ExecuteNonQuery();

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
        /// The new IDX comes from AUTOINCREMENT and is not written back to ds.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleLogon ds)
        {
            try
            {
                command.CommandText = $"INSERT INTO {tabelle} ({Global_Logon_FN.USER},{Global_Logon_FN.PASSWORD},{Global_Logon_FN.DOMAIN}) VALUES (@user,@password,@domain)";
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

        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleLogon ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Global_Logon_FN.IDX} = @idx";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idx", ds.IDX);
            return Select(command, ref ds);
        }

        /// <summary>
        /// Finds the row with the same user, password and domain.
        /// </summary>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleLogon ds)
        {
            // Matches on all three fields at once. Since SetParameter turns null into empty text,
            // a ds with all fields null finds a row holding three empty strings, such as row 0.
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Global_Logon_FN.USER} = @user AND {Global_Logon_FN.PASSWORD} = @password AND {Global_Logon_FN.DOMAIN} = @domain";
            SetParameter(command, ds);
            return Select(command, ref ds);
        }

        /// <summary>
        /// Runs the command exactly as the caller prepared it, text and parameters, and fills ds
        /// from the first row returned. With no row it returns false, and ds is unchanged.
        /// </summary>
        private static bool Select(SQLiteCommand command, ref Typ.TabelleLogon ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                // Parameters are cleared once the reader is open, so the next statement on this
                // command starts with none.
                command.Parameters.Clear();
                bool found = reader.Read();
                if (found)
                {
                    ds.IDX = Convert.ToInt32(reader[Global_Logon_FN.IDX]);
                    ds.User = Convert.ToString(reader[Global_Logon_FN.USER]);
                    ds.Password = Convert.ToString(reader[Global_Logon_FN.PASSWORD]);
                    ds.Domain = Convert.ToString(reader[Global_Logon_FN.DOMAIN]);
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

        private static void SetParameter(SQLiteCommand command, Typ.TabelleLogon ds)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@user", ds.User ?? string.Empty);
            command.Parameters.AddWithValue("@password", ds.Password ?? string.Empty);
            command.Parameters.AddWithValue("@domain", ds.Domain ?? string.Empty);
        }
    }
}
