/*
 * Declares plain struct records nested in the class Typ, so callers name them as
 * Typ.TabelleComputer, Typ.Optionen and so on. The structs hold no logic: every field is public,
 * and an unset field is zero, false or null. Assigning a struct copies all of its fields,
 * including the Optionen and TabelleShare values nested inside TabelleGlobal and TabelleGruppe.
 * Links between records are plain int fields named IDX_..., and nothing here checks them against
 * any IDX.
 */
namespace SQL_Library
{
    /// <summary>
    /// Serves only as a container: the structs are nested types, so they are used without creating
    /// a Typ, and the constructor does nothing.
    /// </summary>
    public class Typ
    {
        public Typ(){ }

        /// <summary>
        /// TabelleGlobal and TabelleGruppe both embed this struct by value, so each of them carries
        /// its own copy. The day and time settings are strings, and nothing here checks their
        /// format.
        /// </summary>
        public struct Optionen
        {
            public bool MTsperren;
            public bool PCWeinschalten;
            public bool PCausschalten;
            public string AbbruchStart;
            public string AbbruchZeit;
            public bool InstallSofort;
            public string InstallTag;
            public string InstallZeitVon;
            public string InstallZeitBis;
        }
        /// <summary>
        /// The version parts are strings, so comparing them compares text: "10" sorts before "9"
        /// because '1' comes before '9'.
        /// </summary>
        public struct Programm
        {
            public string Name;
            public string VersionHaupt;
            public string VersionNeben;
            public string Build;
        }
        /// <summary>
        /// The result fields differ in width: Error and RetCode are long, while ErrCode is uint.
        /// Moving a value from one to the other needs an explicit cast, and an unchecked cast of -1
        /// into ErrCode gives 4294967295.
        /// </summary>
        public struct TabelleAuftrag
        {
            public int IDX;
            public int IDX_Computer;
            public int IDX_Paket;

            public bool PlanungSoll;
            public bool PlanungForce;
            public bool PlanungClrReg;

            public bool AufragTmp;
            public bool AuftragSoll;
            public bool AuftragForce;
            public bool AuftragClrReg;

            /// <summary>
            /// LastWriteTime and Datum are strings, so any ordering by time depends on the text
            /// format they are written in.
            /// </summary>
            public string LastWriteTime;
            public int Guid_Auftrag;
            public int Guid_Paket;
            public string Datum;
            public string PaketID;
            public string PaketName;
            public string PaketVersion;
            public int Mode;
            public int Status;
            public long Error;
            public string ErrText;
            public long RetCode;
            public uint ErrCode;
            public string Environments;
            public bool ErrorDisable;
            public int IDX_Image;
            public string KEY_Image;
        }
        /// <summary>
        /// An unset instance has IDX 0 for every index field, Auswahl false, and null for every
        /// string.
        /// </summary>
        public struct TabelleComputer
        {
            public int IDX;
            public string Name;
            public string Beschreibung;
            public string MAC_Adresse;
            /// <summary>
            /// These five fields share their names with the columns that the computer-list view
            /// joins against the IDX of the groups, password, logon (used twice) and share tables.
            /// Because the join is inner, a computer whose value matches no row drops out of that
            /// view.
            /// </summary>
            public int IDX_GLOBAL_GROUPS;
            public int IDX_GLOBAL_PCW_PWD;
            public int IDX_GLOBAL_LOGON_WIN;
            public int IDX_GLOBAL_LOGON_REMOTE;
            public int IDX_GLOBAL_SHARE;
            public string MAC_Default;
            public string GUID_Last_Auftrag;
            public string GUID2_Last_Auftrag;
            public string INI_Datei;
            /// <summary>
            /// A DateTime field, unlike the string times in the other records, so an unset value is
            /// DateTime.MinValue rather than null.
            /// </summary>
            public System.DateTime INI_Datei_lastChange;
            public string Status_Auftrag;
            public bool Auswahl;
            public int IDX_LOGON_STANDARDBENUTZER;
            public int IDX_MASTER;
            public int IDX_WIN_REG;
            public int IDX_GLOBAL_GROUPS_TEST_CHANGE;
            public int IDX_LIZENZ;
        }
        public struct TabelleComputerPaketeinstellung
        {
            public int IDX;
            public int IDX_Computer;
            public int IDX_Paket;
            public int IDX_Paketeinstellung;
        }
        public struct TabelleDialog
        {
            public int IDX;
            public int IDX_Paket;
            public string Title;
            public int PageCount;
            public int Width;
            public int Height;
        }
        /// <summary>
        /// Position and size are ints, and Items, Default and DialogResult are single strings;
        /// nothing here splits Items or checks that the box fits its dialog's Width and Height.
        /// </summary>
        public struct TabelleDialogControl
        {
            public int IDX;
            public int IDX_Page;
            public string Section;
            public string Typ;
            public int Left;
            public int Top;
            public int Width;
            public int Height;
            public string Name;
            public string Caption;
            public string Hint;
            public string Default;
            public string Items;
            public string DialogTitle;
            public string DialogResult;
        }
        /// <summary>
        /// By name, IDX_Page, IDX_Dialog and IDX_Paket chain a control to a page, a page to a
        /// dialog and a dialog to a package; each link is only an int.
        /// </summary>
        public struct TabelleDialogPage
        {
            public int IDX;
            public int IDX_Dialog;
            public string Section;
            public string Name;
            public string Text;
        }
        /// <summary>
        /// Error is an int here, while TabelleAuftrag.Error is a long, so a value copied from there
        /// needs a cast and can lose its upper bits.
        /// </summary>
        public struct TabelleTorvetoAuftrag
        {
            public int IDX;
            public int IDX_System;
            public int IDX_Computer;
            public bool Planung_Soll;
            public int Mode;
            public int Error;
            public string Install_Time;
        }
        /// <summary>
        /// The Old layout and this one are separate struct types, so no assignment or cast connects
        /// them, and a conversion must copy fields by hand. IDX_Master, IDX_Lizenz,
        /// IDX_LogonDomain, both Guard_SetupPath fields, Guard_Install and System_Check have no
        /// field of the same name in the Old layout, so they keep their defaults unless they are
        /// set explicitly.
        /// </summary>
        public struct TabelleTorvetoEinstellungen
        {
            public int IDX;
            public string Name;
            public string ImageOrdner;
            public int IDX_System;  
            public int IDX_Gruppe;
            public int IDX_Guard_Kennwort;
            public int IDX_Master;
            public int IDX_Lizenz;
            public int IDX_Admin;
            public int IDX_Benutzer_DKI;
            public int IDX_Benutzer_Standard;            
            public int IDX_WinReg;
            public int IDX_LogonDomain;

