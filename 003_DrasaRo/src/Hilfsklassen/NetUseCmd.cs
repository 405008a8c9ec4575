using System.IO;

namespace DrasaRo.Hilfsklassen
{
    /// <summary>
    /// Writes the .cmd with which the booted client connects the TORVETO share.
    /// </summary>
    public class NetUseCmd
    {
        public NetUseCmd(string pathCmd, Nas nas)
        {
            File.WriteAllLines(pathCmd, new string[] {
                "@echo off",
                string.Format("net use {0} {1} /user:{2}", nas.NasFreigabe, nas.NasPasswort, nas.NasBenutzer)
            });
        }
    }
}
