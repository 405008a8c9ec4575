/*
 * Adds a column to the DKI order table only when it is missing. Colum_ADD first probes the column
 * with a one-row SELECT, and if that throws for any reason it runs ALTER TABLE ADD with the given
 * type.
 */
using System.Data.Common;
using System.Data.SQLite;
using static SQL_Library.Const;

namespace SQL_Library
{
    /// <summary>
    /// DKI install orders (one row per computer and package). Only the schema upgrade touches the
    /// table.
    /// </summary>
    public class Tabelle_Auftrag
    {
        static string tabelle = TabelleSql.DKI_AUFTRAG;

        public static bool Colum_ADD(SQLiteCommand command, string colum, string dataTyp)
        {
            try
            {
                command.CommandText = $"SELECT {colum} FROM {tabelle} limit 1";
                DbDataReader reader = command.ExecuteReader();
                reader.Read();
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                // The probe failed. The method returns true once the column is added, and false if
                // ALTER TABLE also throws, for example when the table itself is missing.
                try
                {
                    command.CommandText = $"ALTER TABLE {tabelle} ADD {colum} {dataTyp}";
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
}
