/*
 * Defines the SQLite view that pairs each computer with the packages of its sub-groups and their
 * processing, and registers the view in the version table.
 */
using System.Data.SQLite;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// View of which package is to be processed how on which computer: computers of a
    /// sub-group joined with the packages of that sub-group and their processing.
    /// </summary>
    public class View_Rolle_Computer_Paket
    {
        static string view = TabelleSql.DKI_ROLLE_COMPUTER_PAKET;

        /// <summary>
        /// CREATE VIEW IF NOT EXISTS keeps an existing view as it is, so a changed definition takes
        /// effect only after Drop has removed the old one.
        /// </summary>
        public static bool Drop(SQLiteCommand command)
        {
            try
            {
                command.CommandText = $"DROP VIEW IF EXISTS {view}";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Create(SQLiteCommand command)
        {
            try
            {
                string computer = TabelleSql.DKI_ZGRUPPE_COMPUTER;
                string paket = TabelleSql.DKI_ZGRUPPE_PAKET;
                string verarbeitung = TabelleSql.DKI_ZGRUPPE_PAKET_VERARBEITUNG;
                // Computers and packages meet on the sub-group index, and processing rows join on
                // the package index. DISTINCT merges repeats: a computer in two sub-groups that
                // both hold the same package with the same processing yields that triple once.
                command.CommandText = $@"CREATE VIEW IF NOT EXISTS {view} AS
                                        SELECT DISTINCT {computer}.{ZuGruppeFN.IDX_COMPUTER}, {paket}.{ZuGruppeFN.IDX_PAKETE}, {verarbeitung}.{ZuGruppeFN.VERARBEITUNG}
                                        FROM {computer}, {paket}, {verarbeitung}
                                        WHERE {computer}.{ZuGruppeFN.IDX_ZUGRUPPE} = {paket}.{ZuGruppeFN.IDX_ZUGRUPPE} AND {paket}.{ZuGruppeFN.IDX_PAKETE} = {verarbeitung}.{ZuGruppeFN.IDX_PAKETE}";
                command.ExecuteNonQuery();

                if (!Tabelle_Version.SetFirst(command, view, 0, Const.Tabelle_Version.DKI_ROLLE_COMPUTER_PAKET.AKTUELL.Version, Const.Tabelle_Version.DKI_ROLLE_COMPUTER_PAKET.AKTUELL.Info))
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
    }
}
