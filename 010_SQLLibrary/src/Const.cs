/*
 * Gathers the fixed names and numbers the SQL library works with: table names, column names per
 * table, schema version numbers per table, SQL type keywords, file names and extensions, option
 * defaults and mode codes. Two kinds of member sit side by side. Const literals are copied by the
 * compiler into every place that uses them. Static string fields are read from the Resource_
 * classes in SQL_Library.RESOURCE when their enclosing type is first initialized. None of the
 * types holds instance data or any logic, so callers only read these members by name.
 */
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    /// <summary>
    /// Acts only as a container. Every member is a nested type or a static or const value, so an
    /// instance of Const would carry no data, and callers reach everything through the type name,
    /// for example Const.TabelleSql.DKI_PAKET.
    /// </summary>
    public class Const
    {
        /// <summary>
        /// Fixed at 3. Being const, the literal is compiled into each caller, so a change here
        /// takes effect in another assembly only after that assembly is rebuilt; the same holds for
        /// every const in this file.
        /// </summary>
        public const int PAKET_PRIORITAET_STANDARD = 3;
        /// <summary>
        /// IDX_GROUP_NO_PARENTS and IDX_NO are both -1, so a stored -1 cannot show which of the two
        /// was meant. Both lie below Sql.Idx.Default (0), in the negative range that the note in
        /// Sql.Idx calls special.
        /// </summary>
        public const int IDX_GROUP_NO_PARENTS = -1;
        public const int IDX_NO = -1;

        /// <summary>
        /// File names are kept as full literals including their suffix, so they can be joined to a
        /// folder path or compared as they are; comparing with == is case-sensitive.
        /// </summary>
        public class DateiName
        {
            public const string DKI_FTP = "DKI-FTP.exe";
            public const string DKI_FTP_CHANGE = "DKI-FTP.change";
            public const string DKI_FTP_LOGON = "DKI-FTP.logon";
        }
        /// <summary>
        /// Holds schema version numbers per table. Many tables split into OLD, which lists earlier
        /// numbers, and AKTUELL, which holds the newest number with an Info text. In each such pair
        /// the main AKTUELL number is above every OLD number, for example DKI_COMPUTER with OLD 1
        /// to 6 against AKTUELL 7.
        /// </summary>
        public class Tabelle_Version
        {
            /// <summary>
            /// The three nested classes each pair a distinct number (1, 2, 3) with an Info label,
            /// so a single number picks exactly one of them. Name holds the literal DB_TYP
            /// alongside.
            /// </summary>
            public class TYP
            {
                public const string Name = "DB_TYP";
                public class DKI
                {
                    public const int Version = 1;
                    public const string Info = "DKI-DB";
                }
                public class EXPORT_ROLLE
                {
                    public const int Version = 2;
                    public const string Info = "Export Rolle";
                }
                public class EXPORT_VORLAGE
                {
                    public const int Version = 3;
                    public const string Info = "Export Vorlage";
                }
            }
            /// <summary>
            /// Plain fallback counters not tied to one table: Version1 and Version2 start at 1, the
            /// AC_Version series starts at 0, and Info is a const literal.
            /// </summary>
            public class Default
            {
                public const int Version1 = 1;
                public const int Version2 = 2;
                public const string Info = "First";
                
                public const int AC_Version0 = 0;
                public const int AC_Version1 = 1;
                public const int AC_Version2 = 2;
            }
            /// <summary>
            /// Info here is a static field filled from Resource_Tabelle_Version, not a const. It
            /// therefore cannot appear where C# needs a constant, such as a switch case label or an
            /// attribute argument, while the const Info strings of other tables can. VersionAC (1)
            /// and Version1 (2) are separate numbers.
            /// </summary>
            public class GLOBAL_VERSION
            {
                public class AKTUELL
                {
                    public static string Info = Resource_Tabelle_Version.Tabelle_GlobalVersion_Info;
                    public const int VersionAC = 1;
                    public const int Version1 = 2;
                }
            }
            /// <summary>
            /// Has the same numbers as GLOBAL_VERSION.AKTUELL, but the second one is named Version
            /// rather than Version1, so code cannot reach the current number of both tables through
            /// one member name.
            /// </summary>
            public class GLOBAL_GROUP
            {
                public class AKTUELL
                {
                    public static string Info = Resource_Tabelle_Version.Tabelle_GlobalGroup_Info;
                    public const int VersionAC = 1;
                    public const int Version = 2;
                }
            }
            /// <summary>
            /// Has the same numbers as GLOBAL_VERSION (VersionAC 1, Version1 2), with its own Info
            /// read from the resource class.
            /// </summary>
            public class GLOBAL_Computer
            {
                public class AKTUELL
                {
                    public static string Info = Resource_Tabelle_Version.Tabelle_GlobalComputer_Info;
                    public const int VersionAC = 1;
                    public const int Version1 = 2;
                }
            }
            /// <summary>
            /// OLD lists versions 1 through 6, and AKTUELL.Version1 holds 7. The member name
            /// Version1 does not equal its value, so code must read the value rather than infer it
            /// from the name. Info reads the GlobalComputer2 resource entry, not the one
            /// GLOBAL_Computer uses.
            /// </summary>
            public class DKI_COMPUTER
            {
                public class OLD
                {
                    public const int Version1 = 1;
                    public const int Version2 = 2;
                    public const int Version3 = 3;
                    public const int Version4 = 4;
                    public const int Version5 = 5;
                    public const int Version6 = 6;
                }
                public class AKTUELL
                {
                    public static string Info = Resource_Tabelle_Version.Tabelle_GlobalComputer2_Info;
                    public const int Version1 = 7;
                }
            }
            /// <summary>
            /// One earlier version (1) and current version 2, with a const Info literal rather than
            /// a resource value.
            /// </summary>
            public class DKI_AUFTRAG
            {
                public class OLD
                {
                    public const int Version1 = 1;
                }
                public class AKTUELL
                {
                    public const int Version = 2;
                    public const string Info = "ImageKey";
                }
            }
            /// <summary>
            /// AKTUELL.VersionAC is 0, lower even than OLD.Version1 (1), so the VersionAC numbers
            /// do not follow the OLD-to-AKTUELL ordering; only Version (2) lies above the OLD
            /// number.
            /// </summary>
            public class DKI_PAKET
            {
                public class OLD
                {
                    public const int Version1 = 1;
                }
                public class AKTUELL
                {
                    public static string Info = Resource_Tabelle_Version.Tabelle_Paket_Info;
                    public const int VersionAC = 0;
                    public const int Version = 2;
                }
            }
            /// <summary>
            /// OLD is empty, so version 1 is both the first and the current number, and a stored
            /// value other than 1 matches no member here.
            /// </summary>
            public class DKI_ZUGRUPPE
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    public const int Version1 = 1;
                    public const string Info = "First";
                }
            }
            /// <summary>
            /// DKI_ROLLE, DKI_ROLLE_PAKET and DKI_ROLLE_AUSWAHL all share the DKI_ZUGRUPPE shape:
            /// an empty OLD and AKTUELL.Version1 = 1 with Info First.
            /// </summary>
            public class DKI_ROLLE
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    public const int Version1 = 1;
                    public const string Info = "First";
                }
            }
            public class DKI_ROLLE_PAKET
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    public const int Version1 = 1;
                    public const string Info = "First";
                }
            }
            public class DKI_ROLLE_AUSWAHL
            {
                public class OLD
                {
                }
                public class AKTUELL
                {
                    public const int Version1 = 1;
                    public const string Info = "First";
                }
            }
            /// <summary>
            /// Lists 1 under OLD and 2 under AKTUELL. As in DKI_AUFTRAG and DKI_PAKET, the current
            /// number is named Version, not Version1.
            /// </summary>
            public class DKI_ROLLE_COMPUTER_PAKET
            {
                public class OLD
                {
                    public const int Version1 = 1;
                }
                public class AKTUELL
                {
                    public const int Version = 2;
                    public const string Info = "Check";
                }
            }
            /// <summary>
            /// OLD runs from 1 to 5, and AKTUELL.Version1 is 6. This is the same name-versus-value
            /// offset as in DKI_COMPUTER. Info is a const naming two items separated by a comma.
            /// </summary>
            public class TORVETO_EINSTELLUNGEN
            {
                public class OLD
                {
                    public const int Version1 = 1;
                    public const int Version2 = 2;
                    public const int Version3 = 3;
                    public const int Version4 = 4;
                    public const int Version5 = 5;
                }
                public class AKTUELL
                {
                    public const int Version1 = 6;
                    public const string Info = "Guard_Install, Check_System";
                }
            }
            /// <summary>
            /// Has no OLD/AKTUELL split. Both numbers sit directly in the class, and nothing here
            /// marks which of Version1 and Version2 is current.
            /// </summary>
            public class DKI_TORVETO_SYSTEM
            {
                public const int Version1 = 1;
                public const int Version2 = 2;
                public const string Info = "Add IDX_WinImageInfo";
            }
            /// <summary>
            /// Here the current number is named Version2 and equals 2, unlike DKI_COMPUTER and
            /// TORVETO_EINSTELLUNGEN, where the current member is named Version1 but holds 7 and 6.
            /// </summary>
            public class DKI_TORVETO_GLOBAL
            {
                public class OLD
                {
                    public const int Version1 = 1;
                }
                public class AKTUELL
                {
                    public const int Version2 = 2;
                    public const string Info = "Add Domäne";
                }
            }
        }
        /// <summary>
        /// Inside Str, the nested name Directory hides System.IO.Directory, so code placed in Str
        /// must qualify the System.IO type to reach it.
        /// </summary>
        public class Str
        {
            public class Directory
            {
                public const string FREIGABE_LOG = "LOG";
                public const string FREIGABE_PC = "PC";
            }
        }
        /// <summary>
        /// Holds a single length constant, 17, and nothing else.
        /// </summary>
        public class MAC
        {
            public const int LNG = 17;
        }
        /// <summary>
        /// ERROR is -1, below every zero-based index, so it can never equal a valid position.
        /// PFEIL_RECHTS_GRAU is the absolute position 34, so adding or removing an earlier entry in
        /// whatever list it indexes shifts what it points at.
        /// </summary>
        public class ImageIdx
        {
            public const int ERROR = -1;
            public const int PFEIL_RECHTS_GRAU = 34;
        }
        /// <summary>
        /// Each extension includes its leading dot, the same form Path.GetExtension returns, so the
        /// two can be compared directly. Comparing with == is case-sensitive, so ".ZIP" does not
        /// equal ZIP here.
        /// </summary>
        public class DateiExtension
        {
            public const string DKSDB = ".dksdb";
            public const string MDB = ".mdb";
            public const string INI = ".ini";
            public const string ZIP = ".zip";
            public const string PDF = ".pdf";
            public const string CSV = ".csv";
            public const string XLSM = ".xlsm";
            public const string DKIVRL = ".dkivrl";
        }

        /// <summary>
        /// Datenbank Tabellen 
        /// </summary>
        public class TabelleSql
        {
            /// <summary>
            /// Each table name is read from Resource_Tabellen when TabelleSql is first initialized.
            /// These are plain, non-readonly static fields, so an assignment anywhere in the
            /// process changes the name for every later reader.
            /// </summary>
            public static string GLOBAL_VERSION = Resource_Tabellen.Tabelle00_GLOBAL_VERSION;
            public static string GLOBAL_GROUPS = Resource_Tabellen.Tabelle01_GLOBAL_GROUPS;
            public static string GLOBAL_COMPUTER = Resource_Tabellen.Tabelle02_GLOBAL_COMPUTER;
            public static string DKI_GLOBAL = Resource_Tabellen.Tabelle06_DKI_GLOBAL;
            /// <summary>
            /// The field names do not always match the resource names: DKI_ZGRUPPE reads
            /// Tabelle07_DKI_ZUGRUPPE, and the three DKI_TORVETO_ entries below read OSD resources.
            /// Search by the resource name when tracing a table.
            /// </summary>
            public static string DKI_ZGRUPPE = Resource_Tabellen.Tabelle07_DKI_ZUGRUPPE;
            public static string DKI_ZGRUPPE_COMPUTER = Resource_Tabellen.Tabelle08_DKI_ZUGRUPPE_COMPUTER;
            public static string DKI_ZGRUPPE_PAKET = Resource_Tabellen.Tabelle09_DKI_ZUGRUPPE_PAKET;
            public static string DKI_ZGRUPPE_PAKET_VERARBEITUNG = Resource_Tabellen.Tabelle10_DKI_ZUGRUPPE_PAKET_VERARBEITUNG;
            public static string DKI_TORVETO_AUFTRAG = Resource_Tabellen.Tabelle12_OSD_AUFTRAG;
            public static string DKI_TORVETO_SYSTEM = Resource_Tabellen.Tabelle13_OSD_SYSTEM;
            public static string DKI_TORVETO_EINSSTELLUNGEN = Resource_Tabellen.Tabelle14_OSD_EINSTELLUNGEN;
            public static string DKI_TORVETO_LOGON = Resource_Tabellen.Tabelle15_DKI_TORVETO_LOGON;
            public static string DKI_GRUPPE = Resource_Tabellen.Tabelle17_DKI_GRUPPE;
            /// <summary>
            /// GLOBAL_COMPUTER2 shares the Tabelle02 prefix with GLOBAL_COMPUTER but reads its own
            /// resource entry, so the two names coincide only if those resource values do.
            /// </summary>
            public static string GLOBAL_COMPUTER2 = Resource_Tabellen.Tabelle02_GLOBAL_COMPUTER2;
            public static string DKI_PAKET = Resource_Tabellen.Tabelle19_DKI_PAKET;
            public static string DKI_AUFTRAG = Resource_Tabellen.Tabelle20_DKI_AUFTRAG;
            public static string DKI_ROLLE = Resource_Tabellen.Tabelle21_DKI_ROLLE;
            public static string DKI_ROLLE_PAKETE = Resource_Tabellen.Tabelle22_DKI_ROLLE_PAKETE;
            public static string DKI_ROLLE_AUSWAHL = Resource_Tabellen.Tabelle23_DKI_ROLLE_AUSWAHL;
            public static string DKI_ROLLE_COMPUTER_PAKET = Resource_Tabellen.Tabelle24_DKI_ROLLE_COMPUTER_PAKET;
            public static string DKI_ROLLE_PAKET_INSTALL = Resource_Tabellen.Tabelle25_DKI_ROLLE_PAKET_INSTALL;
            public static string DKI_VIEW_COMPUTER = Resource_Tabellen.Tabelle26_DKI_VIEW_COMPUTER;
            public static string DKI_PAKET_EINSTELLUG = Resource_Tabellen.Tabelle27_DKI_PAKET_EINSTELLUNG;
        }
        public class Sql
        {
            public class Idx
            {
                /// <summary>
                /// Index 0 is the default. The values -1 in IDX_NO and IDX_GROUP_NO_PARENTS fall
                /// into the negative range the note below marks as special.
                /// </summary>
                public const int Default = 0;
                // alles negative ist speziel;

            }
            /// <summary>
            /// These are the SQL type keywords for column definitions. TEXT and MEMO both yield
            /// TEXT, so a MEMO column is declared exactly like a TEXT column. JANEIN yields INT
            /// while ZAHL yields INTEGER, two different spellings.
            /// </summary>
            public class DataType
            {
                public const string ZAHL = "INTEGER";
                public const string TEXT = "TEXT";
                public const string MEMO = "TEXT";
                public const string JANEIN = "INT";
            }
        }

        /// <summary>
        /// Column names for version rows are read from Resource_FeldnameDKI. NAME, VERSION and INFO
        /// line up with the Name, Version and Info members kept in Tabelle_Version.
        /// </summary>
        public class Global_Version_FN
        {
            public static string IDX = Resource_FeldnameDKI.Version00_IDX;
            public static string NAME = Resource_FeldnameDKI.Version01_Name;
            public static string VERSION = Resource_FeldnameDKI.Version02_Version;
            public static string LAST_CHANGE = Resource_FeldnameDKI.Version03_LastChange;
            public static string INFO = Resource_FeldnameDKI.Version04_Info;
        }
        /// <summary>
        /// torvetoLogonFN has the same four member names plus GRUPPE, but reads from
        /// Resource_FeldnameTORVETO, so equal member names need not mean equal column names.
        /// </summary>
        public class Global_Logon_FN
        {
            public static string IDX = Resource_FeldnameDKI.Logon00_IDX;
            public static string USER = Resource_FeldnameDKI.Logon01_User;
            public static string PASSWORD = Resource_FeldnameDKI.Logon02_Password;
            public static string DOMAIN = Resource_FeldnameDKI.Logon03_Domain;
        }
        public class Global_PcwPwd_FN
        {
            public static string IDX = Resource_FeldnameDKI.PcwPw00_IDX;
            public static string PASSWORD = Resource_FeldnameDKI.PcwPW01_Password;
        }
        /// <summary>
        /// This is declared as a struct, unlike the classes around it. With only static fields,
        /// even a default instance carries no data, so the choice makes no difference to callers
        /// reading Global_Share_FN.NAME; the same holds for every struct in this file.
        /// </summary>
        public struct Global_Share_FN
        {
            public static string IDX = Resource_FeldnameDKI.Share00_IDX;
            public static string NAME = Resource_FeldnameDKI.Share01_Name;
            public static string PAKETE = Resource_FeldnameDKI.Share02_Pakete;
            public static string USER = Resource_FeldnameDKI.Share03_User;
            public static string PASSWORD = Resource_FeldnameDKI.Share04_Password;
        }
        /// <summary>
        /// LOCK_MT, PCW_ON, PC_OFF, ABBRUCH_START, ABBRUCH_ZEIT, INSTALL_SOFORT, INSTALL_TAG and
        /// INSTALL_TIME_VON/BIS recur in gruppeFN under the same member names. They point at
        /// different resource entries (Global.. against Gruppe..), so their column names can
        /// differ.
        /// </summary>
        public struct globalFN
        {
            public static string IDX = Resource_FeldnameDKI.Global00_IDX;
            public static string IDX_GLOBAL_SHARE = Resource_FeldnameDKI.Global01_IDX_GLOBAL_SHARE;
            public static string TIMEOUT_CONNECT = Resource_FeldnameDKI.Global02_Timeout_Connect;
            public static string WAIT_RECONNECT = Resource_FeldnameDKI.Global03_Wait_Reconnect;
            public static string AUTO_CHECK = Resource_FeldnameDKI.Global04_Auto_Check;
            public static string LOCK_MT = Resource_FeldnameDKI.Global05_Maus_und_Tastatur_sperren;
            public static string PCW_ON = Resource_FeldnameDKI.Global06_PC_Wächter_einschalten;
            public static string PC_OFF = Resource_FeldnameDKI.Global07_PC_ausschalten;
            /// <summary>
            /// ABBRUCH_START reads Global08_Maximale_Starts, and ABBRUCH_ZEIT reads
            /// Global09_InstallTime_Max. Member and resource names differ, so search by either when
            /// tracing these columns.
            /// </summary>
            public static string ABBRUCH_START = Resource_FeldnameDKI.Global08_Maximale_Starts;
            public static string ABBRUCH_ZEIT = Resource_FeldnameDKI.Global09_InstallTime_Max;
            public static string INSTALL_SOFORT = Resource_FeldnameDKI.Global10_Install_Sofort;
            public static string INSTALL_TAG = Resource_FeldnameDKI.Global11_Install_Tag;
            public static string INSTALL_TIME_VON = Resource_FeldnameDKI.Global12_Install_Von;
            public static string INSTALL_TIME_BIS = Resource_FeldnameDKI.Global13_Install_Bis;
            public static string INSTALL_TIME_MIN = Resource_FeldnameDKI.Global14_InstallTime_Min;
            public static string INI_GUID = Resource_FeldnameDKI.Global15_INI_Guid;
            public static string BACKUP_PATH = Resource_FeldnameDKI.Global16_BackupPath;
            public static string BACKUP_PERIODE = Resource_FeldnameDKI.Global17_BackupPeriode;
            public static string BACKUP_LASTTIMME = Resource_FeldnameDKI.Global18_BackupLastTime;
            public static string PASSWORD_VISIBLE = Resource_FeldnameDKI.Global19_PasswordVisible;
        }

        /// <summary>
        /// Member order here does not follow the resource numbers: NAME reads Paket01 while
        /// BESCHREIBUNG, listed first, reads Paket02. Each field looks up its own entry by name, so
        /// the order has no effect.
        /// </summary>
        public class paketFN
        {
            public static string IDX = Resource_FeldnameDKI.Paket00_IDX;
            public static string BESCHREIBUNG = Resource_FeldnameDKI.Paket02_Beschreibung;
            public static string NAME = Resource_FeldnameDKI.Paket01_Name;
            public static string ID = Resource_FeldnameDKI.Paket03_ID;
            public static string VERSION = Resource_FeldnameDKI.Paket04_Paket_Version;
            public static string DATEI_NAME = Resource_FeldnameDKI.Paket05_Dateiname;
            public static string UNINSTALL = Resource_FeldnameDKI.Paket06_Deinstallierbar;
            public static string KONFIGUARTIONSPAKET = Resource_FeldnameDKI.Paket07_Konfigurationspaket;
            public static string NOT_SHOWN = Resource_FeldnameDKI.Paket08_NotShown;
            public static string CREATOR = Resource_FeldnameDKI.Paket09_Creator;
            public static string SETUP_OK = Resource_FeldnameDKI.Paket10_SetupOK;
            public static string PRIORITAET = Resource_FeldnameDKI.Paket11_Priorität;
            public static string PAKET_INI = Resource_FeldnameDKI.Paket12_Paket_Ini;
            public static string HINWEIS = Resource_FeldnameDKI.Paket13_Hinweis;
            public static string RETURN_CODE_OK = Resource_FeldnameDKI.Paket14_ReturnCodeOK;
            public static string DATUM = Resource_FeldnameDKI.Paket15_Datum;
        }

        /// <summary>
        /// Compared with globalFN, this set adds NAME, NAME_TEST_CHANGE and IDX_PARENTS and has no
        /// timeout, backup, INI or password-visibility columns.
        /// </summary>
        public struct gruppeFN
        {
            public static string IDX = Resource_FeldnameDKI.Gruppe00_IDX;
            public static string NAME = Resource_FeldnameDKI.Gruppe01_Name;
            public static string NAME_TEST_CHANGE = Resource_FeldnameDKI.Gruppe02_NameTestChange;
            public static string LOCK_MT = Resource_FeldnameDKI.Gruppe03_MT_Sperren;
            public static string PCW_ON = Resource_FeldnameDKI.Gruppe04_PCW_On;
            public static string PC_OFF = Resource_FeldnameDKI.Gruppe05_PC_Off;
            public static string ABBRUCH_START = Resource_FeldnameDKI.Gruppe06_Abbruch_Start;
            public static string ABBRUCH_ZEIT = Resource_FeldnameDKI.Gruppe07_Abbruch_Zeit;
            public static string INSTALL_SOFORT = Resource_FeldnameDKI.Gruppe08_Install_Sofort;
            public static string INSTALL_TAG = Resource_FeldnameDKI.Gruppe09_Install_Tag;
            public static string INSTALL_TIME_VON = Resource_FeldnameDKI.Gruppe10_Install_Von;
            public static string INSTALL_TIME_BIS = Resource_FeldnameDKI.Gruppe11_Install_Bis;
            public static string IDX_GLOBAL_SHARE = Resource_FeldnameDKI.Gruppe12_IDX_GLOBAL_SHARE;
            public static string IDX_PARENTS = Resource_FeldnameDKI.Gruppe13_IDX_Parents;
        }

        /// <summary>
        /// Holds default values whose member names match the option columns in globalFN and
        /// gruppeFN. Counts and times are kept as text ("6", "1h", "00:00"), so whatever parses
        /// them must accept exactly these formats. The from and to times default to the same value.
        /// These are assignable static fields, so an assignment anywhere changes the default for
        /// every later reader.
        /// </summary>
        public class OptionDefault
        {
            public static bool LOCK_MT = false;
            public static bool PCW_EINSCHALTEN = true;
            public static bool PC_AUSSCHALTEN = false;
            public static string ABBRUCH_START = "6";
            public static string ABBRUCH_ZEIT = "1h";
            public static bool INSTALL_SOFORT = true;
            /// <summary>
            /// Takes the reference InstallTag.MO holds when OptionDefault is initialized. C# runs
            /// InstallTag's static initializers before that read, so the value is set. A later
            /// assignment to InstallTag.MO does not change this field.
            /// </summary>
            public static string INSTALL_TAG = Const.InstallTag.MO;
            public static string INSTALL_ZEIT_VON = "00:00";
            public static string INSTALL_ZEIT_BIS = "00:00";
        }

        //    Global Variablen
        public struct InstallTag
        {
            /// <summary>
            /// The day texts come from Resource_Main, so stored day values match these fields only
            /// while the resource returns the same strings. WD and WE sit beside the seven single
            /// days as two further choices.
            /// </summary>
            public static string MO = Resource_Main.String01_Montag;
            public static string DI = Resource_Main.String02_Dienstag;
            public static string MI = Resource_Main.String03_Mittwoch;
            public static string DO = Resource_Main.String04_Donnerstag;
            public static string FR = Resource_Main.String05_Freitag;
            public static string SA = Resource_Main.String06_Sonnabend;
            public static string SO = Resource_Main.String07_Sonntag;
            public static string WD = Resource_Main.String08_Wochentag;
            public static string WE = Resource_Main.String09_Wochenende;

        }

        /// <summary>
        /// IDX reads the same resource entry, Computer00_IDX, as DKI_ComputerFN.IDX. Both tables
        /// therefore use one key column name, and a query joining them must qualify that column
        /// with the table name.
        /// </summary>
        public struct Global_ComputerFN
        {
            public static string IDX = Resource_FeldnameDKI.Computer00_IDX;
            public static string NAME = Resource_FeldnameDKI.Computer01_Name;
            public static string BESCHREIBUNG = Resource_FeldnameDKI.Computer02_Beschreibung;
            public static string MAC_ADRESSE = Resource_FeldnameDKI.Computer03_MAC;
            public static string IDX_GLOBAL_GROUPS = Resource_FeldnameDKI.Computer04_IDX_GLOBAL_GROUPS;
            public static string IDX_GLOBAL_PCW_PWD = Resource_FeldnameDKI.Computer05_IDX_GLOBAL_PCW_PWD;
            public static string IDX_GLOBAL_LOGON_WIN = Resource_FeldnameDKI.Computer06_IDX_GLOBAL_LOGON_WIN;
            public static string IDX_GLOBAL_LOGON_REMOTE = Resource_FeldnameDKI.Computer07_IDX_GLOBAL_LOGON_REMOTE;
            public static string IDX_GLOBAL_SHARE = Resource_FeldnameDKI.Computer08_IDX_GLOBAL_SHARE;
        }

        /// <summary>
        /// Continues the Computer resource numbering from 09 to 20, where Global_ComputerFN stops
        /// at 08. Together the two structs cover entries 00 to 20, with only 00 shared.
        /// </summary>
        public struct DKI_ComputerFN
        {
            public static string IDX = Resource_FeldnameDKI.Computer00_IDX;
            public static string INI_DATEI = Resource_FeldnameDKI.Computer09_INI_Datei;
            public static string INI_DATEI_LASTCHANGE = Resource_FeldnameDKI.Computer10_INI_Datei_lastChange;
            public static string GUID_LAST_AUFTRAG = Resource_FeldnameDKI.Computer11_GUID_Last_Auftrag;
            public static string GUID2_LAST_AUFTRAG = Resource_FeldnameDKI.Computer12_GUID2_Last_Auftrag;
            public static string AUSWAHL = Resource_FeldnameDKI.Computer13_Auswahl;
            public static string STATUS_AUFTRAG = Resource_FeldnameDKI.Computer14_Status_Auftrag;
            public static string IDX_GLOBAL_GROUPS_TEST_CHANGE = Resource_FeldnameDKI.Computer15_IDX_GLOBAL_GROUPS_TEST_CHANGE;
            public static string WINREG_KEY = Resource_FeldnameDKI.Computer16_WindowsReg_Key;
            public static string WINREG_BESITZER = Resource_FeldnameDKI.Computer17_WindowsReg_Besitzer;
            public static string WINREG_ORGANISATION = Resource_FeldnameDKI.Computer18_WindowsReg_Organisation;
            public static string MAC_DEFAULT = Resource_FeldnameDKI.Computer19_MAC_Default;
            public static string IDX_LOGON_STANDARDBENUTZER = Resource_FeldnameDKI.Computer20_IDX_LOGON_STANDARDBENUTZER;
        }
        /// <summary>
        /// Job columns fall into groups by name. PLANUNG_SOLL/FORCE/CLRREG and
        /// AUFTRAG_SOLL/FORCE/CLRREG form matching triples, with AUFTRAG_TMP next to them. Identity
        /// fields (GUIDs, ID, VERSION, DATUM, PAKETNAME) follow, then result fields such as STATUS,
        /// ERROR, RETCODE and ERRCODE.
        /// </summary>
        public class auftragFN
        {
            public static string IDX = Resource_FeldnameDKI.Auftrag00_IDX;
            public static string IDX_COMPUTER = Resource_FeldnameDKI.Auftrag01_IDX_Computer;
            public static string IDX_PAKET = Resource_FeldnameDKI.Auftrag02_IdxPaket;
            public static string PLANUNG_SOLL = Resource_FeldnameDKI.Auftrag03_PlanungSoll;
            public static string PLANUNG_FORCE = Resource_FeldnameDKI.Auftrag04_PlanungForce;
            public static string PLANUNG_CLRREG = Resource_FeldnameDKI.Auftrag05_PlanungClrReg;
            public static string AUFTRAG_TMP = Resource_FeldnameDKI.Auftrag06_AuftragTmp;
            public static string AUFTRAG_SOLL = Resource_FeldnameDKI.Auftrag07_AuftragSoll;
            public static string AUFTRAG_FORCE = Resource_FeldnameDKI.Auftrag08_AuftragForce;
            public static string AUFTRAG_CLRREG = Resource_FeldnameDKI.Auftrag09_AuftragClrReg;
            public static string LAST_WRITE_TIME = Resource_FeldnameDKI.Auftrag10_Last_Write_Time;
            public static string GUID_AUFTRAG = Resource_FeldnameDKI.Auftrag11_Guid_Auftrag;
            public static string GUID_PAKET = Resource_FeldnameDKI.Auftrag12_Guid_Paket;
            public static string ID = Resource_FeldnameDKI.Auftrag13_ID;
            public static string VERSION = Resource_FeldnameDKI.Auftrag14_Version;
            public static string DATUM = Resource_FeldnameDKI.Auftrag15_Datum;
            public static string PAKETNAME = Resource_FeldnameDKI.Auftrag16_Paket_Name;
            public static string MODE = Resource_FeldnameDKI.Auftrag17_Mode;
            public static string STATUS = Resource_FeldnameDKI.Auftrag18_Status;
            public static string ERROR = Resource_FeldnameDKI.Auftrag19_Error;
            public static string ERRTEXT = Resource_FeldnameDKI.Auftrag20_Err_Text;
            public static string RETCODE = Resource_FeldnameDKI.Auftrag21_Ret_Code;
            public static string ERRCODE = Resource_FeldnameDKI.Auftrag22_Err_Code;
            public static string ENVIRONMEMTS = Resource_FeldnameDKI.Auftrag23_Environments;
            public static string ERROR_DISABLE = Resource_FeldnameDKI.Auftrag24_Error_Disable;
            /// <summary>
            /// IDX_IMAGE and KEY_IMAGE read the last two entries, 25 and 26.
            /// </summary>
            public static string IDX_IMAGE = Resource_FeldnameDKI.Auftrag25_IDX_Image;
            public static string KEY_IMAGE = Resource_FeldnameDKI.Auftrag26_KEY_Image;
        }
        public struct auswahlFN
        {
            public static string IDX = Resource_FeldnameDKI.Auswahl00_IDX;
            public static string NAME = Resource_FeldnameDKI.Auswahl01_Name;
            public static string BESCHREIBUNG = Resource_FeldnameDKI.Auswahl02_Beschreibung;
            public static string IDX_COMPUTER = Resource_FeldnameDKI.Auswahl03_IDX_Computer;
        }
        public struct ZuGruppeFN
        {
            public static string IDX = Resource_FeldnameDKI.ZuGruppe00_IDX;
            public static string NAME = Resource_FeldnameDKI.ZuGruppe01_Name;
            public static string BESCHREIBUNG = Resource_FeldnameDKI.ZuGruppe02_Beschreibung;
            /// <summary>
            /// IDX_ZUGRUPPE reads ZuGruppe03_IDX_Gruppe, so the member name and the resource name
            /// differ here.
            /// </summary>
            public static string IDX_ZUGRUPPE = Resource_FeldnameDKI.ZuGruppe03_IDX_Gruppe;
            public static string IDX_COMPUTER = Resource_FeldnameDKI.ZuGruppe04_IDX_Computer;
            public static string IDX_PAKETE = Resource_FeldnameDKI.ZuGruppe05_IDX_Paket;
            public static string VERARBEITUNG = Resource_FeldnameDKI.ZuGruppe06_Verarbeitung;
        }
        /// <summary>
        /// rolleFN, rollePaketeFN, rolleComputerFN and rolleAuswahlFN each start with their own IDX
        /// entry. The further IDX_ members name other tables by their own names, for example
        /// rollePaketeFN pairing IDX_ROLLE with IDX_PAKET.
        /// </summary>
        public struct rolleFN
        {
            public static string IDX = Resource_FeldnameDKI.Rolle00_IDX;
            public static string NAME = Resource_FeldnameDKI.Rolle01_Name;
            public static string BESCHREIBUNG = Resource_FeldnameDKI.Rolle02_Beschreibung;
        }
        public struct rollePaketeFN
        {
            public static string IDX = Resource_FeldnameDKI.RollePaket00_IDX;
            public static string IDX_ROLLE = Resource_FeldnameDKI.RollePaket01_IDX_Rolle;
            public static string IDX_PAKET = Resource_FeldnameDKI.RollePaket02_IDX_Paket;
        }
        public struct rolleComputerFN
        {
            public static string IDX = Resource_FeldnameDKI.RolleComputer00_IDX;
            public static string IDX_ROLLE = Resource_FeldnameDKI.RolleComputer01_IDX_Rolle;
            public static string IDX_ZUGRUPPE = Resource_FeldnameDKI.RolleComputer02_IDX_ZuGruppe;
            public static string IDX_COMPUTER = Resource_FeldnameDKI.RolleComputer03_IDX_Computer;
        }
        public struct rolleAuswahlFN
        {
            public static string IDX = Resource_FeldnameDKI.RolleAuswahl00_IDX;
            public static string IDX_ZUGRUPPE = Resource_FeldnameDKI.RolleAuswahl01_IDX_ZuGruppe;
            public static string IDX_ROLLE_PAKET = Resource_FeldnameDKI.RolleAuswahl02_IDX_RollePaket;
            public static string SOLL = Resource_FeldnameDKI.RolleAuswahl03_Soll;
        }
        public struct torvetoAuftagFN
        {
            /// <summary>
            /// Fields of the TORVETO job table come from a separate resource class
            /// (Resource_FeldnameTORVETO), so names can overlap with DKI ones, e.g. Auftrag00_IDX,
            /// without clashing.
            /// </summary>
            public static string IDX = Resource_FeldnameTORVETO.Auftrag00_IDX;
            public static string NAME = Resource_FeldnameTORVETO.Auftrag01_Name;
            public static string IDX_SYSTEM = Resource_FeldnameTORVETO.Auftrag02_IDX_System;
            public static string IDX_COMPUTER = Resource_FeldnameTORVETO.Auftrag03_IDX_Computer;
            public static string PLANUNG_SOLL = Resource_FeldnameTORVETO.Auftrag04_Planung_Soll;
            public static string MODE = Resource_FeldnameTORVETO.Auftrag05_Mode;
            public static string ERROR = Resource_FeldnameTORVETO.Auftrag06_Error;
            public static string INTALL_TIME = Resource_FeldnameTORVETO.Auftrag07_Installations_Zeit;
        }

        public struct torvetoEinstellungFN
        {
            public static string IDX = Resource_FeldnameTORVETO.Einstellung00_IDX;
            public static string NAME = Resource_FeldnameTORVETO.Einstellung01_Name;
            public static string IMAGE_ORDNER = Resource_FeldnameTORVETO.Einstellung02_Image_Ordner;
            public static string IDX_SYSTEM = Resource_FeldnameTORVETO.Einstellung03_IDX_System;
            /// <summary>
            /// Members are grouped by topic, not by the Einstellung numbers they read (17, 18, 14,
            /// 13 and so on). PATITION_C_NAME reads 14 while PATITION_C_GROESSE reads 13, and the D
            /// pair reads 16 and 15. Each field looks up its entry by name, so the order here is
            /// free.
            /// </summary>
            public static string PC_NAME_INDIVIDUELL = Resource_FeldnameTORVETO.Einstellung17_PcName_Individuell;
            public static string PC_NAME_STAMM = Resource_FeldnameTORVETO.Einstellung18_PcName_Stamm;
            public static string PATITION_C_NAME = Resource_FeldnameTORVETO.Einstellung14_PartitionC_Name;
            public static string PATITION_C_GROESSE = Resource_FeldnameTORVETO.Einstellung13_PartitionC_Groesse;
            public static string PATITION_D_NAME = Resource_FeldnameTORVETO.Einstellung16_PartitionD_Name;
            public static string PATITION_D_GROESSE = Resource_FeldnameTORVETO.Einstellung15_PartitionD_Groesse;
            public static string IDX_HDD_AUFTEILUNG = Resource_FeldnameTORVETO.Einstellung12_Aufteilung_Festplatte;
            public static string DESKTOP_COMPUTER = Resource_FeldnameTORVETO.Einstellung19_Desktop_Computer;
            public static string DESKTOP_BENUTZERDATEIEN = Resource_FeldnameTORVETO.Einstellung20_Desktop_Benutzerdateien;
            public static string DESKTOP_NETZWERK = Resource_FeldnameTORVETO.Einstellung21_Desktop_Netzwerk;
            public static string DESKTOP_PAPIERKORB = Resource_FeldnameTORVETO.Einstellung22_Desktop_Papierkorb;
            public static string DESKTOP_SYSTEMSTEUERUNG = Resource_FeldnameTORVETO.Einstellung23_Desktop_Systemsteuerung;
            public static string EIGENE_DATEIEN_UMLENKEN = Resource_FeldnameTORVETO.Einstellung24_EigeneDateien_Umlenken;
            public static string IDX_ADMIN = Resource_FeldnameTORVETO.Einstellung05_IDX_Benutzer_Admin;
            public static string ADMIN_KONTO_AKTIVIEREN = Resource_FeldnameTORVETO.Einstellung25_AdminKonto_Aktivieren;
            public static string IDX_BENUTZER_DKI = Resource_FeldnameTORVETO.Einstellung07_IDX_Benutzer_DKI;
            public static string PCW_SETUPVERZEICHNIS = Resource_FeldnameTORVETO.Einstellung26_Guard_Setupverzeichnis;
            public static string IDX_GRUPPE = Resource_FeldnameTORVETO.Einstellung08_IDX_Gruppe;
            public static string IDX_PCW_PWD = Resource_FeldnameTORVETO.Einstellung09_IDX_Guard_Kennwort;
            public static string IDX_BENUTZER_STANDARD = Resource_FeldnameTORVETO.Einstellung06_IDX_Benutzer_Standard;
            public static string PCW_SCHUTZ = Resource_FeldnameTORVETO.Einstellung29_Guard_Schutz;
            public static string DKD_INSTALL = Resource_FeldnameTORVETO.Einstellung30_DKD_Install;
            public static string IDX_MASTER = Resource_FeldnameTORVETO.Einstellung10_IDX_Master;
            public static string IDX_LIZENZ = Resource_FeldnameTORVETO.Einstellung11_IDX_Lizenz;
        }

        public struct torvetoGlobalFN
        {
            public static string IDX = Resource_FeldnameTORVETO.Global00_IDX;
            public static string FREIGABE_NAME = Resource_FeldnameTORVETO.Global01_Freigabe_Name;
            public static string FREIGABE_BENUTZER = Resource_FeldnameTORVETO.Global02_Freigabe_Benutzer;
            public static string FREIGABE_KENNWORT = Resource_FeldnameTORVETO.Global03_Freigabe_Kennwort;
            public static string IDX_LAST_SYSTEM = Resource_FeldnameTORVETO.Global04_IDX_LAST_SYSTEM;
            /// <summary>
            /// The member name FREIGABE_DOMÄNE contains Ä, which is valid in a C# identifier, so
            /// callers must spell it exactly and the source file's encoding must keep the
            /// character.
            /// </summary>
            public static string FREIGABE_DOMÄNE = Resource_FeldnameTORVETO.Global05_Freigabe_Domäne;
        }
        public struct torvetoSystemFN
        {
            public static string IDX = Resource_FeldnameTORVETO.System00_IDX;
            public static string WINDOWS_VERSION = Resource_FeldnameTORVETO.System02_Windows_Version;
            public static string WINDOWS_EDITION = Resource_FeldnameTORVETO.System03_Windows_Edition;
            public static string WINDOWS_ARCHITEKTUR = Resource_FeldnameTORVETO.System04_Windows_Architektur;
        }

        public struct torvetoLogonFN
        {
            public static string IDX = Resource_FeldnameTORVETO.Logon00_IDX;
            public static string USER = Resource_FeldnameTORVETO.Logon01_User;
            public static string PASSWORD = Resource_FeldnameTORVETO.Logon02_Password;
            public static string DOMAIN = Resource_FeldnameTORVETO.Logon03_Domain;
            public static string GRUPPE = Resource_FeldnameTORVETO.Logon04_Gruppe;
        }


        /// <summary>
        /// Unlike the database names above, everything under FTP is a const literal. These strings
        /// do not follow resource changes and must match the spellings in the Pakete table exactly,
        /// including the ä in AKTIVITÄT.
        /// </summary>
        public class FTP
        {
            public const string TABELLE_PAKETE = "Pakete";
            /// <summary>
            /// Category and licence values are fixed literals. Any comparison against stored text
            /// is exact and, with ==, case-sensitive.
            /// </summary>
            public class Kategorien
            {
                public const string SOFTWAREPAKET = "Softwarepaket";
                public const string KONFIGURATIONSPAKET = "Konfigurationspaket";
                public const string SIGUPDATE = "Sigupdate";
            }
            public class Lizenztyp
            {
                public const string KOSTENPFLICHTIG = "Kostenpflichtig";
                public const string FREEWARE = "Freeware";
                public const string SHAREWARE = "Shareware";
            }

            public struct paketeFN
            {
                public const string AKTIVITÄT = "Aktivität";
                public const string BESCHREIBUNG = "Beschreibung";
                public const string FREIE_PAKETE = "FreiePakete";
                public const string HERSTELLER = "Hersteller";
                public const string ID = "ID";
                /// <summary>
                /// ID and IDX are two distinct column names here, both in capitals.
                /// </summary>
                public const string IDX = "IDX";
                public const string KATEGORIE = "Kategorie";
                public const string LIZENZTYP = "Lizenztyp";
                public const string PFAD_FTP = "PfadFTP";
                public const string SOFTWARE_NAME = "Softwarename";
                public const string SOFTWARE_VERSION = "Softwareversion";
                public const string UNTERKATEGORIE = "Unterkategorie";
                public const string VERSION = "Version";
                /// <summary>
                /// There is one column per Windows release and bitness, except WINXP, which is a
                /// single column with no 32/64 split.
                /// </summary>
                public const string WIN10_32BIT = "Win10_32Bit";
                public const string WIN10_64BIT = "Win10_64Bit";
                public const string WIN7_32BIT = "Win7_32Bit";
                public const string WIN7_64BIT = "Win7_64Bit";
                public const string WIN8_32BIT = "Win8_32Bit";
                public const string WIN8_64BIT = "Win8_64Bit";
                public const string WINXP = "WinXP";
                public const string ZIPDATEI = "Zipdatei";
                public const string GROESSE_ZIP = "GroesseZip";
                public const string PFAD_ICON = "PfadIcon";
                public const string HINWEISE = "Hinweise";
            }
        }


        public struct MODE
        {
            /// <summary>
            /// INSTALL and DEINSTALL share values 1 and 2 with TORVETO_KEIN and TORVETO_INSTALL; the
            /// meaning of a stored mode depends on which table it came from, so the two sets must
            /// not be compared with each other.
            /// </summary>
            public const int NO = 0;
            /// <summary>
            /// In the non-TORVETO pair, DEINSTALL is 1 and INSTALL is 2. A single switch over mode
            /// values cannot list both DEINSTALL and TORVETO_KEIN (or INSTALL and TORVETO_INSTALL)
            /// as case labels, because C# rejects duplicate constant case values.
            /// </summary>
            public const int DEINSTALL = 1;
            public const int INSTALL = 2;
            public const int TORVETO_KEIN = 1;
            public const int TORVETO_INSTALL = 2;
        }
    }
}
