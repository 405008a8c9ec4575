/*
 * Declares the plain data carriers the library passes around. These cover settings, logon and
 * share data, image and ISO layouts, and tree-view entries that bundle SQL_Library table rows with
 * their TreeNode. All are structs nested in TypDKI with public fields and no behavior. Assigning
 * or passing one copies every field, while List, TreeNode and FileSystemWatcher fields remain
 * references shared by every copy. A default value leaves strings and lists null, bools false and
 * numbers 0, so lists must be created before items are added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DKI_Library
{
  /// <summary>
  /// Serves only as a container; every member is a nested struct.
  /// </summary>
  public class TypDKI
  {
    #region Allgemeine Programmdaten

    /// <summary>
    /// Carries the same four version parts as Programm under different field names; code copying
    /// between the two must map VerHaupt to VersionHaupt and VerNeben to VersionNeben.
    /// </summary>
    public struct VarVersion
    {
      public string VerHaupt;
      public string VerNeben;
      public string Build;
      public string Name;
    }

    /// <summary>
    /// Its field names match the constants in DKI_DLL.VerDLL_SQL: Name, VersionHaupt, VersionNeben
    /// and Build.
    /// </summary>
    public struct Programm
    {
      public string Name;
      public string VersionHaupt;
      public string VersionNeben;
      public string Build;
    }

    #endregion Allgemeine Programmdaten


    #region Formular

    /// <summary>
    /// Holds window size, start position, location and six splitter distances; a default value has
    /// all of them at 0.
    /// </summary>
    public struct VarForm
    {
      public int Main_Width;
      public int Main_Height;
      public FormStartPosition StartPosition;
      public Point Location;
      public int SplittDistanz1;
      public int SplittDistanz2;
      public int SplittDistanz3;
      public int SplittDistanz4;
      public int SplittDistanz5;
      public int SplittDistanz6;
    }

    #endregion Formular


    #region Treeview

    /// <summary>
    /// A default value has 0 in every index, so 0 cannot tell an unset index apart from the first
    /// entry.
    /// </summary>
    public struct knotenTag
    {
      public string knotenTyp;
      public int idxGruppe;
      public int idxComputer;
      public int idxPaket;
    }

    #endregion Treeview

    #region Expertenmode

    public struct VarExpert
    {
      public bool Debug;
      public bool Paket;
    }

    #endregion Expertenmode


    #region Anzeigekonfiguration

    /// <summary>
    /// All visibility switches start as false in a default value.
    /// </summary>
    public struct VarShow
    {
      public bool PaketOK;
      public bool PaketPlanung;
      public bool PaketErrorInstall;
      public bool PaketErrorDeinstall;
      public bool PaketOhneDS;
      public bool ComputerOhnePakete;
      public bool ComputerMitPakete;
      public bool PaketKonfiguration;

      public string anzeigePakete;

    }

    #endregion Anzeigekonfiguration


    #region Einstellungen

    /// <summary>
    /// Every field defaults to false, null or an empty Server, so values not loaded explicitly read
    /// as switched off or missing.
    /// </summary>
    public struct VarEinstellung
    {
      public bool Debug;
      public bool Loging;
      public bool MakeHelp;
      public bool VersionBeta;
      public DomainServer Server;
      public bool LastDBLoad;
      public string LastDB;
      public string DkiMonitorComputer;
      public string DkiMonitorPort;
      public bool Paket_DeleteDatei;
      public bool Paket_SaveEinstellungInDatei;

      public bool ShowNotice;

      public bool ComputerBereingen;
      public bool ErweitertesMenuCheck;
      public bool ErweitertesMenuEnable;

      public bool PaketauswahlSofortÜbernehmen;

      public string FtpServeradresse;
      public string FtpUser;

      public string LicenseDatei;
      public string HelpDatei;

      public bool Enable_TORVETO;
      public bool Enable_Rolle;
      public bool Enable_EinstellungErweiter;
      public bool Enable_AktualisierenAuto;
      public bool Enable_Inventar;
      public bool GlobalAuftragEnable;

      public string GlobalAuftragPath;
      public string GlobalPaketDirectory;

      public string PxeMem;

      /// <summary>
      /// These three names match the keys Logon_Kunde_Set writes to the Lizenz section of DKI.ini.
      /// </summary>
      public string LogonKundennummer;
      public string LogonDateCheck;
      public string LogonDateCheckNext;
      public bool LogonCheck;

      /// <summary>
      /// Null until assigned; adding to it before a List is created throws.
      /// </summary>
      public List<string> NoCrypt;

      public bool UEFI;
      public string UEFI_SortStr;

      public bool BeaufsichtigteInstallation;

      public string Startbildschirm;

      public bool PaketeinstellungAnzeigen;
    }

    /// <summary>
    /// Shares several field names with VarEinstellung but is a separate struct, so values have to
    /// be copied field by field.
    /// </summary>
    public struct VarEinstellungTORVETO
    {
      public string LicenseDatei;
      public string HelpDatei;
      public bool LastDBLoad;
      public string LastDB;
      public bool Debug;
      public bool MakeHelp;

      public string PxeMem;

      public List<string> NoCrypt;

      public bool UEFI;
      public string UEFI_SortStr;

      public bool BeaufsichtigteInstallation;

      public DomainServer Server;

      public string LastWindowsSetupQuelle;
      public string LastGuardSetupQuelle;

      public bool WinServer_Enable;

      public bool Update;

      public bool Check_NetUse;
    }

    #endregion Einstellungen


    #region Anmeldung

    /// <summary>
    /// LW is a string here, while Get_LW_FirstFree and NetUse_Connect_LW use a char, so a
    /// conversion is needed between them.
    /// </summary>
    public struct Anmeldung
    {
      public string LW;
      public string Freigabe;
      public string User;
      public string Password;
      public bool debug;
      public string Gruppe;
    }

    #endregion Anmeldung


    #region Globale Konstanten

    /// <summary>
    /// List holds ListVorlage values, so changing one item requires reading it, changing the copy
    /// and storing it back at its index.
    /// </summary>
    public struct VarGlobal
    {
      public bool Auftrag;
      public SQL_Library.Typ.Optionen Optionen;
      public List<ListVorlage> List;
    }

    /// <summary>
    /// Dki_IniFile is kept with the start values so later steps can reuse the same ini object.
    /// </summary>
    public struct VarStart
    {
      public string SQL_Kennwort;
      public string SQL_PathDB;
      public LanriRia.DKSIniFile Dki_IniFile;
    }

    #endregion Globale Konstanten

    #region ImageCD

    /// <summary>
    /// Holds one Architerktur block for each of x64 and x86.
    /// </summary>
    public struct VarImagePE
    {
      public Architerktur x64;
      public Architerktur x86;
    }

    public struct Architerktur
    {
      public string VerImage;
      public string VerWinPe;

      public string Path;

      public string DateiName;
      public string StrStart;
      public string StrEnd;
      /// <summary>
      /// Offset is a long while Laenge is an int.
      /// </summary>
      public long Offset;
      public int Laenge;

      public string Share;
      public string ShareUser;
      public string SharePassword;

      public bool CheckShare;
      public bool CheckUser;
      public bool CheckPassword;
    }

    #endregion ImageCD

    #region Fortschritt

    // Struktur zu CheckFortschritt
    public struct EinrichterCheck
    {
      public string Text;
      /// <summary>
      /// Status is a plain int whose values the shown code does not define.
      /// </summary>
      public int Status;
      public string NameWizardPage;
    }

    #endregion Fortschritt


    #region Domäne/Server

    /// <summary>
    /// Used for Server in both settings structs, so copying a setting copies these three strings
    /// with it.
    /// </summary>
    public struct DomainServer
    {
      public string Name;
      public string RootData;
      public string IP;

    }

    #endregion Domäne/Server

    #region TORVETO

    public struct WindowsName
    {
      public string Key;
      public string Name;
    }

    public struct WindowsSystem
    {
      public string Name;
      public bool Check;
    }

    /// <summary>
    /// Edition is a reference, so copies of one WindowsEditions value share the same list.
    /// </summary>
    public struct WindowsEditions
    {
      public string Windows;
      public List<string> Edition;
    }

    // TORVETO-ISO Dateien

    public struct isoTORVETO
    {
      public string Path;
      public string Server;


      /// <summary>
      /// Offset is a long, while the three offsets below it are ints.
      /// </summary>
      public long Offset;
      public int StartOffset;
      public string StartStr;
      public int ServerOffset;
      public string ServerStr;
      public int EndeOffset;
      public string EndeStr;
    }

    // Ini-Datei der TORVETO laden
    public struct VarTORVETO
    {
      public string Name;
      public LanriRia.DKSIniFile IniSystems;
    }


    #region TORVETO_ErweiteterServer

    public struct WinServer
    {
      public string Name;
      /// <summary>
      /// One server can carry several IPs; the list is null until assigned.
      /// </summary>
      public List<string> IPs;
      public string DHCP_IP;
      public string DHCP_IpBereich;
      public string LogonServer;

      public string Share_ServerName;
      public string Share_Name;
      public string Share_LokalerOrdner;
      public string Share_Root;
    }

    #endregion TORVETO_ErweiteterServer

    #endregion TORVETO


    #region Download

    // Download-Struktur
    public struct Download
    {
      /// <summary>
      /// Groups source, target and share for one transfer.
      /// </summary>
      public string Quelle;
      public string Ziel;
      public string Freigabe;
    }

    #endregion


    #region OK-String

    /// <summary>
    /// Pairs a success flag with a string so a method can return both in one value.
    /// </summary>
    public struct strOK
    {
      public bool OK;
      public string Str;
    }

    #endregion OK-String


    #region TreeView

    /// <summary>
    /// Typ lists its possible values in the trailing comment; the other fields describe one package
    /// row of a template.
    /// </summary>
    public struct ListVorlage
    {
      public string Typ;     // Computer, Server, Server-Datenbank
      public int PaketIdx;
      public string PaketName;
      public string PaketVersion;
      public bool Soll;
      public bool PaketWartung;
      public string Settings_DKSDB;
      /// <summary>
      /// A list of Key/Value pairs; null until assigned.
      /// </summary>
      public List<Setting> Setting_DKIVRL;


      /// <summary>
      /// Embeds a full ListPaket by value, including its Node reference and settings list.
      /// </summary>
      public ListPaket dsPaket;
    }

    public struct Setting
    {
      public string Key;
      public string Value;
    }

    /// <summary>
    /// Combines all table rows of one computer with its tree node and check state.
    /// </summary>
    public struct ListComputer
    {
      public SQL_Library.Typ.TabelleComputer Computer;
      public SQL_Library.Typ.TabelleGruppe Gruppe;
      public SQL_Library.Typ.TabelleLogon LogonDKI;
      public SQL_Library.Typ.TabelleLogon LogonStandard;
      public SQL_Library.Typ.TabelleKennwort PcwPwd;
      public SQL_Library.Typ.TabelleShare Share;
      public SQL_Library.Typ.TabelleWinReg WinReg;
      public SQL_Library.Typ.TabelleLizenz Lizenz;
      public SQL_Library.Typ.TabelleMaster Master;
      public List<SQL_Library.Typ.TabelleComputerPaketeinstellung> Paketeinstellung;

      /// <summary>
      /// A separate list reference, so every copy of this struct shares the same name list.
      /// </summary>
      public System.Collections.Generic.List<string> nameAuswahl;
      public TreeNode Node;
      public CheckState Check;
    }

    public struct ListGruppe
    {

      public SQL_Library.Typ.TabelleGruppe Gruppe;
      public SQL_Library.Typ.TabelleShare Share;
      public SQL_Library.Typ.Optionen OptionenTmp;
      /// <summary>
      /// Copying the struct does not create a new watcher; all copies refer to the same
      /// FileSystemWatcher.
      /// </summary>
      public System.IO.FileSystemWatcher FileSystemWatcher;
      public TreeNode NodeComputer;
      public TreeNode NodeStatus;
    }

    /// <summary>
    /// Node and PaketEinstellung are references shared by every copy of this entry.
    /// </summary>
    public struct ListPaket
    {
      public SQL_Library.Typ.TabellePaket Paket;
      public bool Show;
      public bool CheckPlanung;
      public string DeinstallOld;
      public TreeNode Node;
      public List<ListPaketEinstellung> PaketEinstellung;
    }

    /// <summary>
    /// Pairs one settings row with its list of item rows.
    /// </summary>
    public struct ListPaketEinstellung
    {
      public SQL_Library.Typ.TabellePaketEinstellung Einstellung;
      public List<SQL_Library.Typ.TabellePaketEinstellungItems> EinstellungItems;

    }

    #endregion TreeView

    #region TORVETO-Konfiguration

    /// <summary>
    /// Bundles order, system and settings rows of one TORVETO order with its tree node.
    /// </summary>
    public struct ListTorvetoAuftrag
    {
      public SQL_Library.Typ.TabelleTorvetoAuftrag Auftrag;
      public SQL_Library.Typ.TabelleTorvetoSystem System;
      public SQL_Library.Typ.TabelleTorvetoEinstellungen Einstellungen;

      public TreeNode Node;
    }

    /// <summary>
    /// Gathers every row needed for one TORVETO setup, including four separate logon rows and two
    /// share rows.
    /// </summary>
    public struct ListTorvetoEinstellungen
    {
      public SQL_Library.Typ.TabelleTorvetoEinstellungen Einstellungen;
      public SQL_Library.Typ.TabelleTorvetoSystem System;
      public SQL_Library.Typ.TabelleGruppe Gruppe;

      public SQL_Library.Typ.TabelleShare DKI_Freigabe;
      public SQL_Library.Typ.TabelleShare TORVETO_Freigabe;

      public SQL_Library.Typ.TabelleLogon Logon_Admin;
      public SQL_Library.Typ.TabelleLogon Logon_DkiUser;
      public SQL_Library.Typ.TabelleLogon Logon_StandardUser;
      public SQL_Library.Typ.TabelleLogon Logon_Domain;
      public SQL_Library.Typ.TabelleKennwort PcwPwd;
      public SQL_Library.Typ.TabelleMaster Master;
      public SQL_Library.Typ.TabelleLizenz Lizenz;
      public SQL_Library.Typ.TabelleWinReg WinReg;

      public SQL_Library.Typ.TabelleWinImageOrdner WinImageOrdner;
      public List<SQL_Library.Typ.TabelleWinImageInfo> WinImageInfo;
      /// <summary>
      /// A second list of the same row type as WinImageInfo, kept apart from it.
      /// </summary>
      public List<SQL_Library.Typ.TabelleWinImageInfo> WinImageInfoCheck;

      public bool InstallationUnbeaufsichtigt;
    }

    #endregion TORVETO-Konfiguration


    #region Logview
    /// <summary>
    /// Mode selects which side the log view starts from, as its trailing comment says; other values
    /// are not defined here.
    /// </summary>
    public struct ListLog
    {
      public SQL_Library.Typ.TabelleAuftrag Auftrag;
      public SQL_Library.Typ.TabelleComputer Computer;
      public SQL_Library.Typ.TabellePaket Paket;
      public ListPaket listPaket;
      public ListComputer listComputer;
      public int Mode;    // 1 = Paket -- 2 = Computer
    }
    #endregion Logview

    #region Überwachung
    /// <summary>
    /// Embeds ListPaket and ListComputer by value, so changes to these copies do not reach the
    /// original list entries.
    /// </summary>
    public struct ListWork
    {
      public int IDX;
      public SQL_Library.Typ.TabelleAuftrag Auftrag;
      public SQL_Library.Typ.TabellePaket Paket;
      public SQL_Library.Typ.TabelleComputer Computer;
      public SQL_Library.Typ.TabelleGruppe Gruppe;
      public ListPaket listPaket;
      public ListComputer listComputer;
      public string AufgabeSQL;
      public bool process;
      public TreeNode NodeStatus;
      public TreeNode NodeÜberwachen;
      public CheckState Check;
    }
    #endregion Überwachung

    #region TreeView - ZuGruppe

    /// <summary>
    /// Links a ZuGruppe row to its computers and two tree nodes.
    /// </summary>
    public struct ListZuGruppe
    {
      public SQL_Library.Typ.TabelleZuGruppe ZuGruppe;
      public List<ListZuGruppeComputer> Computer;
      public TreeNode NodeAuswahlComputer;
      public TreeNode NodeAuswahlStatus;
    }

    public struct ListZuGruppeComputer
    {
      public SQL_Library.Typ.TabelleZuGruppeComputer ZuGruppeComputer;
      public string Name;
      public TreeNode Node;
    }

    #endregion TreeView - ZuGruppe

    #region ZuGruppe

    /// <summary>
    /// The add and modify flags mark a setting link as new or changed; both are false by default.
    /// </summary>
    public struct ListComputerPaketeinstellung
    {
      public int IDX;
      public int IDX_Computer;
      public int IDX_Paket;
      public int IDX_Paketeinstellung;
      public bool add;
      public bool modify;
    }

    /// <summary>
    /// Holds only the four indexes of a group-computer-package-setting link.
    /// </summary>
    public struct ListZuGruppePaketeinstellung
    {
      public int IDX_Gruppe;
      public int IDX_Computer;
      public int IDX_Paket;
      public int IDX_Einstellung;
    }

    #endregion ZuGruppe

    #region Computerplanung

    /// <summary>
    /// Ist and Soll are separate package lists for the computer given by idxComputer.
    /// </summary>
    public struct PlanungPaket
    {
      public int idxComputer;
      public List<SQL_Library.Typ.TabellePaket> Ist;
      public List<SQL_Library.Typ.TabellePaket> Soll;
    }


    #endregion Computerplanung

    #region Drag and Drop

    /// <summary>
    /// Carries an old and a new index; ixdOld is spelled as it stands.
    /// </summary>
    public struct InxOldNew
    {
      public int ixdOld;
      public int idxNew;
    }

    #endregion Drag and Drop

    #region Paket von Server holen

    /// <summary>
    /// Keeps only name, ID, version and a show flag for a package without a database row.
    /// </summary>
    public struct ListPaketOhneDs
    {
      public string Name;
      public string ID;
      public string Version;
      public bool Show;
    }


    #endregion Paket von Server holen


    #region Rollen

    /// <summary>
    /// Bundles a role row with its package rows and selection rows.
    /// </summary>
    public struct ListRolle
    {
      public SQL_Library.Typ.TabelleRolle Rolle;
      public List<SQL_Library.Typ.TabelleRollePakete> Pakete;

      public List<SQL_Library.Typ.TabelleRolleAuswahl> Auswahl;
    }


    #endregion Rollen
  }
}
