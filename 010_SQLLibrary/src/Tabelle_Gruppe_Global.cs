/*
 * Static data access for one SQLite table of groups, each row holding an auto-numbered IDX, a
 * name, a display name, a parent IDX and two HDG_ID values. Every method works on a SQLiteCommand
 * the caller owns and reuses: it overwrites CommandText, clears Parameters where it binds any,
 * runs the statement and reports success as a bool, turning any exception into false. The Select_*
 * lookups run a query and pass the open reader to the shared Select, which copies one row into a
 * Typ.TabelleGruppe. Create must run first so the table exists and its version entry is written;
 * Colum_ADD can later add a column to an existing table.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Data;
using SQL_Library.RESOURCE;



namespace SQL_Library
{
    /// <summary>
    /// Gruppen
    /// FaceNet_GLOBAL_GROUPS
    /// </summary>
    public class Tabelle_Gruppe_Global
    {
        /// <summary>
        /// Table name shared by every statement here except Get_DataTable and the DataRow overload
        /// of Insert, which use Const.TabelleSql names instead.
        /// </summary>
        static string tabelle = Resource_Tabellen.Tabelle01_GLOBAL_GROUPS;

        /// <summary>
        /// Builds a display table by inner-joining the groups table with the DKI group table on
        /// IDX, so a group with no matching DKI row does not appear; rows are sorted by name.
        /// </summary>
        public static DataTable Get_DataTable(SQLiteConnection connection)
        {
            // Both tables are listed in FROM, so the filled DataTable holds the columns of both
            // tables for each matched pair.
            SQLiteDataAdapter da = new SQLiteDataAdapter($"SELECT * FROM {Const.TabelleSql.GLOBAL_GROUPS},{Const.TabelleSql.DKI_GRUPPE} WHERE {Const.TabelleSql.GLOBAL_GROUPS}.{Const.gruppeFN.IDX}={Const.TabelleSql.DKI_GRUPPE}.{Const.gruppeFN.IDX}  ORDER BY {Const.gruppeFN.NAME} ", connection);
            DataTable data = new DataTable();
            da.Fill(data);
            return data;
        }


        #region CREATE...
        /// <summary>
        /// Erstellen der Tabelle
        /// </summary>
        /// <param name="command"></param>
        /// <param name="setFirst"></param>
        /// <returns></returns>
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // IF NOT EXISTS makes a repeat call leave an existing table and its rows
                // untouched. AUTOINCREMENT means SQLite assigns IDX on insert, which is why
                // neither Insert overload supplies it.
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {tabelle} 
                                    (
                                        {Resource_FeldnameGlobal.Group00_IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {Resource_FeldnameGlobal.Group01_Name} TEXT,
                                        {Resource_FeldnameGlobal.Group02_NameShow} TEXT,
                                        {Resource_FeldnameGlobal.Group03_IDX_PARENTS} INTEGER,
                                        {Resource_FeldnameGlobal.Group04_HDG_ID} INTEGER,
                                        {Resource_FeldnameGlobal.Group05_HDG_ID_PARENTS} INTEGER
                                    )";
                command.ExecuteNonQuery();
                // After the table exists, its version info is recorded through Tabelle_Version; if
                // that step fails, Create reports false even though the table was created.
                if (!Tabelle_Version.SetFirst(command, tabelle, 1, 2, Const.Tabelle_Version.GLOBAL_GROUP.AKTUELL.Info))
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
        #endregion

        #region INSERT...


        /// <summary>
        /// In die Tabelle einfügen
        /// IDX = AUTO...
        /// </summary>
        /// <param name="command"></param>
        /// <param name="dsGruppe"></param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, Typ.TabelleGruppe dsGruppe)
        {
            try
            {
                // The command is reused between calls, so parameters left over from an earlier
                // statement are removed before these are bound.
                command.Parameters.Clear();
                // A null name is stored as an empty string rather than NULL.
                command.Parameters.AddWithValue("@name", dsGruppe.Name ?? string.Empty);
                command.Parameters.AddWithValue("@nameShow", dsGruppe.NameShow ?? string.Empty);
                // The three numeric fields are written as quoted literals; the INTEGER column
                // affinity lets SQLite store text that looks like an integer as an integer. For
                // example, IDX_PARENTS 5 becomes '5' in the SQL and is stored as 5.
                command.CommandText = $"INSERT INTO {tabelle}"
                                    + $" ({Resource_FeldnameGlobal.Group01_Name},{Resource_FeldnameGlobal.Group02_NameShow},{Resource_FeldnameGlobal.Group03_IDX_PARENTS},{Resource_FeldnameGlobal.Group04_HDG_ID},{Resource_FeldnameGlobal.Group05_HDG_ID_PARENTS}) "
                                    + $" VALUES"
                                    + $" (@name, @nameShow, '{dsGruppe.IDX_PARENTS}', '{dsGruppe.HDG_ID}', '{dsGruppe.HDG_ID_PARENTS}')";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// DataRow einfügen
        /// IDX = AUTO...
        /// </summary>
        /// <param name="command"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, DataRow row)
        {
            try
            {
                // Only the name is taken from the row; the other four columns are left NULL and
                // IDX is assigned by the table.
                command.Parameters.Clear();
                // ToString turns a DBNull name into an empty string, so the insert still succeeds
                // with an empty name.
                command.Parameters.AddWithValue("@name", row[Const.gruppeFN.NAME].ToString());
                command.CommandText = "INSERT INTO " + Const.TabelleSql.GLOBAL_GROUPS
                + " ( " + Const.gruppeFN.NAME + ") "
                + "VALUES"
                + " ( " + "@name"
                + ");";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SELECT...


        /// <summary>
        /// Lesen <see cref="Typ.TabelleGruppe.IDX"/>
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Select_IDX(SQLiteCommand command, ref Typ.TabelleGruppe ds)
        {
            // Looks up by IDX, the primary key, so at most one row can match.
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group00_IDX} = '{ds.IDX}'";

            SQLiteDataReader reader = null;
            try
            {
                // The reader is closed and disposed on both the success and the failure path, so
                // the shared command can run its next statement.
                reader = command.ExecuteReader();

                // The result of Read is not checked. When no row matches, Select fails on the
                // first column access and returns false, leaving ds unchanged. When several rows
                // match, only the first is copied.
                reader.Read();
                bool b = Select(reader, ref ds);

                reader.Close();
                reader.Dispose();

                return b;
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
        /// Lesen <see cref="Typ.TabelleGruppe.HDG_ID"/>
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Select_HDG_ID(SQLiteCommand command, ref Typ.TabelleGruppe ds)
        {
            // HDG_ID has no unique constraint in Create, so this lookup may match several rows;
            // only the first is read into ds.
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group04_HDG_ID} = '{ds.HDG_ID}'";

            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();

                reader.Read();
                bool b = Select(reader, ref ds);

                reader.Close();
                reader.Dispose();

                return b;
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
        /// Lesen <see cref="Typ.TabelleGruppe.Name"/>
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleGruppe ds)
        {
            // Name is bound as a parameter; a null name is searched as an empty string.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group01_Name} = @name";

            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();

                reader.Read();
                bool b = Select(reader, ref ds);

                reader.Close();
                reader.Dispose();

                return b;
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
        /// Lesen <see cref="Typ.TabelleGruppe.NameShow"/>
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Select_NameShow(SQLiteCommand command, ref Typ.TabelleGruppe ds)
        {
            // NameShow is bound as a parameter and null is searched as an empty string, matching
            // how Insert stores a null display name.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@nameShow", ds.NameShow ?? string.Empty);
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group02_NameShow} = @nameShow";

            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();

                reader.Read();
                bool b = Select(reader, ref ds);

                reader.Close();
                reader.Dispose();

                return b;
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
        /// Lesen <see cref="Typ.TabelleGruppe.IDX_PARENTS"/>
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Select_idxParents(SQLiteCommand command, ref Typ.TabelleGruppe ds)
        {
            // Many groups can share a parent, so this returns only the first child row found, in
            // whatever order SQLite yields it.
            command.CommandText = $"SELECT * FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group03_IDX_PARENTS} = '{ds.IDX_PARENTS}'";

            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();

                reader.Read();
                bool b = Select(reader, ref ds);

                reader.Close();
                reader.Dispose();

                return b;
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
        /// Alle Daten aus der Tabelle als Liste
        /// </summary>
        /// <param name="command"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleGruppe> list)
        {
            // Returns every row unsorted; the results are appended to the caller's list, which is
            // not cleared first.
            command.CommandText = $"SELECT * FROM {tabelle}";

            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabelleGruppe ds = new Typ.TabelleGruppe();
                    // One row that cannot be converted stops the scan and returns false, but rows
                    // read before it stay in the list.
                    if (!Select(reader, ref ds))
                    {
                        reader.Close();
                        reader.Dispose();
                        return false;
                    }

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
        /// Lesen im <see cref="SQLiteDataReader"/> Daten auslesen
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static bool Select(SQLiteDataReader reader, ref Typ.TabelleGruppe ds)
        {
            try
            {
                // IDX is the primary key and is never NULL, so it is converted directly;
                // Convert.ToString turns a NULL name into an empty string.
                ds.IDX = Convert.ToInt32(reader[Resource_FeldnameGlobal.Group00_IDX]);
                ds.Name = Convert.ToString(reader[Resource_FeldnameGlobal.Group01_Name]);
                ds.NameShow = Convert.ToString(reader[Resource_FeldnameGlobal.Group02_NameShow]);

                // The last three columns may be NULL, for example after the DataRow Insert, or may
                // hold an empty string written by the DataRow Update. A DBNull value or an empty
                // string gives an empty deb, so the matching field of ds keeps whatever value it
                // had before.
                string deb = reader[Resource_FeldnameGlobal.Group03_IDX_PARENTS].ToString();
                if (!string.IsNullOrEmpty(deb))
                {
                    ds.IDX_PARENTS = Convert.ToInt32(deb);
                }

                deb = reader[Resource_FeldnameGlobal.Group04_HDG_ID].ToString();
                if (!string.IsNullOrEmpty(deb))
                {
                    // HDG_ID is read as unsigned, so a stored negative value makes
                    // Convert.ToUInt32 throw and Select returns false.
                    ds.HDG_ID = Convert.ToUInt32(deb);
                }

                deb = reader[Resource_FeldnameGlobal.Group05_HDG_ID_PARENTS].ToString();
                if (!string.IsNullOrEmpty(deb))
                {
                    ds.HDG_ID_PARENTS = Convert.ToUInt32(deb);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion


        #region UPDATE...

        /// <summary>
        /// Tabelle Update...
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool Update(SQLiteCommand command, Typ.TabelleGruppe ds)
        {
            try
            {               
                // Name and NameShow are bound as parameters, while the numeric fields are written
                // inline as quoted literals, as in Insert.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@nameShow", ds.NameShow ?? string.Empty);
                command.CommandText = $"UPDATE {tabelle}"
                                    + $" SET"
                                    + $" '{Resource_FeldnameGlobal.Group01_Name}'=@name, '{Resource_FeldnameGlobal.Group02_NameShow}'=@nameShow, '{Resource_FeldnameGlobal.Group03_IDX_PARENTS}'='{ds.IDX_PARENTS}', '{Resource_FeldnameGlobal.Group04_HDG_ID}'='{ds.HDG_ID}', '{Resource_FeldnameGlobal.Group05_HDG_ID_PARENTS}'='{ds.HDG_ID_PARENTS}'"
                                    + $" WHERE {Resource_FeldnameGlobal.Group00_IDX}={ds.IDX}";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tabelle Update...
        /// </summary>
        /// <param name="command"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static bool Update(SQLiteCommand command, DataRow row)
        {
            try
            {
                command.Parameters.Clear();
                // Every value is bound as its ToString text, so a DBNull cell is written as an
                // empty string rather than NULL. Select later treats that empty string like NULL.
                command.Parameters.AddWithValue("@idx", row[Resource_FeldnameGlobal.Group00_IDX].ToString());
                command.Parameters.AddWithValue("@name", row[Resource_FeldnameGlobal.Group01_Name].ToString());
                command.Parameters.AddWithValue("@nameShow", row[Resource_FeldnameGlobal.Group02_NameShow].ToString());
                command.Parameters.AddWithValue("@idxParents", row[Resource_FeldnameGlobal.Group03_IDX_PARENTS].ToString());
                command.Parameters.AddWithValue("@hdgID", row[Resource_FeldnameGlobal.Group04_HDG_ID].ToString());
                command.Parameters.AddWithValue("@hdgIDParents", row[Resource_FeldnameGlobal.Group05_HDG_ID_PARENTS].ToString());
                command.CommandText = $"UPDATE {tabelle}"
                                    + $" SET"
                                    + $" '{Resource_FeldnameGlobal.Group01_Name}'=@name, '{Resource_FeldnameGlobal.Group02_NameShow}'=@nameShow, '{Resource_FeldnameGlobal.Group03_IDX_PARENTS}'=@idxParents, '{Resource_FeldnameGlobal.Group04_HDG_ID}'=@hdgID, '{Resource_FeldnameGlobal.Group05_HDG_ID_PARENTS}'=@hdgIDParents"
                                    + $" WHERE {Resource_FeldnameGlobal.Group00_IDX}=@idx";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region DELETE
        /// <summary>
        /// Gruppe löschen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static bool Delete(SQLiteCommand command, DataRow row)
        {
            try
            {
                // The Original version of IDX is used because it still identifies the stored
                // record when the DataRow has been marked deleted or its IDX cell has been edited;
                // reading the current value of a deleted row throws.
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group00_IDX}={row[Resource_FeldnameGlobal.Group00_IDX, DataRowVersion.Original]}";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gruppe löschen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public static bool Delete_IDX(SQLiteCommand command, int idx)
        {
            try
            {
                // Deleting an IDX that does not exist affects no rows and still returns true.
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group00_IDX}='{idx}'";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gruppe löschen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="hdgID"></param>
        /// <returns></returns>
        public static bool Delete_hdgID(SQLiteCommand command, string hdgID)
        {
            try
            {
                command.Parameters.Clear();
                // The HDG_ID is passed as a string and compared with the INTEGER column; every row
                // with that HDG_ID is removed.
                command.Parameters.AddWithValue("@hdgID", hdgID ?? string.Empty);
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group04_HDG_ID}=@hdgID";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gruppe löschen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool Delete_Name(SQLiteCommand command, string name)
        {
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", name ?? string.Empty);
                // Removes every row whose name equals the given text, so duplicate names are all
                // deleted together.
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group01_Name}=@name";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gruppe löschen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool Delete_HDG_NameShow(SQLiteCommand command, string name)
        {
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", name ?? string.Empty);
                // Matches on the display name column, not the name column, and removes all rows
                // that share it.
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Resource_FeldnameGlobal.Group02_NameShow}=@name";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion DELETE


        #region COLUM_ADD

        /// <summary>
        /// Spalte einfügen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="colum"></param>
        /// <param name="dataTyp"></param>
        /// <returns></returns>
        public static bool Colum_ADD(SQLiteCommand command, string colum, string dataTyp)
        {
            //prüfen ob die Spalte da ist
            try
            {
                // The probe reads at most one row; on an empty table Read returns false but no
                // exception is raised, so the column still counts as present.
                command.CommandText = $"SELECT {colum} FROM {tabelle} limit 1";
                DbDataReader reader = command.ExecuteReader();
                reader.Read();
                reader.Close();
                reader.Dispose();
                return true;//alles OK
            }
            catch
            {
                //neu erstellen
                try
                {
                    // Any exception from the probe leads here, not only a missing column. If ALTER
                    // TABLE also fails, for example because the table itself is missing, the
                    // method returns false.
                    command.CommandText = $"ALTER TABLE {tabelle} ADD {colum} {dataTyp}";
                    command.ExecuteNonQuery();
                    return true;//alles OK
                }
                catch
                {
                    return false;
                }
            }
        }
        #endregion
    }
}
