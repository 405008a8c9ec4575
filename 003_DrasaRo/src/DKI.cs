namespace DrasaRo {
  using System.Security.Principal;
  using LanriRia;
  using SQL_Library;
  using DrasaRo.Ressource;
using DrasaRo.Hilfsklassen;

/// <summary>
/// Die Klasse speichert alle Einstellungen für das DKS Tool ab.
/// </summary>
  public class DKI {
    public string DkiProduktKey {
      get => dkiProduktKey; 
      set => dkiProduktKey = value;
    }
    public string DkiLogonDkiPasswort { 
      get => dkiLogonDkiPasswort; 
      set => dkiLogonDkiPasswort = value; 
    }
    public string DkiLogonDkiBenutzer { 
      get => dkiLogonDkiBenutzer; 
      set => dkiLogonDkiBenutzer = value; 
    }
    public string DkiLogonStandardBenutzer {
      get => dkiLogonStandardBenutzer; 
      set => dkiLogonStandardBenutzer = value; 
    }
    public string DkiLogonStandardPasswort {
      get => dkiLogonStandardPasswort; 
      set => dkiLogonStandardPasswort = value; 
    }
    public string DkiFreigabeBenutzer {
      get => dkiFreigabeBenutzer;
      set => dkiFreigabeBenutzer = value;
    }
    public string DkiFreigabePasswort {
      get => dkiFreigabePasswort;
      set => dkiFreigabePasswort = value;
    }
    public string DkiDomaine {
      get => dkiDomaine; 
      set => dkiDomaine = value;
    }
    public string DkiFreigabe {
      get => dkiFreigabe;
      set => dkiFreigabe = value;
    }
    public string DkiGruppe {
      get => dkiGruppe;
      set => dkiGruppe = value;
    }

    /// <summary>
    /// Backed by the field commented as the NSSM password.
    /// </summary>
    public string DkiPcwPasswort {
      get => dkiPcwPasswort;
      set => dkiPcwPasswort = value;
    }

    //Eingabe: Gruppe zum PC-Wächter
    private string dkiGruppe = "";
    //Eingabe: Freigabe zu \\NAS\TORVETO-Freigabe
    private string dkiFreigabe = "";
    //Eingabe: Domaine
    private string dkiDomaine = "";
    //Eingabe: Freigabe Benutzer
    private string dkiFreigabeBenutzer = "";
    //Eingabe: Freigabe Passwort
    private string dkiFreigabePasswort = "";
    //Eingabe: DKI Login Benutzer für den Install
    private string dkiLogonDkiBenutzer = "";
    //Eingabe: DKI Login Passwort für den Install
    private string dkiLogonDkiPasswort = "";
    //Eingabe: Local Admin Benutzer
    private string dkiLogonStandardBenutzer = "";
    //Eingabe: Local Admin Passwort
    private string dkiLogonStandardPasswort = "";
    //Eingabe Product Key für Installation
    private string dkiProduktKey = "";
    //Eingabe NSSM-Password
    private string dkiPcwPasswort = "";
  }
}
