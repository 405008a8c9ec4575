using System;
using System.Collections.Generic;

namespace LanriRia
{
    /// <summary>
    /// Angaben aus Windows-Installer-Paketen (.msi)
    /// </summary>
    public class DksMSI
    {
        /// <summary>
        /// True when the ProductVersion of the .msi is one of versions. The Property table is read
        /// with msitools' "msiinfo export"; a missing or unreadable file gives false.
        /// </summary>
        public static bool Check_ProduktVersion(string msiPath, List<string> versions)
        {
            string version = ProduktVersion_Get(msiPath);
            return version != null && versions != null && versions.Contains(version);
        }

        private static string ProduktVersion_Get(string msiPath)
        {
            if (!DKS_File.fileExists(msiPath)) return null;
            string output, error;
            try
            {
                if (DRANODOR_Programm.Start("msiinfo", string.Format("export \"{0}\" Property", DKSzipFile.Pfad_Extern(msiPath)), out output, out error, -1) != 0)
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
            // Rows are "Property<TAB>Value", after two header lines.
            foreach (string line in output.Split('\n'))
            {
                string[] field = line.TrimEnd('\r').Split('\t');
                if (field.Length == 2 && field[0] == "ProductVersion") return field[1];
            }
            return null;
        }
    }
}
