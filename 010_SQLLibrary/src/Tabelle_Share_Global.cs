/*
 * Manages share entries (name, user, password, packages) in a table whose name comes from
 * Resource_Tabellen, with column names from Const.Global_Share_FN. Create builds the table and
 * seeds row 0 with empty values. Rows are then added with a chosen or database-assigned IDX, found
 * by name and credentials, by index or by name alone, then changed and deleted. Every method
 * reuses a caller-supplied SQLiteCommand, rewriting its CommandText and, for the parameterized
 * statements, clearing and refilling Parameters. Each read fills Typ.TabelleShare itself instead
 * of going through a shared helper, and SQL errors come back as false.
 */
using System.Data.SQLite;
using SQL_Library.RESOURCE;


namespace SQL_Library
{
    
    public  class Tabelle_Share_Global
    {
        /// <summary>
        /// Read from the resource once when the class is first used; every statement here and the
        /// SetFirst registration use this name.
        /// </summary>
        private static string tabelle = Resource_Tabellen.Tabelle04_GLOBAL_SHARE;

        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // Two statements in one command text: the table is created only if missing, then
                // INSERT OR REPLACE writes row IDX 0 with empty Name, User, Password and Pakete,
                // overwriting whatever row 0 held each time Create runs. Name, User and Password
                // are NOT NULL, which the ?? string.Empty in the writers below respects.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                     (
                                        {1} INTEGER PRIMARY KEY AUTOINCREMENT,
                                        {2} {6} NOT NULL,
                                        {3} {6} NOT NULL,
                                        {4} {6} NOT NULL ,
                                        {5} {6} 
                                    );
                                    INSERT OR REPLACE INTO {0} ({1},{2},{3},{4},{5}) Values(0,'','','','')",

