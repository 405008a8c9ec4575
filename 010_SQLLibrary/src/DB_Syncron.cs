using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace SQL_Library
{
    /// <summary>
    /// Brings a database file and the DKI share in step before the program works on them.
    /// </summary>
    public class DB_Syncron
    {
        /// <summary>
        /// A file without the version table (a new or empty file) gets every table the program
        /// uses, each with its version row, and the DB_TYP row of a DKI database, in one
        /// transaction. A database that has the version table is left as it is; Update.Main brings
        /// it to the current versions.
        /// </summary>
        public static bool Syncron_TestFirst_Main(string dataSource, string pwd)
        {
            SQLiteConnection connection = null;
            try
            {
                connection = SQL_Main.Open(dataSource, pwd);
                SQLiteCommand command = new SQLiteCommand(connection);
                command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name";
                command.Parameters.AddWithValue("@name", Const.TabelleSql.GLOBAL_VERSION);
                bool vorhanden = Convert.ToInt32(command.ExecuteScalar()) > 0;
                command.Parameters.Clear();
                if (vorhanden)
                {
                    command.Dispose();
                    SQL_Main.Close(connection);
                    return true;
                }

                SQLiteTransaction transaction = null;
                if (!SQL_Main.Transaction_Begin(connection, ref command, ref transaction))
                {
                    SQL_Main.Close(connection);
                    return false;
                }

                bool ok = Tabelle_Version.Create(command)
                    && Tabelle_Version.SetFirst(command, Const.Tabelle_Version.TYP.Name, Const.Tabelle_Version.Default.AC_Version0, Const.Tabelle_Version.TYP.DKI.Version, Const.Tabelle_Version.TYP.DKI.Info)
                    && Tabelle_Gruppe_Global.Create(command)
                    && Tabelle_Computer_Global.Create(command)
                    && Tabelle_Computer2_Global.Create(command)
                    && Tabelle_Global_Password.Create(command)
                    && Tabelle_Share_Global.Create(command)
                    && Tabelle_Logon_Global.Create(command)
                    && Tabelle_WinReg_Global.Create(command)
                    && Tabelle_Lizenz_Global.Create(command)
                    && Tabelle_Master_Global.Create(command)
                    && Tabelle_Global_DKI.Create(command)
                    && Tabelle_Pakete_Einstellung_DKI.Create(command)
                    && Tabelle_Pakete_EinstellungItems_DKI.Create(command)
                    && Tabelle_Paket_DKI.Create(command)
                    && Tabelle_TORVETO_Global.Create(command)
                    && Tabelle_TORVETO_System.Create(command)
                    && Tabelle_TORVETO_Einstellungen.Create(command)
                    && Tabelle_TORVETO_Auftrag.Create(command)
                    && Tabelle_OSD_WinImageOrdner.Create(command)
                    && Tabelle_OSD_WinImageInfo.Create(command);

                // Without Commit, disposing the transaction rolls every statement back.
                if (ok)
                {
                    SQL_Main.Transaction(transaction);
                }
                SQL_Main.Transaction_Close(command, transaction);
                SQL_Main.Close(connection);
                return ok;
            }
            catch
            {
                if (connection != null)
                {
                    SQL_Main.Close(connection);
                }
                return false;
            }
        }

        /// <summary>
        /// Every group has its folder on the DKI share (share\group name); missing ones are
        /// created.
        /// </summary>
        public static bool CheckModify_Gruppe_Main(string dataSource, string pwd, string share)
        {
            SQLiteConnection connection = null;
            try
            {
                connection = SQL_Main.Open(dataSource, pwd);
                SQLiteCommand command = new SQLiteCommand(connection);
                List<Typ.TabelleGruppe> list = new List<Typ.TabelleGruppe>();
                bool ok = Tabelle_Gruppe_Global.Select_All(command, ref list);
                command.Dispose();
                SQL_Main.Close(connection);

                foreach (Typ.TabelleGruppe gruppe in list)
                {
                    Directory.CreateDirectory(Path.Combine(share, gruppe.Name));
                }
                return ok;
            }
            catch
            {
                if (connection != null)
                {
                    SQL_Main.Close(connection);
                }
                return false;
            }
        }

        /// <summary>
        /// A computer whose group was changed since its files were written (IDX_GLOBAL_GROUPS is
        /// not IDX_GLOBAL_GROUPS_TEST_CHANGE) gets its INI file moved from the old group's folder
        /// on the share into the new one, and the change is recorded.
        /// </summary>
        public static bool CheckModify_Computer_Main(string dataSource, string pwd, string share)
        {
            SQLiteConnection connection = null;
            try
            {
                connection = SQL_Main.Open(dataSource, pwd);
                SQLiteCommand command = new SQLiteCommand(connection);
                List<Typ.TabelleComputer> list = new List<Typ.TabelleComputer>();
                bool ok = Tabelle_Computer_Global.Select_All(command, ref list);

                foreach (Typ.TabelleComputer item in list)
                {
                    Typ.TabelleComputer ds = item;
                    if (!Tabelle_Computer2_Global.Select_IDX(command, ref ds) || ds.IDX_GLOBAL_GROUPS == ds.IDX_GLOBAL_GROUPS_TEST_CHANGE)
                    {
                        continue;
                    }

                    Typ.TabelleGruppe alt = new Typ.TabelleGruppe { IDX = ds.IDX_GLOBAL_GROUPS_TEST_CHANGE };
                    Typ.TabelleGruppe neu = new Typ.TabelleGruppe { IDX = ds.IDX_GLOBAL_GROUPS };
                    if (!string.IsNullOrEmpty(ds.INI_Datei) && Tabelle_Gruppe_Global.Select_IDX(command, ref alt) && Tabelle_Gruppe_Global.Select_IDX(command, ref neu))
                    {
                        string quelle = Path.Combine(share, alt.Name, ds.INI_Datei);
                        string ziel = Path.Combine(share, neu.Name, ds.INI_Datei);
                        if (File.Exists(quelle) && !File.Exists(ziel))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(ziel));
                            File.Move(quelle, ziel);
                        }
                    }

                    ds.IDX_GLOBAL_GROUPS_TEST_CHANGE = ds.IDX_GLOBAL_GROUPS;
                    ok &= Tabelle_Computer2_Global.Update(command, ds);
                }

                command.Dispose();
                SQL_Main.Close(connection);
                return ok;
            }
            catch
            {
                if (connection != null)
                {
                    SQL_Main.Close(connection);
                }
                return false;
            }
        }
    }
}
