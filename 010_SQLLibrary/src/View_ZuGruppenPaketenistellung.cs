/*
 * Creates, reads and drops an SQLite view that lists, per group, the computers in it together with
 * the package and setting indices configured for each computer. Table, view and column names all
 * come from the Resource_Tabellen and Resource_FeldnameDKI resources. Drop followed by Create
 * rebuilds the view, since Create does not replace an existing one.
 */
using System.Data;
using System.Data.SQLite;
using SQL_Library.RESOURCE;


namespace SQL_Library
{
    public class View_ZuGruppenPaketenistellung
    {
        /// <summary>
        /// The view name is read from the resource once, when the class is first used.
        /// </summary>
        private static string view = SQL_Library.RESOURCE.Resource_Tabellen.View01_DKI_ZUGRUPPE_PAKETEINSTELLUNG;

        /// <summary>
        /// Erstellt View für Paket Einstellungen 
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Joins the group-to-computer table with the computer package settings on the
                // computer index and returns group, computer, package and setting index; DISTINCT
                // removes repeated combinations. A computer without package settings does not show
                // up, and an existing view makes the statement fail so Create returns false.
                command.CommandText = string.Format(
                    "CREATE VIEW {0} " + 
                    @"AS  
                                        SELECT DISTINCT 
                                            {1}.{3}, 
                                            {1}.{4}, 
                                            {2}.{6},
                                            {2}.{7}
                                        FROM 
                                            {1}, {2}
                                        WHERE 
                                            {1}.{4} = {2}.{5}
                                        ORDER BY
                                            {1}.{3} 
                                        ",
                                            view,
                                            Resource_Tabellen.Tabelle08_DKI_ZUGRUPPE_COMPUTER,
                                            Resource_Tabellen.Tabelle35_DKI_COMPUTER_PAKETEINSTELLUNG,
                                            Resource_FeldnameDKI.ZuGruppe03_IDX_Gruppe,
                                            Resource_FeldnameDKI.ZuGruppe04_IDX_Computer,
                                            Resource_FeldnameDKI.ComputerPaketEinstellung01_IDX_Computer,
                                            Resource_FeldnameDKI.ComputerPaketEinstellung02_IDX_Paket,
                                            Resource_FeldnameDKI.ComputerPaketEinstellung03_IDX_Einstellung
                                            );

                command.ExecuteNonQuery();

                // Failure to register the view through Tabelle_Version.SetFirst makes Create
                // return false although the view exists.
                if (!Tabelle_Version.SetFirst(command, view, 0, 1, "First"))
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
        /// Liest den gesamten View sortiert nach Gruppe
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool SelectAll( SQLiteConnection connection, ref DataTable dt)
        {
            try
            {
                // An ORDER BY inside a view is not guaranteed to carry over to an outer SELECT, so
                // the query sorts by group itself; dt is replaced before Fill, so after a failing
                // Fill it already holds the new, possibly partial table.
                SQLiteDataAdapter ad = new SQLiteDataAdapter("SELECT * FROM " + view + " ORDER BY " + Resource_FeldnameDKI.ZuGruppe03_IDX_Gruppe, connection);
                dt = new DataTable(view);
                ad.Fill(dt);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Löscht den View
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Drop(SQLiteCommand command)
        {
            try
            {
                // Uses the same resource value the view field holds, and IF EXISTS lets Drop
                // succeed when the view is absent.
                command.CommandText = string.Format( @"DROP VIEW IF EXISTS {0}", Resource_Tabellen.View01_DKI_ZUGRUPPE_PAKETEINSTELLUNG);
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
