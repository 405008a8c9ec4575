/*
 * Offers two ways to create the view named by Resource_Tabellen.Tabelle38_AC_COMPUTER_LIST. Each
 * runs one CREATE VIEW on the caller's command and then calls Tabelle_Version.SetFirst with its
 * own numbers. Create joins each computer to its group, password, two logons and share, while
 * Create1 selects distinct index values from three Const.TabelleSql tables. Both use the same view
 * name, so once one has run, the other's CREATE VIEW throws and that method returns false.
 */
using System.Data.SQLite;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    public class View_AC_ComputerList
    {
        private static string tabelle = Resource_Tabellen.Tabelle38_AC_COMPUTER_LIST;

        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // The implicit inner joins keep a computer only when all five indices match a row.
                // GLOBAL_LOGON is joined twice, as t4 for the Win logon and t5 for the remote one,
                // and the Dki and Fw aliases keep their columns apart. Without IF NOT EXISTS, an
                // existing view makes this statement throw, and the catch turns that into false.
                command.CommandText = string.Format(@"CREATE VIEW {0} AS  

        select 
        t1.IDx, t1.Name, t1.Beschreibung, t1.MAC, 
        t2.Name as Gruppe, t3.Password as DksPassword, 
        t4.User as DkiUsr, t4.Password as DkiPwd, t4.Domain as DkiDom, 
        t5.User as FwUsr, t5.Password as FwPwd, t5.Domain as FwDom, 
        t6.Name as ShareName, t6.User as ShareUsr, t6.Password as SharePwd 

        from 
        GLOBAL_COMPUTER t1, 
        GLOBAL_GROUPS t2, 
        GLOBAL_PCW_PWD t3, 
        GLOBAL_LOGON t4, 
        GLOBAL_LOGON t5, 
        GLOBAL_SHARE t6 
        
        where 
        t1.IDX_GLOBAL_GROUPS = t2.IDX and 
        t1.IDX_GLOBAL_PCW_PWD = t3.IDX and 
        t1.IDX_GLOBAL_LOGON_WIN = t4.IDX and 
        t1.IDX_GLOBAL_LOGON_REMOTE = t5.IDX and 
        t1.IDX_GLOBAL_SHARE = t6.IDX",
                    tabelle);
                command.ExecuteNonQuery();
                if (!Tabelle_Version.SetFirst(command, tabelle, 2, 2, "First"))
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

        public static bool Create1(SQLiteCommand command)
        {
            try
            {
                // Placeholders {5} to {7} are the three tables and {8} to {10} the selected
                // columns. {5} joins {6} on column {11}, and {6} joins {7} on {9}; DISTINCT
                // collapses the rows these joins repeat.
                command.CommandText = 
                    string.Format(@"CREATE VIEW {0} AS  
                                        SELECT DISTINCT {5}.{8}, {6}.{9}, {7}.{10} 
                                        FROM {5}, {6}, {7} 
                                        WHERE {5}.{11} = {6}.{11} AND {6}.{9} = {7}.{9}",
                                        tabelle,
                                        Resource_Tabellen.Tabelle02_GLOBAL_COMPUTER,
                                        Resource_Tabellen.Tabelle01_GLOBAL_GROUPS,
                                        Resource_Tabellen.Tabelle03_GLOBAL_PCW_PASSWORD,  
                                        Resource_Tabellen.Tabelle05_GLOBAL_LOGON, 
                                        Const.TabelleSql.DKI_ZGRUPPE_COMPUTER, 
                                        Const.TabelleSql.DKI_ZGRUPPE_PAKET, 
                                        Const.TabelleSql.DKI_ZGRUPPE_PAKET_VERARBEITUNG, 
                                        Const.ZuGruppeFN.IDX_COMPUTER,
                                        Const.ZuGruppeFN.IDX_PAKETE,
                                        Const.ZuGruppeFN.VERARBEITUNG,
                                        Const.ZuGruppeFN.IDX_ZUGRUPPE);
                command.ExecuteNonQuery();
                if (!Tabelle_Version.SetFirst(command, tabelle, 0, 1, "First"))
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
