/*
 * Keeps the settings (data source, password) and the live SQLite connection and command for one
 * database, opening and closing them through SQL_Library.SQL_Main. It has two paths: Open then
 * Close for plain access, or Transaction_Start then Transaction_End, which runs the work in a
 * transaction and closes afterwards. DataSource and Password are passed on as they stand by Open,
 * Transaction_Start and Update. Update delegates to SQL_Library.Update.Main and reports a failure
 * to the user.
 */
namespace TORVETO
{
    public class DB_Main
    {
        //################################################################
        string _dataSource;
        public string DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        //################################################################
        string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        //################################################################
        System.Data.SQLite.SQLiteConnection _connection;
        public System.Data.SQLite.SQLiteConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        //################################################################
        System.Data.SQLite.SQLiteCommand _command;
        public System.Data.SQLite.SQLiteCommand Command
        {
            get { return _command; }
            set { _command = value; }
        }

        //################################################################
        //################################################################
        // Konstruktor
        public DB_Main()
        {

        }
        //################################################################
        //################################################################
        // Methoden
        //################################################################
        public void Open()
        {
            _connection = SQL_Library.SQL_Main.Open(_dataSource, _password);
            // The command is bound to the new connection, so queries run through Command use it.
            _command = new System.Data.SQLite.SQLiteCommand(_connection);
        }

        //################################################################
        public void Close()
        {
            // Needs a prior Open or Transaction_Start, because _command is null until one of them
            // runs.
            _command.Dispose();
            SQL_Library.SQL_Main.Close(_connection);
        }

        //################################################################
        System.Data.SQLite.SQLiteTransaction _transaction;
        //################################################################
        public bool Transaction_Start()
        {
            // The transaction path opens its own connection and does not rely on Open.
            _connection = SQL_Library.SQL_Main.Open(_dataSource, _password);
            _command = new System.Data.SQLite.SQLiteCommand();
            // The command and transaction are passed by ref so Transaction_Begin can set both; its
            // bool result is returned unchanged.
            return SQL_Library.SQL_Main.Transaction_Begin(_connection, ref _command, ref _transaction);
        }

        //################################################################
        public void Transaction_End()
        {
            SQL_Library.SQL_Main.Transaction(_transaction);
            // Close must come last, since it disposes _command and closes the connection that
            // these transaction calls still use.
            SQL_Library.SQL_Main.Transaction_Close(_command, _transaction);
            Close();
        }


        //################################################################
        public bool Update()
        {
            if (SQL_Library.Update.Main(_dataSource, _password))
                return true;
            else
            {
                // On failure the error box shows resource texts, and false is returned to the
                // caller.
                LanriRia.DksMBox.Error_OK(RESOURCE.Resource_Main.Error03_Beim_Datenbankupdate_ist_ein_Fehler_aufgetreten, RESOURCE.Resource_Main.Action04_Update_Datenbank);
                return false;
            }

        }
        //################################################################
        //################################################################     
    }
}
