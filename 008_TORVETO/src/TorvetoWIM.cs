/*
 * Reads and writes a fixed 176-byte block of cmd "SET" lines stored at a given offset inside the
 * WinPE image files of both architectures (x86, x64). Write_Settings_MakeCMD builds the block from
 * the global share name, user and password. Write_Settings first confirms that the marker text
 * StrStart sits at the offset, then overwrites the block in place. Init reads the current block of
 * both images back and sets Check flags that show whether each image still matches the database.
 */
using TORVETO.RESOURCE;
using static DKI_Library.TypDKI;
using static SQL_Library.Typ;
using System;
using System.IO;
using System.Text;

namespace TORVETO
{
    public class TorvetoWIM
    {
        /// <summary>
        /// Exact size of the settings block in the image; building and reading both use this
        /// length, so writing always replaces the same byte range.
        /// </summary>
        private const int BUFFER_LNG = 176;

        /// <summary>
        /// The block is a cmd fragment: "rem" lines frame it and variables s0 to s4 carry the
        /// version, debug flag, share, user and password.
        /// </summary>
        private const string SET_START = "rem TORVETO_SET0";
        private const string SET_VER = "SET s0=20";
        private const string SET_DEBUG = "SET s1=";
        private const string SET_SHARE = "SET s2=";
        private const string SET_SHARE_USER = "SET s3=";
        private const string SET_SHARE_PASSWORD = "SET s4=";
        private const string SET_END = "rem TORVETO_SET1";

        private string strNL = "\r\n";
        /// <summary>
        /// Splitting on both CR and LF leaves empty entries between them; they match no SET prefix
        /// and are skipped.
        /// </summary>
        private char[] charNL = new char[] { '\r', '\n' };

        public TorvetoWIM() { }

