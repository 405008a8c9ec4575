using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using static SQL_Library.Typ;

namespace TORVETO
{
    /// <summary>
    /// Liest die Windows-Versionen eines Imageordners aus dem XML-Teil der install.wim (oder
    /// install.esd) im Ordner sources.
    /// </summary>
    public static class Check_ISO
    {
        // The WIM header: the XML data resource header (size in 7 bytes, flags, offset) sits at
        // byte 72, after the tag, sizes, flags, GUID, part numbers, image count and lookup table.
        private const int OffsetXmlData = 72;

        /// <summary>
        /// Adds one entry per image of the archive; a folder without an archive, or one that
        /// cannot be read, adds none.
        /// </summary>
        public static void Get_WinImageInfo(ref List<TabelleWinImageInfo> list, string path)
        {
            string wim = Path.Combine(path, "sources", "install.wim");
            if (!File.Exists(wim)) wim = Path.Combine(path, "sources", "install.esd");
            if (!File.Exists(wim)) return;

            try
            {
                string xml;
                using (var reader = new BinaryReader(File.OpenRead(wim)))
                {
                    if (Encoding.ASCII.GetString(reader.ReadBytes(5)) != "MSWIM") return;
                    reader.BaseStream.Position = OffsetXmlData;
                    long size = reader.ReadInt64() & 0x00FFFFFFFFFFFFFF;
                    long offset = reader.ReadInt64();
                    reader.BaseStream.Position = offset;
                    xml = Encoding.Unicode.GetString(reader.ReadBytes((int)size)).TrimStart('\uFEFF');
                }

                var doc = new XmlDocument();
                doc.LoadXml(xml);
                foreach (XmlElement image in doc.SelectNodes("/WIM/IMAGE"))
                {
                    var ds = new TabelleWinImageInfo();
                    ds.Index = image.GetAttribute("INDEX");
                    ds.Name = image.SelectSingleNode("NAME")?.InnerText ?? string.Empty;
                    ds.Beschreibung = image.SelectSingleNode("DESCRIPTION")?.InnerText ?? string.Empty;
                    ds.Version = string.Format("{0}.{1}.{2}",
                        image.SelectSingleNode("WINDOWS/VERSION/MAJOR")?.InnerText,
                        image.SelectSingleNode("WINDOWS/VERSION/MINOR")?.InnerText,
                        image.SelectSingleNode("WINDOWS/VERSION/BUILD")?.InnerText);
                    ds.Achitektur = Architektur(image.SelectSingleNode("WINDOWS/ARCH")?.InnerText);
                    list.Add(ds);
                }
            }
            catch (Exception)
            {
                // A damaged archive gives no versions, as a folder without one does.
            }
        }

        /// <summary>
        /// The processor numbers of the image XML: 0 x86, 9 x64, 12 arm64.
        /// </summary>
        private static string Architektur(string arch)
        {
            switch (arch)
            {
                case "0": return "x86";
                case "9": return "x64";
                case "12": return "arm64";
                default: return arch ?? string.Empty;
            }
        }
    }
}
