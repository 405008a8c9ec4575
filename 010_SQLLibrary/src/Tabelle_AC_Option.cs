/*
 * Creates the table named by Resource_Tabellen.Tabelle37_AC_OPTIONS with a name column and a value
 * column, then calls Tabelle_Version.SetFirst for it; true comes back only if both succeed, and
 * any exception yields false.
 */
using System.Data.SQLite;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    public class Tabelle_AC_Option
    {
        private static string tabelle = Resource_Tabellen.Tabelle37_AC_OPTIONS;

        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // Both columns get type {1}, DataTyp_Text, and the name column is the primary key,
                // so each name can be stored only once.
                command.CommandText =
                     string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                                    {2} {1} PRIMARY KEY NOT NULL,   
                                                    {3} {1})",
                                                    tabelle,
                                                    Resource_Main.DataTyp_Text,
                                                    Resource_FeldnameAC.Option01_Name,
                                                    Resource_FeldnameAC.Option02_Value);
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

    }
}