        /// <summary>
        /// globale isoIni übernehmen
        /// ISO-Buffer mit Setup-Dateien lesen
        /// prüfen, ob isoIni mit ISO-Installtion übereinstimmt
        /// 
        /// false: bei Ja/Nein-Abfrage von isoINI ausgehen
        ///        bei Go von ISO-Buffer Einstellungen ausgehen
        /// </summary>
        /// <returns></returns>
        public bool Init(ref string message)
        {
            try
            {
                // ti.wimIni.Init gets the global share name; on failure shareNew is put into the
                // error message.
                if (!ti.wimIni.Init(ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name, out string shareNew))
                {
                    message = string.Format(ti.ResourceRepace(Resource_Errors.STR_062_ISOSettingNoFound), shareNew);
                    return false;
                }
                // The settings structure is read into a local, both architecture entries are
                // filled by ref, and the result is assigned back to ti.wimIni.VarImagePE_Share.
                VarImagePE x = ti.wimIni.VarImagePE_Share;

                // WIM-Einstellungen in die Taballe x (86, 64) schreiben
                Read_Settings(ref x.x86);
                Read_Settings(ref x.x64);

                // The checks run after Read_Settings because they compare the values just read
                // from the images.
                Init_SetCheck(ref x.x86);
                Init_SetCheck(ref x.x64);

                ti.wimIni.VarImagePE_Share = x;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ARCH mit DB vergleichen
        /// CheckShare    = true wenn gleich
        /// CheckUser     = true wenn gleich
        /// CheckPassword = true wenn gleich
        /// </summary>
        /// <param name="isoVer">Tabelle ISO</param>
        private void Init_SetCheck(ref Architerktur isoVer)
        {
            // Each flag starts true and becomes false on a difference, giving per-field match
            // information against the database.
            isoVer.CheckShare = true;
            if (isoVer.Share != ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name) isoVer.CheckShare = false;

            isoVer.CheckUser = true;
            string user = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer;
            string domain = ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Domäne;
            // The user is combined with the domain through ti.Share_User_Set, the same way
            // Write_Settings_MakeCMD builds it, so both sides compare in the same form.
            user = ti.Share_User_Set(domain, user);
            if (isoVer.ShareUser != user) isoVer.CheckUser = false;

            isoVer.CheckPassword = true;
            if (isoVer.SharePassword != ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Kennwort) isoVer.CheckPassword = false;

            return;
        }

        /// <summary>
        /// The image must exist, and the bytes at Offset must equal StrStart, before anything is
        /// written there.
        /// </summary>
        private bool Check_ISO(Architerktur ver, ref string message)
        {
            // prüfen ob Setup da ist
            if (!LanriRia.DKS_File.fileExists(ver.Path))
            {
                message = string.Format(ti.ResourceRepace(Resource_Errors.STR_060_ISO_FileNoFound), ver.Path);
                return false;
            }

            // prüfen ob ISO-Ordner übereinstimmt
            if (!Check_Str(ver.Path, ver.StrStart, ver.Offset))
            {
                message = string.Format(ti.ResourceRepace(Resource_Errors.STR_061_ISOFileError), ver.Path);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prüfe WIM-String
        /// </summary>
        /// <param name="path"></param>
        /// <param name="strCheck"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool Check_Str(string path, string strCheck, long offset)
        {
            // An empty or all-blank marker skips the check and counts as a match.
            if (strCheck.Trim() == String.Empty)
                return true;

            // Reads exactly as many bytes as the marker has characters and compares them as one
            // char per byte.
            byte[] buffer1 = new byte[strCheck.Length];
            Buffer_Read(ref buffer1, offset, path);

            string strCheck1 = Buffer_In_Str(buffer1);
            return strCheck1.Equals(strCheck);                  // Strings vergleichen
        }

        /// <summary>
        /// On a write failure, the exception text from Buffer_Write is wrapped into the resource
        /// message together with the image file name.
        /// </summary>
        public bool Write_Settings(Architerktur iso, byte[] buffer, ref string message)
        {
            if (!LanriRia.DKS_File.fileExists(iso.Path))
            {
                message = string.Format(ti.ResourceRepace(Resource_Errors.STR_060_ISO_FileNoFound), iso.Path);
                return false;
            }

            // prüfen ob Setup da ist
            if (!Check_ISO(iso, ref message))
                return false;

            // Writes in place at iso.Offset; with the 176-byte block from Write_Settings_MakeCMD,
            // only that range of the file changes.
            if (!Buffer_Write(buffer, iso.Offset, iso.Path, ref message))
            {
                message = string.Format(ti.ResourceRepace(Resource_Errors.STR_065_WinPE_WR), Path.GetFileName(iso.Path), message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Variable mit Daten für WIM Settings generieren  cmd-Datei/WIM-Einstellungen generieren
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="buffer"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool Write_Settings_MakeCMD(TabelleTorvetoGlobal ds, ref byte[] buffer, ref string message)
        {
            // In cmd, a literal % must be written as %%; Read_Settings reverses this.
            string user = ds.Freigabe_Benutzer.Replace("%", "%%");
            string passw = ds.Freigabe_Kennwort.Replace("%", "%%");
            string domain = ds.Freigabe_Domäne.Replace("%", "%%");
            user = ti.Share_User_Set(domain, user);

            string[] lines = { SET_START + Environment.NewLine,
                               SET_VER + Environment.NewLine,
                               SET_DEBUG + 0 + Environment.NewLine,
                               SET_SHARE + ds.Freigabe_Name + Environment.NewLine,
                               SET_SHARE_USER + user  + Environment.NewLine,
                               SET_SHARE_PASSWORD + passw + Environment.NewLine,
                               Environment.NewLine,
                               SET_END + Environment.NewLine };

            // The fixed lines take 86 characters with two-character line breaks, leaving 90 for
            // share, user (after the domain is added) and password. Example: share "TV", user
            // "svc", password "pw" give s = 93.
            int s = 0;
            foreach (string line in lines) s += line.Length;
            if (s > BUFFER_LNG)
            {
                message = "Freigabe, Benutzer und Kennwort sind zusammen zu lang (max. " + BUFFER_LNG + " Zeichen).";
                return false;
            }
            // The padding fills the total to exactly BUFFER_LNG; in the example, 176 − 93 = 83
            // spaces.
            string lineSpace = new string(' ', BUFFER_LNG - s);

            // The blank line at index 6 already counted two characters in s, so replacing it with
            // padding plus a line break makes the block exactly 176 characters long.
            lines[6] = lineSpace + Environment.NewLine;
            buffer = new Byte[BUFFER_LNG];

            string collect = null;
            foreach (string line in lines) { collect += line; }
            ASCIIEncoding Encoding = new ASCIIEncoding();
            // ASCIIEncoding gives one byte per character and turns non-ASCII characters into '?',
            // so the buffer length is always 176.
            buffer = Encoding.GetBytes(collect);
            return true;
        }

        /// <summary>
        /// Einstellungen aus Tabelle ISO lesen
        /// </summary>
        /// <param name="iso"></param>
        public void Read_Settings(ref Architerktur iso)
        {
            // Reads the block at iso.Offset; if the read fails, the buffer stays all zero, no SET
            // line matches, and the fields keep their previous values.
            byte[] buffer = new Byte[BUFFER_LNG];
            Buffer_Read(ref buffer, iso.Offset, iso.Path);
            string collect = Buffer_In_Str(buffer);

            string[] lines = collect.Split(charNL);
            foreach (string c in lines)
            {
                if (c.IndexOf(SET_SHARE) >= 0)
                {
                    string[] retName = c.Split('=');
                    iso.Share = retName[1];
                }

                if (c.IndexOf(SET_SHARE_USER) >= 0)
                {
                    string[] retName = c.Split('=');
                    iso.ShareUser = retName[1].Replace("%%", "%");
                }
                if (c.IndexOf(SET_SHARE_PASSWORD) >= 0)
                {
                    // For the password, the split is limited to two parts, so an '=' inside the
                    // password is kept.
                    string[] retName = c.Split(new char[] { '=' }, 2);
                    iso.SharePassword = retName[1].Replace("%%", "%");
                }
            }
        }

        private bool Buffer_Read(ref byte[] buffer, long offset, string path)
        {
            try
            {
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                fs.Position = offset;
                // Read may return fewer bytes than requested near the end of the file; the rest of
                // the buffer then stays zero.
                int p = fs.Read(buffer, 0, buffer.Length);
                fs.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// FileMode.Open, FileAccess.ReadWrite
        /// </summary>
        /// <param name="path"></param>
        /// <param name="message"></param>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private bool Buffer_Write(byte[] buffer, long offset, string path, ref string message)
        {
            try
            {
                // FileMode.Open requires the image to exist and keeps its other content; only the
                // bytes from offset onward are overwritten.
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
                fs.Position = offset;
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
                return true;
            }
            catch (Exception e)
            {
                message = e.Message;
                return false;
            }
        }

        //----------------------------
        // von Dezimal in Ascii

        private string Buffer_In_Str(byte[] buffer)
        {
            // Each byte becomes the char with the same code (0 to 255); an empty buffer returns
            // null.
            string ret = null;
            foreach (Byte c in buffer)
            {
                ret += Convert.ToChar(c).ToString();
            }
            return ret;
        }

        /// <summary>
        /// Reverse of Buffer_In_Str, one byte per character; Convert.ToByte throws for characters
        /// above code 255.
        /// </summary>
        private Byte[] Str_In_Buffer(string str)
        {
            Byte[] ret = new byte[str.Length];
            int i = 0;
            foreach (char c in str)
            {
                ret[i] = Convert.ToByte(c);
                i++;
            }
            return ret;
        }
    }
}
