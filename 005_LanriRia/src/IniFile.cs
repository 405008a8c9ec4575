using System.Collections.Generic;

namespace LanriRia
{
    /// <summary>
    /// Base class of the INI files that switch between several files: set pathDateiIni, then
    /// read or write; each call goes to MiriLia.IniFile on the file named at that moment.
    /// </summary>
    public class IniFile
    {
        public string pathDateiIni;

        public IniFile()
        {
        }

        public string IniReadValue(string section, string key, string defaultValue)
        {
            return new MiriLia.IniFile(pathDateiIni).IniReadValue(section, key, defaultValue);
        }

        public void IniWriteValue(string section, string key, string value)
        {
            new MiriLia.IniFile(pathDateiIni).IniWriteValue(section, key, value);
        }

        /// <summary>
        /// Keys of the section; { "" } when it has none.
        /// </summary>
        public List<string> GetKeys(string section)
        {
            return new List<string>(new MiriLia.IniFile(pathDateiIni).IniReadKeys(section));
        }

        /// <summary>
        /// Hexadecimal value of the key, -1 when it is missing or not a number.
        /// </summary>
        public long Get_Int64(string section, string key)
        {
            return new MiriLia.IniFile(pathDateiIni).Get_Int64(section, key);
        }

        public int Get_Int32(string section, string key)
        {
            return new MiriLia.IniFile(pathDateiIni).Get_Int32(section, key);
        }
    }

    /// <summary>
    /// The name under which the callers use MiriLia.IniFile.
    /// </summary>
    public class DKSIniFile : MiriLia.IniFile
    {
        public DKSIniFile(string path) : base(path)
        {
        }
    }
}
