/*
 * Creates and reads an SQLite view that joins computers, devices, device properties and the global
 * computer table into one flat row per computer, device and property. Create builds the view once
 * and then registers it through Tabelle_Version. The Select overloads assemble WHERE clauses and
 * pass them to SelectList for whole lists or to SelectDS for a single row. Both map the columns
 * named in Feld onto TypDS. Every method catches its exceptions and reports failure through a
 * false return instead of throwing, and list results are appended to the caller's list without
 * clearing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    public class View_INV_HW_Computer_Eigenschaften
    {
        public const string VIEW = "INV_HW_COMPUTER_EIGENSCHAFTEN";

        /// <summary>
        /// Die physikalischen Geräte mit ihren Eigenschaften
        /// </summary>
        public static bool Create(SQLiteCommand command)
        { 

            try
            {
                // Placeholders map as follows: {1} computer rows, {7} properties, {11} devices,
                // {14} the global computer table. Rows join on computer.IDX_Eigenschaft =
                // properties.IDX, computer.IDX_Produkt = devices.IDX and computer.IDX_Computer =
                // the global table's index column. The view's output column names are the
                // unqualified ones, which is why they match Feld, the global group column
                // included. DISTINCT folds identical joined rows into one.
                command.CommandText = string.Format(
                    @"CREATE VIEW {0} AS  
                                        SELECT DISTINCT 
                                            {1}.{3}, 
                                            {14}.{16},
                                            {11}.{13}, 
                                            {1}.{5},
                                            {7}.{9},
                                            {7}.{17},
                                            {7}.{10}
                                         
                                        FROM 
                                            {1}, {7}, {11}, {14}
                                        WHERE 
                                            {1}.{6} = {7}.{8} AND {1}.{4} = {11}.{12} AND {1}.{3} = {14}.{15}  
                                        ",
                    VIEW,
                    "INV_HW_COMPUTER",  //1
                    "IDX",
                    "IDX_Computer", //3
                    "IDX_Produkt",
                    "Nummer",  //5
                    "IDX_Eigenschaft",
                    "INV_HW_EIGENSCHAFTEN",
                    "IDX",
                    "Key",
                    "Value", //10
                    "INV_HW_GERAETE",
                    "IDX",
                    "Geraet",
                    Const.TabelleSql.GLOBAL_COMPUTER,
                    Const.Global_ComputerFN.IDX,
                    Const.Global_ComputerFN.IDX_GLOBAL_GROUPS,
                    "Anzeige");

                // Without IF NOT EXISTS, SQLite rejects the statement when the view already
                // exists, and the catch turns that into false.
                command.ExecuteNonQuery();

                // If registering the version fails, the method returns false even though the view
                // has already been created.
                if (!Tabelle_Version.SetFirst(command, VIEW, 0, 1, "First")) { return false; }
                return true;
            }
            catch { return false; }

        }

        /// <summary>
        /// Returns every row of the view.
        /// </summary>
        public static bool Select(SQLiteConnection connection, ref List<TypDS> list)
        {
            string sqlAbfrage = string.Format(
                "SELECT * FROM {0}", VIEW);
            return SelectList(connection, sqlAbfrage, ref list);
        }
        /// <summary>
        /// The int is formatted straight into the SQL text. For example, 3 gives "WHERE
        /// IDX_Computer=3".
        /// </summary>
        public static bool Select(SQLiteConnection connection, int idxComputer, ref List<TypDS> list)
        {
            string sqlAbfrage = string.Format(
                "SELECT * FROM {0} WHERE {1}={2}", VIEW, Feld.IDX_COMPUTER, idxComputer);
            return SelectList(connection, sqlAbfrage, ref list);
        }
        public static bool Select(SQLiteConnection connection, int idxComputer, string gerät, ref List<TypDS> list)
        {
            string sqlAbfrage = string.Format(
                "SELECT * FROM {0} WHERE {1}={2} AND {3}=@geraet", VIEW, Feld.IDX_COMPUTER, idxComputer, Feld.GERÄT);
            // A null device becomes an empty-string parameter, so it matches only rows whose
            // Geraet is empty, never rows where it is NULL.
            SQLiteParameter[] parameter = { new SQLiteParameter("@geraet", gerät ?? string.Empty) };
            return SelectList(connection, sqlAbfrage, parameter, ref list);
        }
        public static bool Select(SQLiteConnection connection, int idxComputer, string gerät, string key, ref List<TypDS> list)
        {
            string sqlAbfrage = string.Format(
                "SELECT * FROM {0} WHERE {1}={2} AND {3}=@geraet AND {4}=@key", VIEW, Feld.IDX_COMPUTER, idxComputer, Feld.GERÄT, Feld.KEY);
            SQLiteParameter[] parameter =
            {
                new SQLiteParameter("@geraet", gerät ?? string.Empty),
                new SQLiteParameter("@key", key ?? string.Empty)
            };
            return SelectList(connection, sqlAbfrage, parameter, ref list);
        }
        public static bool Select(SQLiteConnection connection, int idxComputer, string gerät, int nummer, ref List<TypDS> list)
        {
            // nummer is written as a quoted literal. For example, idxComputer 3 and nummer 2 give
            // "IDX_Computer=3 AND Geraet=@geraet AND Nummer='2'".
            string sqlAbfrage = string.Format(
                "SELECT * FROM {0} WHERE {1}={2} AND {3}=@geraet AND {4}='{5}'", VIEW, Feld.IDX_COMPUTER, idxComputer, Feld.GERÄT, Feld.NUMMER, nummer.ToString());
            SQLiteParameter[] parameter = { new SQLiteParameter("@geraet", gerät ?? string.Empty) };
            return SelectList(connection, sqlAbfrage, parameter, ref list);
        }
        /// <summary>
        /// Collects the distinct computer indices present in the view and appends them to list.
        /// </summary>
        public static bool Select_IdxComputer(SQLiteConnection connection, ref List<int> list)
        {
            string sqlAbfrage = string.Format(
                 "SELECT  DISTINCT {1} FROM {0}", VIEW, Feld.IDX_COMPUTER);

            try
            {
                SQLiteDataAdapter connec = new SQLiteDataAdapter(sqlAbfrage, connection);
                DataTable table = new DataTable();
                connec.Fill(table);
                foreach (DataRow row in table.Rows)
                {
                    int element = Convert.ToInt32(row[Feld.IDX_COMPUTER]);
                    list.Add(element);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reuses the caller's command. Clearing the parameters first keeps values bound by an
        /// earlier query from being mixed into this one. Only the first matching row is read.
        /// </summary>
        public static bool Select(SQLiteCommand command, int idxComputer, string gerät, int nummer, string key, ref TypDS ds)
        {
            command.CommandText = string.Format(
                "SELECT * FROM {0} WHERE {1}={2} AND {3}=@geraet AND {4}={5} AND {6}=@key",
                VIEW, View_INV_HW_Computer_Eigenschaften.Feld.IDX_COMPUTER, idxComputer,
                View_INV_HW_Computer_Eigenschaften.Feld.GERÄT,
                View_INV_HW_Computer_Eigenschaften.Feld.NUMMER, nummer,
                View_INV_HW_Computer_Eigenschaften.Feld.KEY);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@geraet", gerät ?? string.Empty);
            command.Parameters.AddWithValue("@key", key ?? string.Empty);
            return SelectDS(command, ref ds);
        }

        public static bool Select_MaxNummer(SQLiteCommand command, int idxComputer, string gerät, ref int maxNummer)
        {
            // Yields the highest Nummer among the device's rows for one computer.
            command.CommandText = string.Format(
                "SELECT MAX({4}) FROM {0} WHERE {1}={2} AND {3}=@geraet",
                VIEW, View_INV_HW_Computer_Eigenschaften.Feld.IDX_COMPUTER, idxComputer,
                View_INV_HW_Computer_Eigenschaften.Feld.GERÄT,
                View_INV_HW_Computer_Eigenschaften.Feld.NUMMER);
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@geraet", gerät ?? string.Empty);
            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                reader.Read();
                // SQLite names the result column after the expression text, so it is read as
                // "MAX(Nummer)". When no row matches, MAX yields NULL, Convert.ToInt32 throws on
                // DBNull, and the method returns false with maxNummer unchanged.
                maxNummer = Convert.ToInt32(reader[string.Format("MAX({0})", View_INV_HW_Computer_Eigenschaften.Feld.NUMMER)]);
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                // The reader is closed on both the success and the failure path, so the shared
                // command can be executed again.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }

        /// <summary>
        /// Reads only the first row of whatever query the command holds.
        /// </summary>
        public static bool SelectDS(SQLiteCommand command, ref TypDS ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                // The result of Read is not checked. With no row, the first field access throws
                // and the method returns false.
                reader.Read();
                // ds is replaced before the fields are read, so after a failure the caller's ds
                // can be default or only partly filled.
                ds = new TypDS();
                ds.IDX_Computer = Convert.ToInt32(reader[View_INV_HW_Computer_Eigenschaften.Feld.IDX_COMPUTER]);
                ds.IDX_Gruppe = Convert.ToInt32(reader[View_INV_HW_Computer_Eigenschaften.Feld.IDX_GRUPPE]);
                ds.Gerät = Convert.ToString(reader[View_INV_HW_Computer_Eigenschaften.Feld.GERÄT]);
                ds.Nummer = Convert.ToInt32(reader[View_INV_HW_Computer_Eigenschaften.Feld.NUMMER]);
                ds.Key = Convert.ToString(reader[View_INV_HW_Computer_Eigenschaften.Feld.KEY]);
                ds.Anzeige = Convert.ToString(reader[View_INV_HW_Computer_Eigenschaften.Feld.ANZEIGE]);
                ds.Value = Convert.ToString(reader[View_INV_HW_Computer_Eigenschaften.Feld.VALUE]);
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                if (reader != null) { reader.Close(); reader.Dispose(); }
                return false;
            }
        }

        /// <summary>
        /// These names must match the view's output columns, because both mapping methods index
        /// rows and readers by them.
        /// </summary>
        public class Feld
        {
            public static string IDX_COMPUTER = "IDX_Computer";
            /// <summary>
            /// Takes its name from the global computer table's group column, the second column
            /// selected into the view.
            /// </summary>
            public static string IDX_GRUPPE = Const.Global_ComputerFN.IDX_GLOBAL_GROUPS;
            public static string GERÄT = "Geraet";
            public static string NUMMER = "Nummer";
            public static string KEY = "Key";
            public static string ANZEIGE = "Anzeige";
            public static string VALUE = "Value";
        }

        /// <summary>
        /// Holds one view row, with one field per column listed in Feld.
        /// </summary>
        public struct TypDS
        {
            public int IDX_Computer;
            public int IDX_Gruppe;
            public string Gerät;
            public int Nummer;
            public string Key;
            public string Anzeige;
            public string Value;
        }

        /// <summary>
        /// Public entry point for callers with an SQL string that needs no bound parameters.
        /// </summary>
        public static bool SelectList(SQLiteConnection connection, string sqlAbfrage, ref List<TypDS> list)
        {
            return SelectList(connection, sqlAbfrage, null, ref list);
        }

        private static bool SelectList(SQLiteConnection connection, string sqlAbfrage, SQLiteParameter[] parameter, ref List<TypDS> list)
        {
            try
            {
                SQLiteCommand abfrage = new SQLiteCommand(sqlAbfrage, connection);
                // A null array means the query has no parameters.
                if (parameter != null) { abfrage.Parameters.AddRange(parameter); }
                SQLiteDataAdapter connec = new SQLiteDataAdapter(abfrage);
                DataTable table = new DataTable();
                connec.Fill(table);
                // Convert.ToInt32 throws on a NULL integer column. In that case the rows already
                // added stay in list and the method returns false.
                foreach (DataRow row in table.Rows)
                {
                    TypDS element = new TypDS();
                    element.IDX_Computer = Convert.ToInt32(row[Feld.IDX_COMPUTER]);
                    element.IDX_Gruppe = Convert.ToInt32(row[Feld.IDX_GRUPPE]);
                    element.Gerät = Convert.ToString(row[Feld.GERÄT]);
                    element.Nummer = Convert.ToInt32(row[Feld.NUMMER]);
                    element.Key = Convert.ToString(row[Feld.KEY]);
                    element.Anzeige = Convert.ToString(row[Feld.ANZEIGE]);
                    element.Value = Convert.ToString(row[Feld.VALUE]);
                    list.Add(element);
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
