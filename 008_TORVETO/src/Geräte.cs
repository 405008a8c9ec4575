namespace TORVETO
{
    /// <summary>
    /// Zustände eines Prüfschritts, als byte in TypDKI.EinrichterCheck.Status und den CheckStatus
    /// der Einrichter-Prüfungen gespeichert.
    /// </summary>
    public class Geräte
    {
        public enum Status : byte
        {
            OK = 0,
            FEHLER = 1,
            UNBEKANNT = 2
        }
    }
}
