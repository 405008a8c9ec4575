// Stand-in for the Windows Script Host shell object (COM, Windows only), compiled into DrasaRo:
// CreateShortcut gives a shortcut whose Save writes a plain text file at its path holding the
// target path, in place of a binary .lnk.
namespace IWshRuntimeLibrary
{
    using System.IO;

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            public WshShortcut(string fullName)
            {
                FullName = fullName;
            }

            public string FullName { get; private set; }

            public string TargetPath { get; set; }

            public void Save()
            {
                File.WriteAllText(FullName, TargetPath);
            }
        }
    }
}
