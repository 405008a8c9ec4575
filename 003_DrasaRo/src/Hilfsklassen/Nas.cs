/*
 * Holds the share path, user and password as plain strings; NetUseCmd writes all three into one
 * net use line.
 */
namespace DrasaRo.Hilfsklassen
{
    /// <summary>
    /// The TORVETO share and its credentials.
    /// </summary>
    public class Nas
    {
        public string NasFreigabe { get; set; }
        public string NasBenutzer { get; set; }
        public string NasPasswort { get; set; }

        public Nas(string freigabe, string benutzer, string passwort)
        {
            NasFreigabe = freigabe;
            NasBenutzer = benutzer;
            NasPasswort = passwort;
        }
    }
}
