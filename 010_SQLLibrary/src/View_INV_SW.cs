/*
 * Defines and reads the SQLite view INV_SW, which joins each software installation of a computer
 * with the product's name and version and with the computer's group index. Create builds the view
 * and registers it through Tabelle_Version. SelectList runs any query whose result has the view's
 * six columns and turns every row into a TypDS, and Select__All uses it on the whole view. Column
 * names in Feld must match the names the view produces, because SelectList looks up each row by
 * them.
 */
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// View_INV_SW zur Abfrage der Software Inventur
    /// </summary>
    public class View_INV_SW
    {
        public const string VIEW = "INV_SW";

        public struct TypDS
        {
            public int IDX_Computer;
            public int IDX_Gruppe;
            public int IDX_Software;
            public string Name;
            public string Version;
            public string InstalDate;
        }

        /// <summary>
        /// IDX_GRUPPE reuses Const.Global_ComputerFN.IDX_GLOBAL_GROUPS because the view takes that
        /// column unchanged from the global computer table, so its result column carries the same
        /// name.
        /// </summary>
        public class Feld
        {
            public static string IDX_COMPUTER = "IDX_Computer";
            public static string IDX_GRUPPE = Const.Global_ComputerFN.IDX_GLOBAL_GROUPS;
            public static string IDX_SOFTWARE = "IDX_Software";
            public static string INSTALL_DAT = "InstallData";
            public static string NAME = "Name";
            public static string VERSION = "Version";
        }

        /// <summary>
        /// Erstellt View
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Plain CREATE VIEW without IF NOT EXISTS, so a second call fails and Create
                // returns false. Installations join products on IDX_Software = INV_SW_PRODUKTE.IDX
                // and the global computer table on IDX_Computer = its IDX; DISTINCT collapses
                // identical result rows, and an installation whose product or computer row is
                // missing does not appear.
                command.CommandText = string.Format(
                    @"CREATE VIEW {0} AS  
                                        SELECT DISTINCT 
                                            {1}.{3}, 
                                            {10}.{12},
                                            {1}.{4}, 
                                            {6}.{8}, 
                                            {6}.{9},
                                            {1}.{5}
                                        FROM 
                                            {1}, {6}, {10}
                                        WHERE 
                                            {1}.{4} = {6}.{7} AND {1}.{3} = {10}.{11}  
                                        ",
                                                                   VIEW,
                                                                   "INV_SW_COMPUTER",
                                                                   "IDX",
                                                                   "IDX_Computer",
                                                                   "IDX_Software",
                                                                   "InstallData",
                                                                   "INV_SW_PRODUKTE",
                                                                   "IDX",
                                                                   "Name",
                                                                   "Version",
                                                                   Const.TabelleSql.GLOBAL_COMPUTER,
                                                                   Const.Global_ComputerFN.IDX,
                                                                   Const.Global_ComputerFN.IDX_GLOBAL_GROUPS
                                                                   );

                command.ExecuteNonQuery();

                if (Tabelle_Version.SetFirst(command, VIEW, 0, 1, "First") == false)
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
        /// Liest eine View-Tabelle ein
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="sqlAbfrage"></param>
        /// <returns></returns>
        public static bool SelectList(SQLiteConnection connection, string sqlAbfrage, ref System.Collections.Generic.List<TypDS> list)
        {
            try
            {

                // sqlAbfrage is executed as given, so a caller's query must return all six columns
                // named as in Feld, or the lookup by name throws and false is returned.
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlAbfrage, connection);

                DataTable dtable = new DataTable();

                myAdapter.Fill(dtable);

                // Rows are appended to the caller's list without clearing it; on a failing
                // conversion, rows added so far remain.
                foreach (DataRow tRow in dtable.Rows)
                {

                    TypDS ds = new TypDS();

                    ds.IDX_Computer = System.Convert.ToInt32(tRow[View_INV_SW.Feld.IDX_COMPUTER]);
                    // A NULL group index arrives as DBNull, which Convert.ToInt32 rejects, ending
                    // the read with false.
                    ds.IDX_Gruppe = System.Convert.ToInt32(tRow[View_INV_SW.Feld.IDX_GRUPPE]);
                    ds.IDX_Software = System.Convert.ToInt32(tRow[View_INV_SW.Feld.IDX_SOFTWARE]);
                    ds.Name = System.Convert.ToString(tRow[View_INV_SW.Feld.NAME]);
                    ds.Version = System.Convert.ToString(tRow[View_INV_SW.Feld.VERSION]);
                    ds.InstalDate = System.Convert.ToString(tRow[View_INV_SW.Feld.INSTALL_DAT]);
                    list.Add(ds);
                }
                return true;
            }
            catch
            {
                return false;
            }

        }



        /// <summary>
        /// Holt die Software-Inventurliste aus der View
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool Select__All(SQLiteConnection connection, ref System.Collections.Generic.List<TypDS> list)
        {
            string abfrage = string.Format("SELECT * FROM {0}", View_INV_SW.VIEW);


            // The caller's list is passed straight through, so new rows are added after any it
            // already holds.
            return SelectList(connection, abfrage, ref list);


        }








        /// <summary>
        /// Every other member is static, so no instance is needed to use this class.
        /// </summary>
        public View_INV_SW() { }
    }
}