            public bool PcName_Individuell;
            public string PcName_Stamm;
            public string PartitonC_Name;
            public int    PartitonC_Groesse;
            public string PartitonD_Name;
            public int PartitonD_Groesse;
            public int AufteilungHDD;

            public bool Desktop_Computer;
            public bool Desktop_Benutzerdateien;
            public bool Desktop_Netzwerk;
            public bool Desktop_Papierkorb;
            public bool Desktop_Systemsteuerung;
            public bool EigeneDateien_Umlenken;
            public bool AdminKonto_Aktivieren;
            public bool Guard_Schutz;
            public bool DKD_Install;

            public string Guard_Setupverzeichnis;
            public string Guard_SetupPathX86;
            public string Guard_SetupPathX64;
            public bool Guard_Install;
            public bool System_Check;
        }
        /// <summary>
        /// Earlier layout of TabelleTorvetoEinstellungen: the registration and HDD split are stored
        /// inline here, while the newer struct points to them through IDX_WinReg and AufteilungHDD.
        /// </summary>
        public struct TabelleTorvetoEinstellungenOld
        {
            public int IDX;
            public string Name;         
            public string ImageOrdner;
            public int IDX_System;
            public bool PcName_Individuell;        
            public string PcName_Stamm;
            public string WindowsReg_Key;
            public string WindowsReg_Besitzer;
            public string WindowsReg_Organisation;
            public string PartitonC_Name;           
            public int    PartitonC_Groesse;
            public string PartitonD_Name;
            public int    PartitonD_Groesse;
            public int IDX_HDD_Aufteilung;

