/*
 * Tests the SQL library against real SQLite files in the temp folder. Each test makes an empty
 * database file with SQL_Main.CreateFile. It then either lets the library build the schema or
 * writes an older layout by hand with raw SQL. Results are read back through the library's table
 * classes. The helpers Exec, Insert, Version and HasColumn all work on one SQLiteCommand passed
 * in, so Insert and HasColumn clear its parameters after each use. Connections are closed before
 * each sync or update run and opened again afterwards for the checks.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using SQL_Library;
using Xunit;

namespace Mono.Tests {
    public class SqlLibraryTests {
        /// <summary>
        /// A fresh GUID in the name gives every call its own file, so tests never share or reuse a
        /// database. Creation is asserted here, so later failures point at the library under test
        /// and not at setup.
        /// </summary>
        private static string NewFile() {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + Const.DateiExtension.DKSDB);
            Assert.True(SQL_Main.CreateFile(path));
            return path;
        }

        private static void Exec(SQLiteCommand command, string sql) {
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }

        private static void Insert(SQLiteCommand command, string table, params object[] values) {
            var names = new string[values.Length];
            for (int i = 0; i < values.Length; i++) {
                names[i] = "@p" + i;
                command.Parameters.AddWithValue(names[i], values[i]);
            }
            Exec(command, "INSERT INTO " + table + " VALUES (" + string.Join(", ", names) + ")");
            // Clearing the parameters keeps the shared command from carrying these bindings into
            // the next statement.
            command.Parameters.Clear();
        }

        /// <summary>
        /// Reads the row for one table name from the version table and asserts that it exists
        /// before returning its number.
        /// </summary>
        private static int Version(SQLiteCommand command, string name) {
            var ds = new Typ.TabelleVersion { Name = name };
            Assert.True(Tabelle_Version.Select_Name(command, ref ds));
            return ds.Version;
        }

        private static bool HasColumn(SQLiteCommand command, string table, string column) {
            command.CommandText = "SELECT COUNT(*) FROM pragma_table_info(@table) WHERE name = @column";
            command.Parameters.AddWithValue("@table", table);
            command.Parameters.AddWithValue("@column", column);
            var count = Convert.ToInt32(command.ExecuteScalar());
            command.Parameters.Clear();
            return count == 1;
        }

        [Fact]
        public void NewFile_GetsSchema_GroupAndComputerReadBackEqual() {
            var path = NewFile();
            // The sync is run on the empty file and must succeed before any table class is used on
            // it.
            Assert.True(DB_Syncron.Syncron_TestFirst_Main(path, ""));

            var connection = SQL_Main.Open(path, "");
            var command = new SQLiteCommand(connection);
            Assert.True(Tabelle_Version.Check_TabelleGlobalVersion(command));

            var gruppe = new Typ.TabelleGruppe { Name = "Raum1", NameShow = "Raum 1", IDX_PARENTS = Const.IDX_GROUP_NO_PARENTS, HDG_ID = 7, HDG_ID_PARENTS = 3 };
            Assert.True(Tabelle_Gruppe_Global.Insert(command, gruppe));
            var gruppeBack = new Typ.TabelleGruppe { Name = "Raum1" };
            Assert.True(Tabelle_Gruppe_Global.Select_Name(command, ref gruppeBack));
            // The database assigns IDX. Copying it over first makes the equality check cover every
            // other field of the group.
            gruppe.IDX = gruppeBack.IDX;
            Assert.Equal(gruppe, gruppeBack);

            // AddTicks(1234) adds 123.4 microseconds, so the final equality only holds if the
            // stored change time keeps sub-millisecond precision.
            var computer = new Typ.TabelleComputer {
                Name = "PC01", Beschreibung = "Lager", MAC_Adresse = "00:1A:2B:3C:4D:5E", IDX_GLOBAL_GROUPS = gruppe.IDX,
                IDX_GLOBAL_LOGON_REMOTE = 2, IDX_GLOBAL_SHARE = 3, MAC_Default = "00:1A:2B:3C:4D:5E", GUID_Last_Auftrag = "g1", GUID2_Last_Auftrag = "g2",
                INI_Datei = "PC01.ini", INI_Datei_lastChange = new DateTime(2024, 5, 6, 7, 8, 9).AddTicks(1234), Status_Auftrag = "OK", Auswahl = true,
                IDX_LOGON_STANDARDBENUTZER = 4, IDX_MASTER = 5, IDX_WIN_REG = 6, IDX_GLOBAL_GROUPS_TEST_CHANGE = gruppe.IDX, IDX_LIZENZ = 8
            };
            // The computer is passed by ref, so whatever the insert writes back into it is also
            // part of the later comparison.
            Assert.True(Tabelle_Main_Computer.Insert(command, ref computer));
            // The role view's query as the computer list view is versioned under its own name.
            Assert.True(View_AC_ComputerList.Create1(command));
            Assert.Equal(1, Version(command, "AC_COMPUTER_LIST"));
            SQL_Main.Close(connection);

            // A second run leaves the filled database as it is.
            Assert.True(DB_Syncron.Syncron_TestFirst_Main(path, ""));
            connection = SQL_Main.Open(path, "");
            command = new SQLiteCommand(connection);
            // The lookup name is lower case while "PC01" was stored. The lookup must succeed and
            // the record must still equal the original, so matching ignores case while the stored
            // spelling comes back.
            var computerBack = new Typ.TabelleComputer { Name = "pc01" };
            Assert.True(Tabelle_Computer_Global.Select_Name(command, ref computerBack));
            // Both selects fill the same object; this one reads the second table for the record
            // the name lookup found.
            Assert.True(Tabelle_Computer2_Global.Select_IDX(command, ref computerBack));
            SQL_Main.Close(connection);
            Assert.Equal(computer, computerBack);
        }

        /// <summary>
        /// Writes an older layout by raw SQL, with the version table's rows naming each table's
        /// version. The argument goes into PcName_Individuell, so passing DBNull.Value gives a
        /// settings row the update can't read.
        /// </summary>
        private static string OldDatabase(object pcNameIndividuell) {
            var path = NewFile();
            var connection = SQL_Main.Open(path, "");
            var command = new SQLiteCommand(connection);
            // Version table of the first layout (one version column) and tables at version 1,
            // the settings at version 4 still in the old settings table.
            Exec(command, "CREATE TABLE GLOBAL_VERSION (Name TEXT, Version INTEGER, LastChange TEXT, Info TEXT)");
            // Each entry is "table|version", split at the bar into the Name and Version columns.
            foreach (var row in new[] { "GLOBAL_VERSION|1", "DB_TYP|1", "GLOBAL_GROUPS|1", "OSD_GLOBAL|1", "OSD_EINSTELLUNGEN|4", "OSD_SYSTEM|1", "DKI_PAKET|1", "GLOBAL_COMPUTER2|1" }) {
                var v = row.Split('|');
                Insert(command, "GLOBAL_VERSION", v[0], Convert.ToInt32(v[1]), "", "First");
            }
            Exec(command, "CREATE TABLE GLOBAL_GROUPS (IDX INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT)");
            Exec(command, "CREATE TABLE OSD_GLOBAL (IDX INTEGER PRIMARY KEY, Freigabe_Name TEXT, Freigabe_Benutzer TEXT, Freigabe_Kennwort TEXT, IDX_LAST_SYSTEM INTEGER)");
            Exec(command, "CREATE TABLE OSD_SYSTEM (IDX INTEGER PRIMARY KEY AUTOINCREMENT, Windows_Version TEXT, Windows_Edition TEXT, Windows_Architektur TEXT)");
            Insert(command, "OSD_SYSTEM", DBNull.Value, "10", "Pro", "x64");
            Exec(command, "CREATE TABLE DKI_PAKET (IDX INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Dateiname TEXT)");
            Exec(command, "CREATE TABLE GLOBAL_COMPUTER2 (IDX INTEGER PRIMARY KEY, INI_Datei TEXT)");
            Exec(command, "CREATE TABLE GLOBAL_WINREG (IDX INTEGER PRIMARY KEY AUTOINCREMENT, Key TEXT, Besitzer TEXT, Organisation TEXT)");
            Exec(command, @"CREATE TABLE DKI_TORVETO_EINSTELLUNGEN (IDX INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Image_Ordner TEXT, IDX_System INTEGER,
                WindowsReg_Key TEXT, WindowsReg_Besitzer TEXT, WindowsReg_Organisation TEXT, PcName_Individuell INT, PcName_Stamm TEXT,
                Desktop_Computer INT, Desktop_Benutzerdateien INT, Desktop_Netzwerk INT, Desktop_Papierkorb INT, Desktop_Systemsteuerung INT,
                EigeneDateien_Umlenken INT, IDX_Benutzer_Admin INTEGER, AdminKonto_Aktivieren INT, IDX_Benutzer_DKI INTEGER, PCW_Setupverzeichnis TEXT,
                IDX_Gruppe INTEGER, IDX_PCW_Kennwort INTEGER, PartitionC_Name TEXT, PartitionC_Groesse INTEGER, PartitionD_Name TEXT,
                IDX_Benutzer_Standard INTEGER, PCW_Schutz INT, DKD_Install INT, PartitionD_Groesse INTEGER, Aufteilung_Festplatte INTEGER, IDX_Master INTEGER)");
            // The 30 values follow the column order. Positions of note: PcName_Individuell takes
            // the argument, PCW_Setupverzeichnis is \\srv\guard, PCW_Schutz is 1 and
            // PartitionD_Groesse is 100.
            Insert(command, "DKI_TORVETO_EINSTELLUNGEN", 1, "Win10", "W10", 1, "KEY-1", "Besitzer", "Firma", pcNameIndividuell, "PC", 1, 0, 1, 0, 1, 0,
                2, 1, 3, @"\\srv\guard", 4, 5, "System", 60, "Daten", 6, 1, 0, 100, 1, 7);
            SQL_Main.Close(connection);
            return path;
        }

        [Fact]
        public void OldDatabase_IsUpgradedByUpdateMain() {
            var path = OldDatabase(1);
            // The update runs on the closed file and must report success before the layout is
            // checked.
            Assert.True(Update.Main(path, ""));

            var connection = SQL_Main.Open(path, "");
            var command = new SQLiteCommand(connection);
            Assert.True(Tabelle_Version.Check_TabelleGlobalVersion(command));
            // The expected numbers are the versions after the upgrade. For example,
            // OSD_EINSTELLUNGEN goes from 4 to 6 and GLOBAL_COMPUTER2 from 1 to 7.
            Assert.Equal(2, Version(command, "GLOBAL_VERSION"));
            Assert.Equal(2, Version(command, "GLOBAL_GROUPS"));
            Assert.Equal(2, Version(command, "OSD_GLOBAL"));
            Assert.Equal(6, Version(command, "OSD_EINSTELLUNGEN"));
            Assert.Equal(2, Version(command, "OSD_SYSTEM"));
            Assert.Equal(2, Version(command, "DKI_PAKET"));
            Assert.Equal(7, Version(command, "GLOBAL_COMPUTER2"));
            Assert.True(HasColumn(command, "GLOBAL_GROUPS", "HDG_ID_PARENTS"));
            Assert.True(HasColumn(command, "OSD_GLOBAL", "Freigabe_Domäne"));
            Assert.True(HasColumn(command, "GLOBAL_COMPUTER2", "Auswahl"));
            command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'trigger' AND tbl_name = 'DKI_PAKET'";
            // System.Data.SQLite returns COUNT as a boxed long. The expected value must be 1L,
            // because a boxed int 1 would not compare equal.
            Assert.Equal(1L, command.ExecuteScalar());

            var systeme = new List<Typ.TabelleTorvetoSystem>();
            Assert.True(Tabelle_TORVETO_System.Select_All(command, ref systeme));
            // The single OSD_SYSTEM row inserted before the update must carry Const.IDX_NO as its
            // image-info reference.
            Assert.Equal(Const.IDX_NO, Assert.Single(systeme).IDX_WinImageInfo);

            // The settings row moved into the new table; its registration data into GLOBAL_WINREG.
            Assert.False(HasColumn(command, "DKI_TORVETO_EINSTELLUNGEN", "IDX"));
            var einstellung = new Typ.TabelleTorvetoEinstellungen { Name = "Win10" };
            Assert.True(Tabelle_TORVETO_Einstellungen.Select_Name(command, ref einstellung));
            // The old PCW_ values come back under the Guard_ names, with the path, the 100 and the
            // 1-as-true unchanged.
            Assert.Equal("\\\\srv\\guard", einstellung.Guard_Setupverzeichnis);
            Assert.Equal(100, einstellung.PartitonD_Groesse);
            Assert.True(einstellung.Guard_Schutz);
            // The registration data is reached only through the IDX_WinReg reference stored in the
            // settings row.
            var winReg = new Typ.TabelleWinReg { IDX = einstellung.IDX_WinReg };
            Assert.True(Tabelle_WinReg_Global.Select_Idx(command, ref winReg));
            Assert.Equal("KEY-1", winReg.Key);
            SQL_Main.Close(connection);

            // A settings row that can't be read stops the update and stays in the old table.
            path = OldDatabase(DBNull.Value);
            // The update reports failure, and the count below shows the unreadable row is still in
            // the old table.
            Assert.False(Update.Main(path, ""));
            connection = SQL_Main.Open(path, "");
            command = new SQLiteCommand(connection);
            command.CommandText = "SELECT COUNT(*) FROM DKI_TORVETO_EINSTELLUNGEN";
            Assert.Equal(1L, command.ExecuteScalar());
            SQL_Main.Close(connection);
        }

        [Fact]
        public void CheckTabelleGlobalVersion_RefusesForeignSqliteFile() {
            var path = NewFile();
            var connection = SQL_Main.Open(path, "");
            var command = new SQLiteCommand(connection);
            Exec(command, "CREATE TABLE Kunden (Id INTEGER, Name TEXT)");

            // The file opens as SQLite but has only an unrelated table and no version table, so
            // the check must return false.
            Assert.False(Tabelle_Version.Check_TabelleGlobalVersion(command));
            SQL_Main.Close(connection);
        }
    }
}
