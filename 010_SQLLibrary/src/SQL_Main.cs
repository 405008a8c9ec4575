/*
 * Creates SQLite files, opens password-protected connections and runs text-command transactions,
 * and manages an empty marker file beside the entry executable. The bool-returning helpers catch
 * every exception and return false. Transactions run in order: Transaction_Begin binds a
 * caller-made command to the connection and a new transaction, Transaction commits it, and
 * Transaction_Close disposes both while the connection stays open until Close.
 */
using System.Data.SQLite;
using System.Data;

namespace SQL_Library
{
    public class SQL_Main
    {
        public static bool CreateFile(string path)
        {
            try
            {
                SQLiteConnection.CreateFile(path);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Change_Set()
        {
            try
            {
                // Both Change methods resolve the marker from the entry assembly's folder, so they
                // reach the same file whatever the current directory is.
                string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                string filePath = System.IO.Path.Combine(dir, "QUATEREX-FTP.change");
                // Closing the returned stream at once releases the handle, leaving an empty file
                // that Change_Clear can later delete.
                System.IO.File.Create(filePath).Close();

                return System.IO.File.Exists(filePath);
            }
            catch
            {
                return false;
            }
        }
        public static bool Change_Clear()
        {
            try
            {
                string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                string filePath = System.IO.Path.Combine(dir, "QUATEREX-FTP.change");

                // File.Delete does not throw for a missing file, so clearing an absent marker
                // still returns true.
                System.IO.File.Delete(filePath);

                return System.IO.File.Exists(filePath) == false;
            }
            catch
            {
                return false;
            }
        }
        public static SQLiteConnection Open(string dataSource, string password)
        {
            SQLiteConnection connection = new SQLiteConnection()
            {
                ConnectionString = string.Format("Data Source={0} ; Password={1}", dataSource, password),
                ParseViaFramework = true
            };
            // Unlike most helpers, a failed open throws; the caller owns the returned connection.
            connection.Open();
            return connection;
        }
        public static bool Close(SQLiteConnection connection)
        {
            try
            {
                connection.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Transaction_Begin(SQLiteConnection connection, ref SQLiteCommand command, ref SQLiteTransaction transaction)
        {
            try
            {
                command.CommandType = CommandType.Text;
                command.Connection = connection;
                // If this throws, the command stays bound to the connection and transaction keeps
                // its prior value.
                transaction = connection.BeginTransaction();
                command.Transaction = transaction;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void Transaction(SQLiteTransaction transaction)
        {
            transaction.Commit();
        }
        public static void Transaction_Close(SQLiteCommand command, SQLiteTransaction transaction)
        {
            // Disposing a transaction that was never committed rolls its changes back.
            transaction.Dispose();
            command.Dispose();
        }
    }
}