            public bool Desktop_Computer;           
            public bool Desktop_Benutzerdateien;            
            public bool Desktop_Netzwerk;
            public bool Desktop_Papierkorb;
            public bool Desktop_Systemsteuerung;
            public bool EigeneDateien_Umlenken;
            public int IDX_Admin;
            public bool AdminKonto_Aktivieren;
            public int IDX_Benutzer_DKI;
            public int IDX_Benutzer_Standard;
            public string PCW_Setupverzeichnis;
            public int IDX_Gruppe;
            public int IDX_PCW_Kennwort;
            public bool PCW_Schutz;
            public bool DKD_Install;
        }
        public struct TabelleTorvetoGlobal
        {
            public int IDX;
            public string Freigabe_Name;
            public string Freigabe_Benutzer;
            public string Freigabe_Kennwort;
            public string Freigabe_Domäne;
            public int IDX_Last_System;
        }
        public struct TabelleTorvetoLogon
        {
            public int IDX;
            public string User;
            public string Password;
            public string Domain;
            public string Gruppe;
        }
        public struct TabelleTorvetoSystem
        {
            public int IDX;
            public int IDX_WinImageInfo;
            public string Windows_Version;
            public string Windows_Edition;
            public string Windows_Architektur;
            public bool Architektur64;
            public bool Enable;
            public bool Visable;
        }
        /// <summary>
        /// GroesseZip is a long, so sizes above int.MaxValue (2147483647) fit. Each Windows version
        /// and bitness has its own string field rather than a flag.
        /// </summary>
        public struct TabelleFtpPakete
        {
            public string Aktivität;         
            public string Beschreibung;         
            public bool FreiePakete;         
            public string Hersteller;         
            public string ID;         
            public int IDX;
            public string Kategorie;
            public string Lizenztyp;
            public string PfadFTP;
            public string Softwarename;         
            public string Softwareversion;         
            public string Unterkategorie;         
            public string Version;         
            public string Win10_32Bit;         
            public string Win10_64Bit;         
            public string Win7_32Bit;         
            public string Win7_64Bit;  
            public string Win8_32Bit;
            public string Win8_64Bit;
            public string WinXP;
            public string Zipdatei;         
            public long GroesseZip;
            public string PfadIcon;
            public string Hinweise;
        }       
        /// <summary>
        /// DkiShare holds a whole TabelleShare by value, not an index. If the TabelleGlobal is a
        /// copy, such as an element read from a List, changing DkiShare.Name changes only that
        /// copy; the changed value must be assigned back.
        /// </summary>
        public struct TabelleGlobal
        {
            public int IDX;
            public int Guid;
            public Typ.TabelleShare DkiShare;
            public string TimeoutConnect;
            public string WaitReconnect;
            public string AutoCheck;
            public string InstallTime_Min;
            public string BackupDirectory;
            public string BackupPeriode;
            public string BackupLastTime;
            public bool PasswordVisible;
            public Typ.Optionen Optionen;
        }
        /// <summary>
        /// HDG_ID and HDG_ID_PARENTS are uint, while IDX and IDX_PARENTS are int, so comparing a
        /// value from one pair with the other needs a cast.
        /// </summary>
        public struct TabelleGruppe
        {
            public int IDX;
            public string Name;
            public string NameShow;
            public int IDX_PARENTS;
            public uint HDG_ID;
            public uint HDG_ID_PARENTS;
            public int IDX_GLOBAL_SHARE;
            public string NameTestChange;
            public string INI_Datei;
            public Typ.Optionen Optionen;
        }
        public struct TabelleKennwort
        {
            public int IDX;
            public string Password;
        }
        public struct TabelleLizenz
        {
            public int IDX;
            public string Name;
        }
        public struct TabelleLogChange
        {
            public int IDX;
            public string Tabelle;
            public int IDX_Datensatz;
            public string Aktion;
            public string LastChange;
        }
        public struct TabelleLogon
        {
            public int IDX;
            public string User;
            public string Password;
            public string Domain;
        }
        public struct TabelleMaster
        {
            public int IDX;
            public string Name;
            public string Port;           
        }
        /// <summary>
        /// ReturCodeOK is uint and Datum is a DateTime, while SetupOK is a string; an unset record
        /// has Prioritaet 0 and Datum DateTime.MinValue.
        /// </summary>
        public struct TabellePaket
        {
            public int IDX;
            public string Name;
            public string Beschreibung;
            public string ID;
            public string Version;
            public string DateiName;
            public bool Uninstall;
            public bool Konfigurationspaket;
            public bool NotShown;
            public string Creator;
            public string SetupOK;
            public int Prioritaet;
            public string PaketIni;
            public string Hiweis;
            public uint ReturCodeOK;
            public System.DateTime Datum;
        }
        public struct TabellePaketEinstellung
        {
            public int IDX;
            public int IDX_Paket;
            public string Name;
            public string Beschreibung;
            public bool Standard;
        }
        public struct TabellePaketEinstellungItems
        {
            public int IDX;
            public int IDX_Einstellung;
            public string Key;
            public string Value;
        }
        public struct TabellePaketPlatzhalter
        {
            public int IDX;
            public string ID;
            public string Name;
            public string Value;
        }
        public struct TabelleRolle
        {
            public int IDX;
            public string Name;
            public string Beschreibung;
        }
        public struct TabelleRolleAuswahl
        {
            public int IDX;
            public int IDX_ZuGruppe;
            public int IDX_RollePaket;
            public bool Soll;
        }
        public struct TabelleRollePakete
        {
            public int IDX;
            public int IDX_Rolle;
            public int IDX_Paket;
        }
        public struct TabelleShare
        {
            public int IDX;
            public string Name;
            public string Pakete;
            public string User;
            public string Password;
        }
        /// <summary>
        /// VersionAC and Version are separate ints, and LastChange is text, so ordering records by
        /// LastChange depends on its string format.
        /// </summary>
        public struct TabelleVersion
        {
            public int IDX;
            public string Name;
            public int VersionAC;
            public int Version;
            public string LastChange;
            public string Info;
        }
        /// <summary>
        /// Index and Show are strings, not an int and a bool, so any numeric or true/false reading
        /// of them needs parsing.
        /// </summary>
        public struct TabelleWinImageInfo
        {
            public int IDX;
            public int IDX_ImageOrdner;
            public string Index;
            public string Name;
            public string Version;
            public string Beschreibung;
            public string Achitektur;
            public string Show;
        }
        public struct TabelleWinImageOrdner
        {
            public int IDX;
            public string Ordner;
            public string Path;
        }
        public struct TabelleWinReg
        {
            public int IDX;
            public string Key;
            public string Besitzer;
            public string Organsiation;
        }
        public struct TabelleZuGruppe
        {
            public int IDX;
            public string Name;
            public string Beschreibung;
        }
        public struct TabelleZuGruppeComputer
        {
            public int IDX;
            public int IDX_ZuGruppe;
            public int IDX_Computer;
        }
    }
}
