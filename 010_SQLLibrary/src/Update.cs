/*
 * Brings an existing SQLite database up to the current schema by reading a version record for each
 * table and running only the steps that record calls for. Main opens one connection, binds a
 * single SQLiteCommand to it and passes that command through three groups in a fixed order:
 * GLOBAL, TORVETO, then DKI. Each group runs its table upgrades in sequence and stops at the first
 * one that returns false. Each table upgrade returns at once when the stored version already
 * equals the current constant. Otherwise it adds columns, rebuilds a table, recreates a trigger or
 * view, or migrates rows, and then writes the new version back. The static connection field is
 * shared state: Main sets it, and the settings migration reads it directly to load old rows
 * through a data adapter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace SQL_Library {
    /// <summary>
    /// All members are static, so every call works through the one _connection field and the
    /// command that Main creates on it.
    /// </summary>
    public class Update {
        /// <summary>
        /// Set at the start of each Main call. TORVETO_Einstellungen_V5_Old_GetTable takes no
        /// command and reads this field, so that method only works while Main has the connection
        /// open.
        /// </summary>
        static SQLiteConnection _connection;


        /// <summary>
        /// Opens the connection, runs the GLOBAL, TORVETO and DKI upgrades in that order, and closes
        /// the connection on every return path. Returns false at the first step group that fails.
        /// Steps already done stay done, since nothing here wraps them in a transaction.
        /// </summary>
        public static bool Main(string dataSource, string password) {
            _connection = SQL_Main.Open(dataSource, password);
            // One command object serves every step. Steps either overwrite its CommandText or hand
            // it to table helpers, so whatever text a step leaves behind is replaced by the next
            // one.
            SQLiteCommand _command = new SQLiteCommand(_connection);

            // On a false result the connection is closed before returning, and the later groups
            // are not attempted.
            if (!GLOBAL_Main(_command)) {
                SQL_Main.Close(_connection);
                return false;
            }

            if (!TORVETO_Main(_command)) {
                SQL_Main.Close(_connection);
                return false;
            }

            if (!DKI_Main(_command)) {
                SQL_Main.Close(_connection);
                return false;
            }

            SQL_Main.Close(_connection);
            return true;

        }

        #region GLOBAL

        #region GLOBAL

        /// <summary>
        /// Runs the version-table upgrade before the groups-table upgrade and returns false at the
        /// first failure. GLOBAL_Group reads its version through the version table, so the version
        /// table's layout is brought up to date first.
        /// </summary>
        private static bool GLOBAL_Main(SQLiteCommand command) {

            if (!GLOBAL_Version(command)) {
                return false;
            }

            if (!GLOBAL_Group(command)) {
                return false;
            }

            return true;
        }

        // Helper

        private static Typ.TabelleVersion Get_Version(SQLiteCommand command, string nameTabelle) {
            // Only Name is set before the lookup, because Select_Name finds the stored row by that
            // name. The record is passed by ref so the lookup can write the stored values into it.
            Typ.TabelleVersion ds = new Typ.TabelleVersion();
            ds.Name = nameTabelle;
            Tabelle_Version.Select_Name(command, ref ds);
            return ds;
        }

        /// <summary>
        /// Builds a new record instead of editing the one read earlier, so only Name, VersionAC,
        /// Version and Info are set on what is written. The name is the only link to the stored
        /// row.
        /// </summary>
        private static void Set_Version(SQLiteCommand command, string name, int version, int version1, string info) {
            Typ.TabelleVersion ds = new Typ.TabelleVersion();
            ds.Name = name;
            ds.VersionAC = version;
            ds.Version = version1;
            ds.Info = info;
            Tabelle_Version.Update(command, ds);
        }


        #endregion


        #region GLOBAL_VERSION

        /// <summary>
        /// Compares the stored Version with the current Version1 constant. When they differ, the
        /// table is rebuilt and then stamped. A failed rebuild leaves the old version in place, so
        /// the next run tries the rebuild again.
        /// </summary>
        public static bool GLOBAL_Version(SQLiteCommand command) {
            Typ.TabelleVersion ds = Get_Version(command, RESOURCE.Resource_Tabellen.Tabelle00_GLOBAL_VERSION);

            if (Const.Tabelle_Version.GLOBAL_VERSION.AKTUELL.Version1 == ds.Version) {
                return true;
            }

            if (!GLOBAL_Version1(command)) {
                return false;
            }

            #region Table GLOBAL_VERSION
            // The stamp is written only after the rebuild succeeded. This also writes into the
            // rebuilt table itself, so it must come after GLOBAL_Version1.
            Set_Version(command, ds.Name, Const.Tabelle_Version.GLOBAL_VERSION.AKTUELL.VersionAC, Const.Tabelle_Version.GLOBAL_VERSION.AKTUELL.Version1, Const.Tabelle_Version.GLOBAL_VERSION.AKTUELL.Info);
            #endregion

            return true;
        }

        /// <summary>
        /// Rebuilds a table in place using the copy-drop-recreate pattern. The rows are copied into
        /// a fixed-name temp table and the original is dropped. The table is then recreated with
        /// declared column types, the rows are copied back, and the temp table is dropped. Foreign
        /// key enforcement is switched off for the duration so the drop and recreate are not
        /// checked against other tables.
        /// </summary>
        private static bool GLOBAL_Version1(SQLiteCommand command) {
            string name = RESOURCE.Resource_Tabellen.Tabelle00_GLOBAL_VERSION;
            string temp = "sqlitestudio_temp_table";

            try {

                // Placeholders: {0} table, {1} temp, {2} number type, {3} text type, {4} to {8}
                // the Name, Version, Version1, LastChange and Info columns. The INSERT selects {5}
                // twice, so the new Version1 column starts with each row's old Version value. For
                // example, a row with Version 3 gets Version 3 and Version1 3.
                command.CommandText =
                string.Format("\r\n" +
                    "                    PRAGMA foreign_keys = 0;\r\n" +
                    "                    CREATE TABLE {1} AS SELECT* FROM {0};                           \r\n" +
                    "                    DROP TABLE {0};\r\n" +
                    "\r\n" +
                    "                    CREATE TABLE {0}( {4} {3}, {5} {2}, {6} {2}, {7} {3}, {8} {3});\r\n" +
                    "\r\n" +
                    "                    INSERT INTO {0}({4},{5},{6},{7},{8}) SELECT {4},{5},{5},{7},{8} FROM {1};\r\n" +
                    "                    DROP TABLE {1};\r\n" +
                    "                    PRAGMA foreign_keys = 1;",
                                    name,
                                    temp,
                    RESOURCE.Resource_Main.DataTyp_Zahl,
                    RESOURCE.Resource_Main.DataTyp_Text,
                    RESOURCE.Resource_FeldnameGlobal.Version00_Name,
                    RESOURCE.Resource_FeldnameGlobal.Version01_Version,
                    RESOURCE.Resource_FeldnameGlobal.Version02_Version1,
                    RESOURCE.Resource_FeldnameGlobal.Version03_LastChange,
                    RESOURCE.Resource_FeldnameGlobal.Version04_Info);
                // All statements run in this one call. If one throws, the catch returns false, and
                // the statements before it stay applied.
                command.ExecuteNonQuery();

                return true;
            }
            catch {
                // Any exception, including from a missing source table or a temp table that
                // already exists, becomes a plain false.
                return false;
            }
        }

        #endregion


        #region GLOBAL_Group

        private static bool GLOBAL_Group(SQLiteCommand command) {
            Typ.TabelleVersion ds = Get_Version(command, RESOURCE.Resource_Tabellen.Tabelle01_GLOBAL_GROUPS);

            // The stored version is compared with a number parsed from a resource string.
            // Convert.ToInt32 throws if that string is not a number.
            if (ds.Version == Convert.ToInt32(RESOURCE.Resource_Tabelle_Version.Version02)) {
                return true;
            }

            // Four columns are added in order, and the first failure returns before the stamp. The
            // version therefore stays old, and a later run starts again with all four adds.
            if (!Tabelle_Gruppe_Global.Colum_ADD(command, RESOURCE.Resource_FeldnameGlobal.Group02_NameShow, RESOURCE.Resource_Main.DataTyp_Text)) { return false; }
            if (!Tabelle_Gruppe_Global.Colum_ADD(command, RESOURCE.Resource_FeldnameGlobal.Group03_IDX_PARENTS, RESOURCE.Resource_Main.DataTyp_Zahl)) { return false; }

            if (!Tabelle_Gruppe_Global.Colum_ADD(command, RESOURCE.Resource_FeldnameGlobal.Group04_HDG_ID, RESOURCE.Resource_Main.DataTyp_Zahl)) { return false; }
            if (!Tabelle_Gruppe_Global.Colum_ADD(command, RESOURCE.Resource_FeldnameGlobal.Group05_HDG_ID_PARENTS, RESOURCE.Resource_Main.DataTyp_Zahl)) { return false; }

            #region Table GLOBAL_GROUP_2
            // The stamp uses the GLOBAL_GROUP current constants, not the resource value checked
            // above.
            Set_Version(command, ds.Name, Const.Tabelle_Version.GLOBAL_GROUP.AKTUELL.VersionAC, Const.Tabelle_Version.GLOBAL_GROUP.AKTUELL.Version, Const.Tabelle_Version.GLOBAL_GROUP.AKTUELL.Info);
            #endregion

            return true;

        }

        #endregion


        #endregion

        #region CMD_CLR

        #region TORVETO

        /// <summary>
        /// Runs the global, settings and system upgrades in this order and stops at the first
        /// false.
        /// </summary>
        private static bool TORVETO_Main(SQLiteCommand command) {

            if (!TORVETO_Global(command)) {
                return false;
            }

            if (!TORVETO_Einstellungen_Main(command)) {
                return false;
            }

            if (!TORVETO_System(command)) {
                return false;
            }

            return true;
        }

        #region TORVETO_Global

        /// <summary>
        /// Reads the version record directly and later writes the same record back. VersionAC and
        /// any other stored fields go back as they were read, and only Version and Info change.
        /// </summary>
        private static bool TORVETO_Global(SQLiteCommand command) {
            Typ.TabelleVersion ds = new Typ.TabelleVersion();
            ds.Name = RESOURCE.Resource_Tabellen.Tabelle11_OSD_GLOBAL;
            Tabelle_Version.Select_Name(command, ref ds);
            if (Const.Tabelle_Version.DKI_TORVETO_GLOBAL.AKTUELL.Version2 == ds.Version) { return true; }

            // The column type is passed as the literal "TEXT" rather than a resource value.
            if (!Tabelle_TORVETO_Global.Colum_ADD(command, RESOURCE.Resource_FeldnameTORVETO.Global05_Freigabe_Domäne, "TEXT")) {
                return false;
            }

            // Reached only after the column add succeeded. The record read above is reused, so the
            // stored row keeps its name.
            ds.Version = Const.Tabelle_Version.DKI_TORVETO_GLOBAL.AKTUELL.Version2;
            ds.Info = "Add Domäne";
            Tabelle_Version.Update(command, ds);
            return true;
        }

        #endregion

        #region TORVETO_EINSTELLUNGEN

        /// <summary>
        /// Chooses an upgrade chain from the stored version. ds.Version is not changed inside the
        /// blocks, so each block compares against the same stored value. Only the block whose old
        /// constant matches runs. A stored version that matches no constant runs no step, but it is
        /// still stamped current below.
        /// </summary>
        private static bool TORVETO_Einstellungen_Main(SQLiteCommand command) {

            Typ.TabelleVersion ds = new Typ.TabelleVersion();
            ds.Name = RESOURCE.Resource_Tabellen.Tabelle14_OSD_EINSTELLUNGEN;
            Tabelle_Version.Select_Name(command, ref ds);
            if (Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.AKTUELL.Version1 == ds.Version) { return true; }

            // From the oldest version the chain is Ver2, Ver3, Ver4, then the V5 migration. For
            // example, a table stored as OLD.Version3 skips this block and the next, and runs Ver4
            // and V5 in the third block.
            if (ds.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version1) {
                if (!TORVETO_Einstellungen_Ver2(command)) {
                    return false;
                }

                if (!TORVETO_Einstellungen_Ver3(command)) {
                    return false;
                }

                if (!TORVETO_Einstellungen_Ver4(command)) {
                    return false;
                }

                if (!TORVETO_Einstellungen_V5_Main(command)) {
                    return false;
                }
            }

            // Starts one step later than the block above: Ver3, Ver4, then V5.
            if (ds.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version2) {
                if (!TORVETO_Einstellungen_Ver3(command)) {
                    return false;
                }

                if (!TORVETO_Einstellungen_Ver4(command)) {
                    return false;
                }

                if (!TORVETO_Einstellungen_V5_Main(command)) {
                    return false;
                }
            }

            if (ds.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version3) {
                if (!TORVETO_Einstellungen_Ver4(command)) {
                    return false;
                }

                if (!TORVETO_Einstellungen_V5_Main(command)) {
                    return false;
                }
            }

            // At OLD.Version4 the table already has every column V5 reads, so only the migration
            // runs.
            if (ds.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version4) {
                if (!TORVETO_Einstellungen_V5_Main(command)) {
                    return false;
                }
            }

            // OLD.Version5 describes the new table layout, so only the Ver6 column additions and
            // row updates run.
            if (ds.Version == Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.OLD.Version5) {
                if (!TORVETO_Einstellungen_Ver6(command)) {
                    return false;
                }
            }

            // Reached after whichever block ran succeeded, and also when none ran. The Info text
            // is a literal here, not a constant.
            ds.Version = Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.AKTUELL.Version1;
            ds.Info = "Guard_Install, Check_System";
            Tabelle_Version.Update(command, ds);

            return true;
        }

        /// <summary>
        /// Ver2 to Ver4 add columns to the table named by Tabelle14_DKI_TORVETO_EINSTELLUNGEN,
        /// which the V5 migration reads and then drops. The column names come from
        /// Const.torvetoEinstellungFN.
        /// </summary>
        private static bool TORVETO_Einstellungen_Ver2(SQLiteCommand command) {
            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_DKI_TORVETO_EINSTELLUNGEN, Const.torvetoEinstellungFN.IDX_BENUTZER_STANDARD, "INTEGER")) {
                return false;
            }

            return true;
        }

        private static bool TORVETO_Einstellungen_Ver3(SQLiteCommand command) {
            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_DKI_TORVETO_EINSTELLUNGEN, Const.torvetoEinstellungFN.PCW_SCHUTZ, "INTEGER")) {
                return false;
            }

            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_DKI_TORVETO_EINSTELLUNGEN, Const.torvetoEinstellungFN.DKD_INSTALL, "INTEGER")) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds three INTEGER columns in order and stops at the first failure. Columns added before
        /// a failure stay.
        /// </summary>
        private static bool TORVETO_Einstellungen_Ver4(SQLiteCommand command) {
            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_DKI_TORVETO_EINSTELLUNGEN, Const.torvetoEinstellungFN.PATITION_D_GROESSE, "INTEGER")) {
                return false;
            }

            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_DKI_TORVETO_EINSTELLUNGEN, Const.torvetoEinstellungFN.IDX_HDD_AUFTEILUNG, "INTEGER")) {
                return false;
            }

            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_DKI_TORVETO_EINSTELLUNGEN, Const.torvetoEinstellungFN.IDX_MASTER, "INTEGER")) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the new settings table, copies every row of the old table into it, then drops
        /// the old table. The old table must still exist and hold the version 2 to 4 columns. A row
        /// whose fields cannot be read stops the migration before any insert, and the old table
        /// stays.
        /// </summary>
        private static bool TORVETO_Einstellungen_V5_Main(SQLiteCommand command) {
            // The new table is created before the old rows are read, so the inserts below have a
            // target. If reading fails, the new table stays and the old one is left as it was.
            Tabelle_TORVETO_Einstellungen.Create(command);

            List<Typ.TabelleTorvetoEinstellungenOld> list = new List<Typ.TabelleTorvetoEinstellungenOld>();
            // The list is filled in full before any insert. A row that cannot be read therefore
            // stops the migration with nothing inserted.
            if (!TORVETO_Einstellungen_V5_Old_GetTable(ref list)) { return false; }

            foreach (Typ.TabelleTorvetoEinstellungenOld dsOld in list) {
                Typ.TabelleTorvetoEinstellungen ds = TORVETO_Einstellungen_V5_ConvertDS(dsOld);
                // ConvertDS sets IDX_WinReg to -1, and this call replaces it. When the
                // registration lookup and insert both fail, -1 comes back and is stored as it is,
                // and the migration continues.
                ds.IDX_WinReg = TORVETO_Einstellungen_V5_Set_WinReg(command, dsOld);
                // Rows are inserted one at a time. A failed insert returns false with the earlier
                // rows already in the new table and the old table not dropped.
                if (!Tabelle_TORVETO_Einstellungen.Insert(command, ds)) { return false; }
            }


            // The old table is dropped only after all inserts succeeded.
            Tabelle_Version.Delete_Table(command, RESOURCE.Resource_Tabellen.Tabelle14_DKI_TORVETO_EINSTELLUNGEN);
            return true;
        }

        /// <summary>
        /// Reads every row of the old settings table through a data adapter on _connection rather
        /// than the shared command. The rows land in a DataTable and are then converted row by row.
        /// </summary>
        private static bool TORVETO_Einstellungen_V5_Old_GetTable(ref List<Typ.TabelleTorvetoEinstellungenOld> list) {
            var sqlCMD = string.Format("SELECT * FROM {0}", RESOURCE.Resource_Tabellen.Tabelle14_DKI_TORVETO_EINSTELLUNGEN);
            SQLiteDataAdapter _reader = new SQLiteDataAdapter(sqlCMD, _connection);
            DataTable temp = new DataTable();
            // Fill loads the whole old table into memory before any conversion starts.
            _reader.Fill(temp);

            foreach (DataRow row in temp.Rows) {
                Typ.TabelleTorvetoEinstellungenOld ds = new Typ.TabelleTorvetoEinstellungenOld();
                // The first row that fails conversion ends the read with false. The rows already
                // added stay in the caller's list, but V5_Main does not use them on that path.
                if (!TORVETO_Einstellungen_V5_Old_FillDatensatz(row, ref ds)) { return false; }
                list.Add(ds);
            }
            return true;
        }

        /// <summary>
        /// Copies one DataRow into the old record type. Columns that every old version has sit
        /// directly in the outer try, so a missing column or a NULL among them fails the whole row.
        /// Columns that only some old versions have get their own try with a default, so rows from
        /// tables that lack them still convert.
        /// </summary>
        private static bool TORVETO_Einstellungen_V5_Old_FillDatensatz(DataRow row, ref Typ.TabelleTorvetoEinstellungenOld ds) {
            try {
                ds.IDX = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung00_IDX]);
                // ToString on a NULL cell (DBNull) gives an empty string, so text fields never
                // fail here on NULL.
                ds.Name = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung01_Name].ToString();
                ds.ImageOrdner = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung02_Image_Ordner].ToString();

                ds.IDX_System = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung03_IDX_System]);
                ds.WindowsReg_Key = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung04_WindowsReg_Key].ToString();
                ds.WindowsReg_Besitzer = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung04_WindowsReg_Besitzer].ToString();
                ds.WindowsReg_Organisation = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung04_WindowsReg_Organisation].ToString();
                // SQLite integers come back as Int64, and Convert.ToBoolean maps 0 to false and
                // any other number to true. A stored NULL throws and sends the whole row to the
                // outer catch.
                ds.PcName_Individuell = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung17_PcName_Individuell]);
                ds.PcName_Stamm = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung18_PcName_Stamm].ToString();
                ds.Desktop_Computer = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung19_Desktop_Computer]);
                ds.Desktop_Benutzerdateien = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung20_Desktop_Benutzerdateien]);
                ds.Desktop_Netzwerk = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung21_Desktop_Netzwerk]);
                ds.Desktop_Papierkorb = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung22_Desktop_Papierkorb]);
                ds.Desktop_Systemsteuerung = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung23_Desktop_Systemsteuerung]);
                ds.EigeneDateien_Umlenken = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung24_EigeneDateien_Umlenken]);

                ds.IDX_Admin = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung05_IDX_Benutzer_Admin]);
                ds.AdminKonto_Aktivieren = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung25_AdminKonto_Aktivieren]);

                ds.IDX_Benutzer_DKI = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung07_IDX_Benutzer_DKI]);
                ds.PCW_Setupverzeichnis = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung26_PCW_Setupverzeichnis].ToString();

                ds.IDX_Gruppe = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung08_IDX_Gruppe]);
                ds.IDX_PCW_Kennwort = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung09_IDX_PCW_Kennwort]);

                ds.PartitonC_Name = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung14_PartitionC_Name].ToString();
                // Partition sizes fall back to 0 when the column is missing or NULL, since
                // Convert.ToInt32 of DBNull throws InvalidCastException. For example, a NULL C
                // size becomes 0 and the row is still read.
                try {
                    ds.PartitonC_Groesse = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung13_PartitionC_Groesse]);
                }
                catch {
                    ds.PartitonC_Groesse = 0;
                }

                ds.PartitonD_Name = row[RESOURCE.Resource_FeldnameTORVETO.Einstellung16_PartitionD_Name].ToString();
                try {
                    ds.PartitonD_Groesse = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung15_PartitionD_Groesse]);
                }
                catch {
                    ds.PartitonD_Groesse = 0;
                }


                // The disk-split index, Guard protection flag and DKD install flag come from
                // columns added by Ver3 and Ver4. They default to 0 or false for tables created
                // before those steps.
                try {
                    ds.IDX_HDD_Aufteilung = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung12_Aufteilung_Festplatte]);
                }
                catch {
                    ds.IDX_HDD_Aufteilung = 0;
                }

                try {
                    ds.PCW_Schutz = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung29_PCW_Schutz]);
                }
                catch {
                    ds.PCW_Schutz = false;
                }

                try {
                    ds.DKD_Install = Convert.ToBoolean(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung30_DKD_Install]);
                }
                catch {
                    ds.DKD_Install = false;
                }

                try {
                    ds.IDX_Benutzer_Standard = Convert.ToInt32(row[RESOURCE.Resource_FeldnameTORVETO.Einstellung06_IDX_Benutzer_Standard]);
                }
                catch {
                    // The standard-user index defaults to -1 rather than 0, the same marker the
                    // new record uses for links that are not set.
                    ds.IDX_Benutzer_Standard = -1;
                }

                return true;
            }
            catch {
                // Reached only when one of the columns outside an inner try is missing or cannot
                // be converted.
                return false;
            }
        }

        /// <summary>
        /// Returns the index of the global registration row for the old record's key, owner and
        /// organisation. An existing row with that key is reused. Otherwise a row is inserted and
        /// read back to learn the index assigned to it. Either failure gives -1.
        /// </summary>
        private static int TORVETO_Einstellungen_V5_Set_WinReg(SQLiteCommand command, Typ.TabelleTorvetoEinstellungenOld dsOld) {
            Typ.TabelleWinReg ds = new Typ.TabelleWinReg();
            ds.Key = dsOld.WindowsReg_Key;
            ds.Besitzer = dsOld.WindowsReg_Besitzer;
            ds.Organsiation = dsOld.WindowsReg_Organisation;

            // The lookup goes by key. Two settings rows with the same key therefore share one
            // registration row, whatever their owner or organisation.
            if (Tabelle_WinReg_Global.Select_Key(command, ref ds)) {
                return ds.IDX;
            }

            if (!Tabelle_WinReg_Global.Insert(command, ds)) {
                return -1;
            }


            // The second lookup is needed because Insert returns only success, not the new row's
            // index.
            if (!Tabelle_WinReg_Global.Select_Key(command, ref ds)) {
                return -1;
            }

            return ds.IDX;
        }

        /// <summary>
        /// Maps the old record onto the new type. The PCW fields become the Guard fields and
        /// IDX_HDD_Aufteilung becomes AufteilungHDD. Fields with no old counterpart get -1 for
        /// indexes and an empty string for the setup paths.
        /// </summary>
        private static Typ.TabelleTorvetoEinstellungen TORVETO_Einstellungen_V5_ConvertDS(Typ.TabelleTorvetoEinstellungenOld dsOld) {
            return new Typ.TabelleTorvetoEinstellungen {
                AdminKonto_Aktivieren = dsOld.AdminKonto_Aktivieren,
                AufteilungHDD = dsOld.IDX_HDD_Aufteilung,
                Desktop_Benutzerdateien = dsOld.Desktop_Benutzerdateien,
                Desktop_Computer = dsOld.Desktop_Computer,
                Desktop_Netzwerk = dsOld.Desktop_Netzwerk,
                Desktop_Papierkorb = dsOld.Desktop_Papierkorb,
                Desktop_Systemsteuerung = dsOld.Desktop_Systemsteuerung,
                DKD_Install = dsOld.DKD_Install,
                EigeneDateien_Umlenken = dsOld.EigeneDateien_Umlenken,
                Guard_Schutz = dsOld.PCW_Schutz,
                Guard_SetupPathX64 = string.Empty,
                Guard_SetupPathX86 = string.Empty,
                Guard_Setupverzeichnis = dsOld.PCW_Setupverzeichnis,
                IDX_Admin = dsOld.IDX_Admin,
                IDX_Benutzer_DKI = dsOld.IDX_Benutzer_DKI,
                IDX_Benutzer_Standard = dsOld.IDX_Benutzer_Standard,
                IDX_Gruppe = dsOld.IDX_Gruppe,
                IDX_Guard_Kennwort = dsOld.IDX_PCW_Kennwort,
                IDX_Lizenz = -1,
                IDX_Master = -1,
                IDX_System = dsOld.IDX_System,
                IDX_WinReg = -1,
                IDX_LogonDomain = -1,
                ImageOrdner = dsOld.ImageOrdner,
                Name = dsOld.Name,
                PartitonC_Groesse = dsOld.PartitonC_Groesse,
                PartitonC_Name = dsOld.PartitonC_Name,
                PartitonD_Groesse = dsOld.PartitonD_Groesse,
                PartitonD_Name = dsOld.PartitonD_Name,
                PcName_Individuell = dsOld.PcName_Individuell,
                PcName_Stamm = dsOld.PcName_Stamm
            };
        }

        /// <summary>
        /// Adds the logon-domain, Guard-install and system-check columns to the table named by
        /// Tabelle14_OSD_EINSTELLUNGEN. It then rewrites every row so the new columns get defined
        /// values.
        /// </summary>
        private static bool TORVETO_Einstellungen_Ver6(SQLiteCommand command) {
            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_OSD_EINSTELLUNGEN, RESOURCE.Resource_FeldnameTORVETO.Einstellung31_IDX_LogonDomain, "INTEGER")) {
                return false;
            }

            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_OSD_EINSTELLUNGEN, RESOURCE.Resource_FeldnameTORVETO.Einstellung32_Guard_Install, "INTEGER")) {
                return false;
            }

            if (!Tabelle_TORVETO_Einstellungen.Colum_ADD(command, RESOURCE.Resource_Tabellen.Tabelle14_OSD_EINSTELLUNGEN, RESOURCE.Resource_FeldnameTORVETO.Einstellung33_System_Check, "INTEGER")) {
                return false;
            }

            List<Typ.TabelleTorvetoEinstellungen> list = new List<Typ.TabelleTorvetoEinstellungen>();
            // Select_All's result is not checked, so an empty list makes the loop do nothing and
            // the step still succeeds.
            Tabelle_TORVETO_Einstellungen.Select_All(command, ref list);

            // Each row is written back with Guard_Install set to true and IDX_LogonDomain set to
            // -1. The System_Check column gets no value here.
            foreach (var ds in list.ToList()) {
                var dsNew = ds;
                dsNew.Guard_Install = true;
                dsNew.IDX_LogonDomain = -1;
                // The first failed update returns false, and the rows updated before it keep their
                // new values.
                if (!Tabelle_TORVETO_Einstellungen.Update(command, dsNew)) { return false; }
            }

            return true;
        }

        #endregion

        #region TORVETO_System

        /// <summary>
        /// Upgrades the system table to version 2, a number written inline here rather than taken
        /// from a constant. It adds the image-info column and sets it to -1 in every row.
        /// </summary>
        private static bool TORVETO_System(SQLiteCommand command) {
            Typ.TabelleVersion ds2 = new Typ.TabelleVersion();
            ds2.Name = RESOURCE.Resource_Tabellen.Tabelle13_OSD_SYSTEM;
            Tabelle_Version.Select_Name(command, ref ds2);
            if (2 == ds2.Version) { return true; }

            // A failed add returns before any row is touched, so the version stays below 2 and the
            // add is tried again next run.
            if (!Tabelle_TORVETO_System.Colum_ADD(command, RESOURCE.Resource_FeldnameTORVETO.System01_IDX_WinImageInfo, "INTEGER")) {
                return false;
            }

            List<Typ.TabelleTorvetoSystem> list = new List<Typ.TabelleTorvetoSystem>();
            Tabelle_TORVETO_System.Select_All(command, ref list);

            foreach (var ds in list.ToList()) {
                var dsNew = ds;
                dsNew.IDX_WinImageInfo = -1;
                // The result of each update is not checked, so the step goes on through all rows
                // and then stamps version 2.
                Tabelle_TORVETO_System.Update(command, dsNew);
            }

            ds2.Version = 2;
            ds2.Info = "Add IDX_WinImageInfo";
            Tabelle_Version.Update(command, ds2);
            return true;
        }

        #endregion




        #endregion

        #region DKI

        /// <summary>
        /// Runs the package, computer, order and role-view upgrades in this order and stops at the
        /// first false.
        /// </summary>
        private static bool DKI_Main(SQLiteCommand command) {

            if (!DKI_PAKET(command)) {
                return false;
            }

            if (!DKI_COMPUTER(command)) {
                return false;
            }

            if (!DKI_Auftrag(command)) {
                return false;
            }

            if (!DKI_ROLLE_COMPUTER_PAKET(command)) {
                return false;
            }

            return true;
        }


        #region DKI_PAKET


        private static bool DKI_PAKET(SQLiteCommand command) {
            Typ.TabelleVersion ds = Get_Version(command, RESOURCE.Resource_Tabellen.Tabelle19_DKI_PAKET);
            if (ds.Version == Const.Tabelle_Version.DKI_PAKET.AKTUELL.Version) { return true; }

            // Only OLD.Version1 gets a trigger created. Any other stored version that is not
            // current is stamped without further steps.
            if (ds.Version == Const.Tabelle_Version.DKI_PAKET.OLD.Version1) {
                if (!Tabelle_Paket_DKI.Create_Trigger(command)) { return false; }
            }

            // Written through Set_Version, so a fresh record with the current VersionAC, Version
            // and Info replaces the stored values.
            Set_Version(command, ds.Name, Const.Tabelle_Version.DKI_PAKET.AKTUELL.VersionAC, Const.Tabelle_Version.DKI_PAKET.AKTUELL.Version, Const.Tabelle_Version.DKI_PAKET.AKTUELL.Info);
            return true;
        }



        #endregion

        #region DKI_COMPUTER

        /// <summary>
        /// Looks up the version under Const.TabelleSql.GLOBAL_COMPUTER2, while the rebuild in Ver51
        /// names the table through a resource string.
        /// </summary>
        private static bool DKI_COMPUTER(SQLiteCommand command) {
            Typ.TabelleVersion ds = new Typ.TabelleVersion();
            ds.Name = Const.TabelleSql.GLOBAL_COMPUTER2;
            Tabelle_Version.Select_Name(command, ref ds);
            if (Const.Tabelle_Version.DKI_COMPUTER.AKTUELL.Version1 == ds.Version) { return true; }

            // Same cascade as the settings table: Ver2 adds MAC_DEFAULT, Ver3 the standard logon
            // user, Ver4 the second order GUID, Ver5 the selection flag. For example, stored
            // OLD.Version2 runs Ver3, Ver4 and Ver5.
            if (ds.Version == Const.Tabelle_Version.DKI_COMPUTER.OLD.Version1) {
                if (!DKI_COMPUTER_Ver2(command)) {
                    return false;
                }

                if (!DKI_COMPUTER_Ver3(command)) {
                    return false;
                }

                if (!DKI_COMPUTER_Ver4(command)) {
                    return false;
                }

                if (!DKI_COMPUTER_Ver5(command)) {
                    return false;
                }
            }

            if (ds.Version == Const.Tabelle_Version.DKI_COMPUTER.OLD.Version2) {
                if (!DKI_COMPUTER_Ver3(command)) {
                    return false;
                }

                if (!DKI_COMPUTER_Ver4(command)) {
                    return false;
                }

                if (!DKI_COMPUTER_Ver5(command)) {
                    return false;
                }
            }

            if (ds.Version == Const.Tabelle_Version.DKI_COMPUTER.OLD.Version3) {
                if (!DKI_COMPUTER_Ver4(command)) {
                    return false;
                }

                if (!DKI_COMPUTER_Ver5(command)) {
                    return false;
                }
            }

            if (ds.Version == Const.Tabelle_Version.DKI_COMPUTER.OLD.Version4) {
                if (!DKI_COMPUTER_Ver5(command)) {
                    return false;
                }
            }

            // OLD.Version6 takes the Ver51 table rebuild instead of any column adds.
            if (ds.Version == Const.Tabelle_Version.DKI_COMPUTER.OLD.Version6) {
                if (!DKI_COMPUTER_Ver51(command)) {
                    return false;
                }
            }

            // Stamped after any matching chain succeeds, and also when no block matched the stored
            // version.
            ds.Version = Const.Tabelle_Version.DKI_COMPUTER.AKTUELL.Version1;
            ds.Info = Const.Tabelle_Version.DKI_COMPUTER.AKTUELL.Info;
            Tabelle_Version.Update(command, ds);

            return true;
        }

        /// <summary>
        /// Each of Ver2 to Ver5 adds one column to the computer table and returns false if that add
        /// fails.
        /// </summary>
        private static bool DKI_COMPUTER_Ver2(SQLiteCommand command) {
            if (!Tabelle_Computer2_Global.Colum_ADD(command, Const.DKI_ComputerFN.MAC_DEFAULT, "TEXT")) {
                return false;
            }

            return true;
        }

        private static bool DKI_COMPUTER_Ver3(SQLiteCommand command) {
            if (!Tabelle_Computer2_Global.Colum_ADD(command, Const.DKI_ComputerFN.IDX_LOGON_STANDARDBENUTZER, "INTEGER")) {
                return false;
            }

            return true;
        }

        private static bool DKI_COMPUTER_Ver4(SQLiteCommand command) {
            if (!Tabelle_Computer2_Global.Colum_ADD(command, Const.DKI_ComputerFN.GUID2_LAST_AUFTRAG, "TEXT")) {
                return false;
            }

            return true;
        }

        private static bool DKI_COMPUTER_Ver5(SQLiteCommand command) {
            if (!Tabelle_Computer2_Global.Colum_ADD(command, Const.DKI_ComputerFN.AUSWAHL, "INTEGER")) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the computer table with the copy-drop-recreate pattern used for the version
        /// table. The new table keeps only the eight columns listed, so data in any other column is
        /// dropped with the temp table.
        /// </summary>
        private static bool DKI_COMPUTER_Ver51(SQLiteCommand command) {
            string name = RESOURCE.Resource_Tabellen.Tabelle02_GLOBAL_COMPUTER2;
            // The fixed temp name is shared with GLOBAL_Version1. Either rebuild drops the temp
            // table as its own last data step.
            string temp = "sqlitestudio_temp_table";

            try {
                // Placeholders: {2} number type, {4} text type. Columns {5} IDX and {10} the
                // groups-test index are numbers, and {12} Auswahl is also typed as a number.
                // Columns {6} to {9} and {11} are text. The {3} yes/no type is passed in but does
                // not appear in the SQL.
                command.CommandText =
                        string.Format("\r\n" +
                        "                    PRAGMA foreign_keys = 0;\r\n" +
                        "                    CREATE TABLE {1} AS SELECT* FROM {0};\r\n" +
                        "                    DROP TABLE {0};\r\n" +
                        "\r\n" +
                        "                    CREATE TABLE {0}( {5} {2}, {6} {4}, {7} {4}, {8} {4}, {9} {4}, {10} {2}, {11} {4}, {12} {2});\r\n" +
                        "                    INSERT INTO {0}({5},{6},{7},{8},{9},{10},{11},{12})\r\n" +
                        "                    SELECT {5},{6},{7},{8},{9},{10},{11},{12}\r\n" +
                        "                    FROM {1};\r\n" +
                        "                    DROP TABLE {1};\r\n" +
                        "                    PRAGMA foreign_keys = 1;",
                                            name,
                                            temp,
                            RESOURCE.Resource_Main.DataTyp_Zahl,
                            RESOURCE.Resource_Main.DataTyp_JaNein,
                            RESOURCE.Resource_Main.DataTyp_Text,
                            RESOURCE.Resource_FeldnameDKI.Computer00_IDX,
                            RESOURCE.Resource_FeldnameDKI.Computer11_GUID_Last_Auftrag,
                            RESOURCE.Resource_FeldnameDKI.Computer09_INI_Datei,
                            RESOURCE.Resource_FeldnameDKI.Computer10_INI_Datei_lastChange,
                            RESOURCE.Resource_FeldnameDKI.Computer14_Status_Auftrag,
                            RESOURCE.Resource_FeldnameDKI.Computer15_IDX_GLOBAL_GROUPS_TEST_CHANGE,
                            RESOURCE.Resource_FeldnameDKI.Computer12_GUID2_Last_Auftrag,
                            RESOURCE.Resource_FeldnameDKI.Computer13_Auswahl);
                // Runs every statement in one call. An exception is turned into false by the catch
                // below, and the statements already run stay applied.
                command.ExecuteNonQuery();

                return true;
            }
            catch {
                return false;
            }
        }

        #endregion

        #region DKI_ROLLE_COMPUTER_PAKET

        /// <summary>
        /// At OLD.Version1 the view is dropped and created again, so its definition matches what
        /// View_Rolle_Computer_Paket.Create builds now.
        /// </summary>
        private static bool DKI_ROLLE_COMPUTER_PAKET(SQLiteCommand command) {
            Typ.TabelleVersion ds = new Typ.TabelleVersion();
            ds.Name = Const.TabelleSql.DKI_ROLLE_COMPUTER_PAKET;
            Tabelle_Version.Select_Name(command, ref ds);
            if (Const.Tabelle_Version.DKI_ROLLE_COMPUTER_PAKET.AKTUELL.Version == ds.Version) { return true; }

            if (ds.Version == Const.Tabelle_Version.DKI_ROLLE_COMPUTER_PAKET.OLD.Version1) {
                // Dropping comes first because the create would otherwise meet an existing view of
                // the same name.
                if (!View_Rolle_Computer_Paket.Drop(command)) {
                    return false;
                }

                if (!View_Rolle_Computer_Paket.Create(command)) {
                    return false;
                }
            }

            // Stamped with the literal Info text "Check" once the recreate succeeds, or directly
            // when the stored version matches neither constant.
            ds.Version = Const.Tabelle_Version.DKI_ROLLE_COMPUTER_PAKET.AKTUELL.Version;
            ds.Info = "Check";
            Tabelle_Version.Update(command, ds);

            return true;
        }

        #endregion

        #region DKI_AUFTRAG

        /// <summary>
        /// String keys for arrow images. imageIdx below holds integer indexes under matching
        /// constant names.
        /// </summary>
        private class imageKey {
            public const string PFEIL_RECHTS_ROT = "PfeilRechtsRot";
            public const string PFEIL_RECHTS_GRÜN = "PfeilRechtsBlau";
            public const string PFEIL_RECHTS_GELB = "PfeilRechtsGelb";
            public const string PFEIL_RECHTS_GRAU = "PfeilRechtsGrau";

            public const string PFEIL_RECHTS_GRÜN_LEER = "PfeilRechtsBlauLeer";
            public const string PFEIL_RECHTS_ROT_LEER = "PfeilRechtsRotLeer";
            public const string PFEIL_RECHTS_GELB_FORCE = "PfeilRechtsGelbForce";
            public const string PFEIL_RECHTS_GELB_CLRREG = "PfeilRechtsGelbClrReg";
            public const string PFEIL_RECHTS_GRÜN_NOTSHOWN = "PfeilRechtsBlauNotShown";

            public const string PFEIL_LINKS_ROT = "PfeilLinksRot";
            public const string PFEIL_LINKS_GRÜN = "PfeilLinksBlau";
            public const string PFEIL_LINKS_GELB = "PfeilLinksGelb";

            public const string PFEIL_LINKS_ROT_LEER = "PfeilLinksRotLeer";
            public const string PFEIL_LINKS_GELB_FORCE = "PfeilLinksGelbForce";
            public const string PFEIL_LINKS_GELB_CLRREG = "PfeilLinksGelbClrReg";
        }
        /// <summary>
        /// Integer image indexes. Most names match a key in imageKey, and PFEIL_RECHTS_SCHWARZ has
        /// no key counterpart there.
        /// </summary>
        private class imageIdx {
            public const int PFEIL_RECHTS_SCHWARZ = 3;
            public const int PFEIL_RECHTS_ROT = 4;
            public const int PFEIL_RECHTS_GRÜN = 5;
            public const int PFEIL_RECHTS_GELB = 6;

            public const int PFEIL_RECHTS_GRÜN_LEER = 11;
            public const int PFEIL_RECHTS_ROT_LEER = 45;
            public const int PFEIL_RECHTS_GELB_FORCE = 46;
            public const int PFEIL_RECHTS_GELB_CLRREG = 47;
            public const int PFEIL_RECHTS_GRAU = 34;
            public const int PFEIL_RECHTS_GRÜN_NOTSHOWN = 58;

            public const int PFEIL_LINKS_ROT = 8;
            public const int PFEIL_LINKS_GRÜN = 9;
            public const int PFEIL_LINKS_GELB = 10;

            public const int PFEIL_LINKS_ROT_LEER = 49;
            public const int PFEIL_LINKS_GELB_FORCE = 48;
            public const int PFEIL_LINKS_GELB_CLRREG = 65;
        }

        /// <summary>
        /// At OLD.Version1 a text column for the image key is added to the order table. Any other
        /// non-current version is stamped current without changes.
        /// </summary>
        private static bool DKI_Auftrag(SQLiteCommand command) {
            Typ.TabelleVersion ds = new Typ.TabelleVersion();
            ds.Name = Const.TabelleSql.DKI_AUFTRAG;
            Tabelle_Version.Select_Name(command, ref ds);
            if (Const.Tabelle_Version.DKI_AUFTRAG.AKTUELL.Version == ds.Version) { return true; }

            if (ds.Version == Const.Tabelle_Version.DKI_AUFTRAG.OLD.Version1) {
                if (!Tabelle_Auftrag.Colum_ADD(command, Const.auftragFN.KEY_IMAGE, "TEXT")) { return false; }
            }

            // Reached only if the column add succeeded or was not needed. A failed add returns
            // before this, so the version stays old and the add is tried again next run.
            ds.Version = Const.Tabelle_Version.DKI_AUFTRAG.AKTUELL.Version;
            ds.Info = "ImageKey";
            Tabelle_Version.Update(command, ds);
            return true;
        }

        #endregion

        #endregion




        #endregion
    }
}
