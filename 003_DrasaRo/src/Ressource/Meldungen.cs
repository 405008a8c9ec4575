namespace DrasaRo.Ressource
{
    /// <summary>
    /// Copy errors; {0} is a line break, {1} the original message.
    /// </summary>
    public class Fehlermeldungen
    {
        public const string Fehler_Kopieren_TORVETO_Freigabe = "Beim Kopieren auf die TORVETO-Freigabe ist ein Fehler aufgetreten!{0}{1}";
        public const string Fehler_Kopieren_DKI = "Beim Kopieren der DKI-Setupdatei ist ein Fehler aufgetreten!{0}{1}";
    }

    /// <summary>
    /// Status texts sent through the StatusChanged event.
    /// </summary>
    public class UpdateMeldungen
    {
        public const string EingabenPruefen = "Prüfe die Eingaben";
        public const string EinstellungenSchreiben = "Schreibe die Einstellungen auf das NAS";
    }

    /// <summary>
    /// Step names in the client's install log on the share; each step writes a line
    /// "name=return code".
    /// </summary>
    public class LogMeldungen
    {
        public const string PcNameAuslesen = "PC-Name auslesen";
        public const string PcNameAendern = "PC-Name aendern";
        public const string BenutzerAnlegen = "Benutzer anlegen";
        public const string NetzwerkZuordnen = "Netzwerk zuordnen";
        public const string DesktopIcons = "Desktop-Icons setzen";
        public const string WindowsAktivieren = "Windows aktivieren";
        public const string HDGUARD = "HDGUARD installieren";
        public const string PCWAECHTER = "PC-Waechter installieren";
        public const string UEFIbootOrder = "UEFI-Bootreihenfolge setzen";
        public const string DomainJoin = "Domaenenbeitritt";
    }
}
