/*
 * Keeps guard passwords as rows of a two-column SQLite table, IDX and password text, and maps them
 * to Typ.TabelleKennwort. Create puts in row 0 with an empty password, and Insert adds further
 * rows. The public Select methods only set the query text. They leave binding and reading to the
 * shared private Select, which looks a row up by IDX or by password text.
 */
using System;
using System.Data.SQLite;
using SQL_Library.RESOURCE;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// Guard passwords that computers and settings refer to by IDX. Row 0 holds the empty
    /// password.
    /// </summary>
    public class Tabelle_Global_Password
    {
        static string tabelle = Resource_Tabellen.Tabelle03_GLOBAL_PCW_PASSWORD;

        /// <summary>
        /// The branding flag of the program that holds this instance (formIST).
        /// </summary>
        readonly bool formIST;

        public Tabelle_Global_Password(bool formIST)
        {
            this.formIST = formIST;
        }

        /// <summary>
        /// INSERT OR IGNORE puts in row 0 only once, so repeated calls keep the table as it is; the
        /// version entry is then recorded for the table.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle}
                                    (
                                        {Global_PcwPwd_FN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {Global_PcwPwd_FN.PASSWORD} TEXT
                                    );
                                    INSERT OR IGNORE INTO {tabelle} ({Global_PcwPwd_FN.IDX},{Global_PcwPwd_FN.PASSWORD}) VALUES (0,'')";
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
        /// The new IDX comes from AUTOINCREMENT and is not written back into ds; a null password is
        /// stored as empty text.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleKennwort ds)
        {
            try
            {
                command.CommandText = $"INSERT INTO {tabelle} ({Global_PcwPwd_FN.PASSWORD}) VALUES (@password)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@password", ds.Password ?? string.Empty);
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
        /// The key is ds.IDX; on a match ds is filled from the row, otherwise it is left as it was.
        /// </summary>
        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleKennwort ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Global_PcwPwd_FN.IDX} = @wert";
            return Select(command, ds.IDX, ref ds);
        }

        /// <summary>
        /// Finds the row that holds the password ds.Password.
        /// </summary>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleKennwort ds)
        {
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Global_PcwPwd_FN.PASSWORD} = @wert";
            // A null password is looked up as empty text, which also matches the empty password of
            // row 0.
            return Select(command, ds.Password ?? string.Empty, ref ds);
        }

        private static bool Select(SQLiteCommand command, object wert, ref Typ.TabelleKennwort ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@wert", wert);
                reader = command.ExecuteReader();
                command.Parameters.Clear();
                bool found = reader.Read();
                if (found)
                {
                    ds.IDX = Convert.ToInt32(reader[Global_PcwPwd_FN.IDX]);
                    ds.Password = Convert.ToString(reader[Global_PcwPwd_FN.PASSWORD]);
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
    }
}
