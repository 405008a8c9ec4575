/*
 * Reads a whole text file in the given encoding into one string with CRLF line ends, adding an
 * extra blank line before each line that starts with "[" so bracketed headers stand apart.
 */
using System.Text;
using System.IO;
using System;

namespace TORVETO
{
    public class QUATEREX_ShowDatei
    {
        private Encoding encoding = Encoding.UTF8;

        public QUATEREX_ShowDatei()
        {
        }

        public string Get_DateiGesamt(string pathDatei, Encoding encoding)
        {
            String strShow = string.Empty;   // Initializing
            try
            {
                using (StreamReader objStream = new StreamReader(pathDatei, encoding))
                {
                    string strLine;
                    while ((strLine = objStream.ReadLine()) != null)
                    {
                        if (strLine.Length > 0 && strLine.Substring(0, 1) == "[")
                            strShow = strShow + "\r\n";
                        strShow = strShow + strLine + "\r\n";
                    }
                    return strShow;
                }
            }
            catch (Exception)
            {
                // On a read error the text gathered so far is returned, which is empty if the file
                // could not be opened.
                return strShow;
            }
        }
    }
}