                                    tabelle,
                                    Const.Global_Share_FN.IDX,
                                    Const.Global_Share_FN.NAME,
                                    Const.Global_Share_FN.USER,
                                    Const.Global_Share_FN.PASSWORD,
                                    Const.Global_Share_FN.PAKETE,
                                    "TEXT"
                                    );

                command.ExecuteNonQuery();

                // Failure to register via Tabelle_Version.SetFirst turns the whole Create into
                // false.
                if (!Tabelle_Version.SetFirst(command, tabelle, 1, 1, "First"))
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
        /// Inserts with the caller's IDX; if that IDX already exists, the primary key rejects the
        /// row and the method returns false instead of overwriting it.
        /// </summary>
        public static bool Insert_Idx(SQLiteCommand command, Typ.TabelleShare dsShare)
        {
            try
            {
                command.CommandText = string.Format(
                    "INSERT INTO {0} ({1},{2},{3},{4},{5}) " +
                    "VALUES (@Idx,@Name,@Pakete,@User,@Password)",
                    tabelle,
                    Const.Global_Share_FN.IDX,
                    Const.Global_Share_FN.NAME,
                    Const.Global_Share_FN.PAKETE,
                    Const.Global_Share_FN.USER,
                    Const.Global_Share_FN.PASSWORD
                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Idx", dsShare.IDX);
                command.Parameters.AddWithValue("@Name", dsShare.Name ?? string.Empty);
                command.Parameters.AddWithValue("@Pakete", dsShare.Pakete ?? string.Empty);
                command.Parameters.AddWithValue("@User", dsShare.User ?? string.Empty);
                command.Parameters.AddWithValue("@Password", dsShare.Password ?? string.Empty);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Leaves IDX to AUTOINCREMENT and checks nothing beforehand, so two calls with the same
        /// values create two rows.
        /// </summary>
        public static bool Insert(SQLiteCommand command, Typ.TabelleShare dsShare)
        {
            try
            {
                command.CommandText = string.Format(
                    "INSERT INTO {0} ({1},{2},{3},{4}) " +
                    "VALUES (@Name,@Pakete,@User,@Password)",
                    tabelle,
                    Const.Global_Share_FN.NAME,
                    Const.Global_Share_FN.PAKETE,
                    Const.Global_Share_FN.USER,
                    Const.Global_Share_FN.PASSWORD
                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Name", dsShare.Name ?? string.Empty);
                command.Parameters.AddWithValue("@Pakete", dsShare.Pakete ?? string.Empty);
                command.Parameters.AddWithValue("@User", dsShare.User ?? string.Empty);
                command.Parameters.AddWithValue("@Password", dsShare.Password ?? string.Empty);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool Select(SQLiteCommand command, ref Typ.TabelleShare ds)
        {

            SQLiteDataReader reader = null;

            try
            {
                // Name and Pakete are compared case-insensitively through UPPER, User and Password
                // exactly; SQLite's built-in UPPER folds only ASCII letters, so "Share" matches
                // "SHARE" but "ä" does not match "Ä".
                command.CommandText = string.Format(@"SELECT * FROM {0} 
                                        WHERE 
                                        UPPER({1}) = UPPER(@Name) AND
                                        {2} = @User AND
                                        {3} = @Password AND
                                        UPPER({4}) = UPPER(@Pakete)
                                        ",
                                                                      tabelle,
                                                                      Const.Global_Share_FN.NAME,
                                                                      Const.Global_Share_FN.USER,
                                                                      Const.Global_Share_FN.PASSWORD,
                                                                      Const.Global_Share_FN.PAKETE
                                                                      );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@User", ds.User ?? string.Empty);
                command.Parameters.AddWithValue("@Password", ds.Password ?? string.Empty);
                command.Parameters.AddWithValue("@Pakete", ds.Pakete ?? string.Empty);

                reader = command.ExecuteReader();

                // When nothing matches, the first column access below throws before anything is
                // assigned, so ds keeps the caller's values and the catch returns false.
                reader.Read();

                // The stored values replace the searched ones, so Name and Pakete come back with
                // the case as stored.
                ds.IDX = System.Convert.ToInt32(reader[Const.Global_Share_FN.IDX]);
                ds.Name = System.Convert.ToString(reader[Const.Global_Share_FN.NAME]);
                ds.Pakete = System.Convert.ToString(reader[Const.Global_Share_FN.PAKETE]);
                ds.User = System.Convert.ToString(reader[Const.Global_Share_FN.USER]);
                ds.Password = System.Convert.ToString(reader[Const.Global_Share_FN.PASSWORD]);

                reader.Close();
                reader.Dispose();

                return true;

            }
            catch 
            {

                if (!(reader == null))
                {
                    reader.Close();
                    reader.Dispose();
                }

                return false;
            }
        }


        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabelleShare dsShare)
        {

            SQLiteDataReader reader = null;

            try
            {
                // The quoted index is converted by the column's INTEGER affinity, so '0' finds the
                // seed row.
                command.CommandText = string.Format("SELECT * FROM  {0} WHERE {1}='{2}'", tabelle, Const.Global_Share_FN.IDX, dsShare.IDX);

                reader = command.ExecuteReader();

                reader.Read();

                // Unlike Select, the caller's value is replaced by a new TabelleShare before
                // reading, so after a miss the caller holds that fresh instance rather than its
                // input.
                dsShare = new Typ.TabelleShare();

                dsShare.IDX = System.Convert.ToInt32(reader[Const.Global_Share_FN.IDX]);
                dsShare.Name = System.Convert.ToString(reader[Const.Global_Share_FN.NAME]);
                dsShare.Pakete = System.Convert.ToString(reader[Const.Global_Share_FN.PAKETE]);
                dsShare.User = System.Convert.ToString(reader[Const.Global_Share_FN.USER]);
                dsShare.Password = System.Convert.ToString(reader[Const.Global_Share_FN.PASSWORD]);

                reader.Close();
                reader.Dispose();

                return true;
            }
            catch 
            {

                if (!(reader == null))
                {
                    reader.Close();
                    reader.Dispose();
                }

                return false;
            }
        }

        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleShare ds)
        {

            SQLiteDataReader reader = null;

            try
            {
                // Matches on name alone, ignoring case for ASCII letters; with several matching
                // rows only the first one read is returned, and without ORDER BY SQLite does not
                // fix which one that is.
                command.CommandText = string.Format("SELECT * FROM  {0} WHERE UPPER({1}) =UPPER(@Name)", tabelle, Const.Global_Share_FN.NAME);
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Name", ds.Name ?? string.Empty);

                reader = command.ExecuteReader();

                reader.Read();

                ds.IDX = System.Convert.ToInt32(reader[Const.Global_Share_FN.IDX]);
                ds.Name = System.Convert.ToString(reader[Const.Global_Share_FN.NAME]);
                ds.Pakete = System.Convert.ToString(reader[Const.Global_Share_FN.PAKETE]);
                ds.User = System.Convert.ToString(reader[Const.Global_Share_FN.USER]);
                ds.Password = System.Convert.ToString(reader[Const.Global_Share_FN.PASSWORD]);

                reader.Close();
                reader.Dispose();

                return true;
            }
            catch 
            {

                if (!(reader == null))
                {
                    reader.Close();
                    reader.Dispose();
                }

                return false;
            }
        }

        public static bool Update(SQLiteCommand command, Typ.TabelleShare dsShare)
        {

            try
            {
                // Only IDX is concatenated into the text; the four values go through parameters,
                // and all four text columns are overwritten, with null written as an empty string.
                command.CommandText =
                     "UPDATE " + tabelle + " SET '" +
                     Const.Global_Share_FN.NAME + "' = @Name," +
                     "'" + Const.Global_Share_FN.PAKETE + "' = @Pakete," +
                     "'" + Const.Global_Share_FN.USER + "' = @User," +
                     "'" + Const.Global_Share_FN.PASSWORD + "' = @Password " +
                     "WHERE " + Const.Global_Share_FN.IDX + " = " + dsShare.IDX.ToString();
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Name", dsShare.Name ?? string.Empty);
                command.Parameters.AddWithValue("@Pakete", dsShare.Pakete ?? string.Empty);
                command.Parameters.AddWithValue("@User", dsShare.User ?? string.Empty);
                command.Parameters.AddWithValue("@Password", dsShare.Password ?? string.Empty);
                // Returns true even when no row has dsShare.IDX, since the affected-row count is
                // ignored.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                // Deleting IDX 0 removes the seed row, but the next Create writes it back.
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", tabelle, Const.Global_Share_FN.IDX, idx);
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
