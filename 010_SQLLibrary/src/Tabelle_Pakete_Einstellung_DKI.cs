/*
 * Manages named settings that belong to a package, each with a description and a boolean Standard
 * flag, in a SQLite table named by a resource string. Every method fills the CommandText of a
 * caller-owned SQLiteCommand, executes it and returns true on success or false for any exception.
 * Create builds the table and registers it with Tabelle_Version, so it has to run before the other
 * methods. Name and description are bound as parameters, while package index, IDX and the Standard
 * flag are formatted into the SQL, the flag as 1 or 0. Single-row readers fill a
 * Typ.TabellePaketEinstellung passed by ref, and list readers append new objects to a caller list;
 * Select_IdxPage instead fills Typ.TabelleDialogControl objects.
 */
namespace SQL_Library
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;

    public class Tabelle_Pakete_Einstellung_DKI
    {
        /// <summary>
        /// The table name is resolved once for the type and used by every statement in this class.
        /// </summary>
        private static string tabelle = RESOURCE.Resource_Tabellen.Tabelle27_DKI_PAKET_EINSTELLUNG;

        ///////////////////////////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////////

        public static bool Create(SQLiteCommand command)
        {
            // Column types come from resources: {1} for the package index, {3} for name and
            // description and {2} for the Standard flag. IF NOT EXISTS keeps repeated calls from
            // failing on the CREATE statement.
            try
            {
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {4} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {5} {1},
                                        {6} {3},
                                        {7} {3},
                                        {8} {2}
                                    )",
                   tabelle,
            RESOURCE.Resource_Main.DataTyp_Zahl,
            RESOURCE.Resource_Main.DataTyp_JaNein,
            RESOURCE.Resource_Main.DataTyp_Text,

            RESOURCE.Resource_FeldnameDKI.PaketEinstellung00_IDX,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung03_Beschreibung,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard);

                command.ExecuteNonQuery();

                // If the version step fails, Create reports false even though the table now
                // exists.
                if (!Tabelle_Version.SetFirst(command, tabelle, 0, 1, "First")) { return false; }

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Insert(SQLiteCommand command, Typ.TabellePaketEinstellung ds)
        {
            try
            {
                // Standard is stored through Convert.ToInt32(bool), so true is written as '1' and
                // false as '0'. IDX is omitted so SQLite assigns it.
                command.CommandText = string.Format(@"INSERT INTO {0} ({1},{2},{3},{4}) VALUES ('{5}',@name,@beschreibung,'{6}')",
                   tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung03_Beschreibung,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard,

                    ds.IDX_Paket,
                    Convert.ToInt32(ds.Standard)
                    );
                // Parameters are cleared first because the command is shared, and a null name or
                // description is stored as an empty string.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? string.Empty);

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_Idx(SQLiteCommand command, ref Typ.TabellePaketEinstellung ds)
        {
            // Reads one setting by ds.IDX and overwrites every field of ds with the stored values.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}='{2}'",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung00_IDX,
                    ds.IDX
                    );

                reader = command.ExecuteReader();

                // The result of Read is not checked. If no row matches, the column reads below
                // throw, and the method returns false from the catch with ds left as it was.
                reader.Read();

                ds.IDX = Convert.ToInt32(reader[Const.torvetoAuftagFN.IDX]);
                ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket]);
                ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name]);
                ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung03_Beschreibung]);
                // Convert.ToBoolean turns a stored integer 1 into true and 0 into false, matching
                // the 1/0 written by Insert and Update.
                ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard]);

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_Name(SQLiteCommand command, ref Typ.TabellePaketEinstellung ds)
        {
            // Finds a setting by name alone, across all packages, and takes the first row SQLite
            // returns when several match. ds.Name is the search input and is then replaced by the
            // stored name.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}=@name",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name
                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);

                reader = command.ExecuteReader();

                reader.Read();

                ds.IDX = Convert.ToInt32(reader[Const.torvetoAuftagFN.IDX]);
                ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket]);
                ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name]);
                ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung03_Beschreibung]);
                ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard]);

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_IdxPaket(SQLiteCommand command, int idxPaket, ref List<Typ.TabellePaketEinstellung> list)
        {
            // Appends all settings of one package to list without clearing it first. Sorting by
            // Standard DESC and then Name puts flagged rows first: rows (B,0), (A,0), (C,1) come
            // back as C, A, B.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}='{2}' ORDER BY {3} DESC, {4}", 
                    tabelle,
                    RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket,
                   idxPaket,
                   RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard,
                   RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name
                   );

                reader = command.ExecuteReader();

                // A conversion error partway through the loop leaves the rows added so far in
                // list, while the method returns false.
                while (reader.Read())
                {
                    Typ.TabellePaketEinstellung ds = new Typ.TabellePaketEinstellung();

                    ds.IDX = Convert.ToInt32(reader[Const.torvetoAuftagFN.IDX]);
                    ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket]);
                    ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name]);
                    ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung03_Beschreibung]);
                    ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard]);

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_IdxPage(SQLiteCommand command, int idxPage, ref List<Typ.TabelleDialogControl> list)
        {
            // Filters this table by the dialog page column and maps each row into a
            // Typ.TabelleDialogControl, reading position, size and text fields by their
            // Resource_FeldnamenDialog names. Any column lookup that throws makes the call return
            // false.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}='{2}'", 
                    tabelle,
                   RESOURCE.Resource_FeldnamenDialog.DialogControl01_IDX_Page,
                   idxPage);

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Typ.TabelleDialogControl ds = new Typ.TabelleDialogControl();

                    ds.IDX = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl00_IDX]);
                    ds.IDX_Page = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl01_IDX_Page]);
                    ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl02_Name]);
                    // Fields are read by name, so the order of these assignments does not have to
                    // follow the column numbering.
                    ds.Section = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl04_Section]);
                    ds.Typ = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl03_Typ]);
                    ds.Left = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl05_Left]);
                    ds.Top = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl06_Top]);
                    ds.Width = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl07_Width]);
                    ds.Height = Convert.ToInt32(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl08_Height]);
                    ds.Hint = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl09_Hint]);
                    ds.Caption = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl10_Caption]);
                    ds.Items = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl12_Items]);
                    ds.DialogTitle = Convert.ToString(reader[RESOURCE.Resource_FeldnamenDialog.DialogControl13_DialogTitle]);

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_IdxPaketName(SQLiteCommand command, ref Typ.TabellePaketEinstellung ds)
        {
            // Narrows Select_Name to one package: ds.IDX_Paket and ds.Name are the search keys,
            // and all of ds is then overwritten with the first match. A null Name searches for the
            // empty string, and no match returns false.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}='{3}' AND {2}=@name", 
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name,
                    ds.IDX_Paket
                    );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);

                reader = command.ExecuteReader();

                reader.Read();

                ds.IDX = Convert.ToInt32(reader[Const.torvetoAuftagFN.IDX]);
                ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket]);
                ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name]);
                ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung03_Beschreibung]);
                ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard]);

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Select_IdxPaketStandard(SQLiteCommand command, ref Typ.TabellePaketEinstellung ds)
        {
            // Returns the first setting of ds.IDX_Paket whose flag equals ds.Standard. With
            // ds.Standard = true the filter becomes Standard='1' and yields a flagged setting of
            // that package if one exists, otherwise false.
            SQLiteDataReader reader = null;

            try
            {
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}='{3}' AND {2}='{4}'", 
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard,
                    ds.IDX_Paket,
                    Convert.ToInt32(ds.Standard)
                    );

                reader = command.ExecuteReader();

                reader.Read();

                ds.IDX = Convert.ToInt32(reader[Const.torvetoAuftagFN.IDX]);
                ds.IDX_Paket = Convert.ToInt32(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket]);
                ds.Name = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name]);
                ds.Beschreibung = Convert.ToString(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung03_Beschreibung]);
                ds.Standard = Convert.ToBoolean(reader[RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard]);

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

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Update(SQLiteCommand command, Typ.TabellePaketEinstellung ds)
        {
            try
            {
                // Rewrites package index, name, description and Standard of the row with ds.IDX,
                // while IDX stays fixed. If no row has that IDX, nothing changes and the method
                // still returns true.
                command.CommandText = string.Format(@"UPDATE {0} SET '{3}'='{4}', '{5}'=@name, '{6}'=@beschreibung, '{7}'='{8}' WHERE {1}={2}",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung00_IDX,
                    ds.IDX,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket,
                    ds.IDX_Paket,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung02_Name,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung03_Beschreibung,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard,
                    Convert.ToInt32(ds.Standard)
            );
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? string.Empty);
                command.Parameters.AddWithValue("@beschreibung", ds.Beschreibung ?? string.Empty);

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Set_AllStandard(SQLiteCommand command, int idxPaket, bool standard)
        {
            try
            {
                // Writes the same flag to every setting of one package. For example,
                // standard=false with idxPaket 3 sets the column to '0' on all rows of package 3.
                command.CommandText = string.Format(@"UPDATE {0} SET '{3}'='{4}' WHERE {1}={2}",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket,
                    idxPaket,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard,
                    Convert.ToInt32(standard)
            );

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Set_Standard(SQLiteCommand command, int idx, bool standard)
        {
            try
            {
                // Changes the flag of only the row with the given IDX, while the other rows of its
                // package keep theirs, so this call alone does not keep the flag unique within a
                // package.
                command.CommandText = string.Format(@"UPDATE {0} SET '{3}'='{4}' WHERE {1}={2}",
                    tabelle,
                    RESOURCE.Resource_FeldnameDKI.PaketEinstellung00_IDX,
                    idx,
                    RESOURCE.Resource_FeldnameDKI.PaketEinstellung04_Standard,
                    Convert.ToInt32(standard)
            );

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                // Deletes at most one setting, because IDX is the primary key, and a missing IDX
                // still returns true.
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}={2}",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung00_IDX,
                    idx);

                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        public static bool Delete_IdxPaket(SQLiteCommand command, int idxPaket)
        {
            try
            {
                // Deletes every setting of one package, while rows in the item table are not
                // touched by this statement.
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}={2}",
                    tabelle,
            RESOURCE.Resource_FeldnameDKI.PaketEinstellung01_IDX_Paket,
                    idxPaket);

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
