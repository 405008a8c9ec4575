/*
 * Creates the table named by Resource_Tabellen.Tabelle36_AC_COMPUTER_OPTIONS with a primary key
 * typed DataTyp_Zahl and a value column typed DataTyp_Text, then calls Tabelle_Version.SetFirst
 * for it; Create returns true only when both steps succeed.
 */
using System.Data.SQLite;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    public class Tabelle_AC_Computer_Option
    {
        private static string tabelle = Resource_Tabellen.Tabelle36_AC_COMPUTER_OPTIONS;

        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // IF NOT EXISTS makes this a no-op when the table is already there, so repeated
                // calls still go on to SetFirst.
                command.CommandText =
                     string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                                    {3} {2} PRIMARY KEY NOT NULL,   
                                                    {4} {1})",
                                                    tabelle,
                                                    Resource_Main.DataTyp_Text,
                                                    Resource_Main.DataTyp_Zahl,
                                                    Resource_FeldnameAC.ComputerOption01_IDX_GlobalComputer,
                                                    Resource_FeldnameAC.ComputerOption02_Value);
                command.ExecuteNonQuery();
                if (!Tabelle_Version.SetFirst(command, tabelle, 2, 2, "First"))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception from either statement is swallowed and reported only as false.
                return false;
            }
        }

    }
}
