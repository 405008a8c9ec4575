/*
 * Loads the TORVETO versions INI into a list of Datei records and compares each file's required
 * version, VersionSoll, with the version found on the share and in the local template directory.
 * Init must run first. It reads the section names listed under DATEIEN, fills one record per name,
 * and picks how to find the actual versions from each section's search key. Dateien_Check_Freigabe
 * and Dateien_Check_Vorlage then collect mismatching records, and Dateien_Bereinigen deletes
 * flagged files on the share. ImageName must be set before Init to be put into paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using DrasaRo.Hilfsklassen;
using DrasaRo.Ressource;
using LanriRia;
using DrasaRo.Dateien;
using static DKI_Library.TypDKI;

namespace DrasaRo
{
    /// <summary>
    /// Lede TORVETOVersions.ini Datei
    /// </summary>
    public class VersionenIni : IniFile
    {
        private string pfadTORVETOFreigabe;
        private List<Datei> _listDateien;
        private string[] isoFiles = new string[0];
        private string _imageName = null;
        /// <summary>
        /// Each Dateien_Check_Freigabe call replaces this list with a new one, so a reference taken
        /// earlier keeps the old contents.
        /// </summary>
        private List<Datei> _resultCheckFreigabe = new List<Datei>();
        /// <summary>
        /// Dateien_Check_Vorlage empties this list in place, so a list obtained from
        /// ResultCheckVorlage is cleared by the next check.
        /// </summary>
        private List<Datei> _resultCheckVorlage = new List<Datei>();
        private List<string> AllFiles = new List<string>();

        public List<Datei> ResultCheckFreigabe
        {
            get { return _resultCheckFreigabe; }
            set { _resultCheckFreigabe = value; }
        }

        public List<Datei> ResultCheckVorlage
        {
            get { return _resultCheckVorlage; }
            set { _resultCheckVorlage = value; }
        }

        public List<Datei> ListDateien
        {
            get { return _listDateien; }
            set { _listDateien = value; }
        }

        public string ImageName
        {
            get { return _imageName; }
            set { _imageName = value; }
        }



        public string PfadTORVETOFreigabe
        {
            get { return pfadTORVETOFreigabe; }
            set { pfadTORVETOFreigabe = value; }
        }


        /// <summary>
        /// pfadTORVETOFreigabe may be null. Standard versions on the share then read as -1, and
        /// Dateien_Bereinigen needs it set.
        /// </summary>
        public VersionenIni(string pathVersionIni, string pfadTORVETOFreigabe = null)
        {
            // All later IniReadValue and GetKeys calls in this class read this file.
            pathDateiIni = pathVersionIni;
            this.pfadTORVETOFreigabe = pfadTORVETOFreigabe;
        }


        /// <summary>
        /// Returns the keys of DATEIEN, which Init treats as the names of the per-file sections.
        /// </summary>
        public List<string> getAllKeys()
        {
            return GetKeys(ConstDKI.TORVETO.INI_Version.Sektion.DATEIEN);
        }

        /// <summary>
        /// Zu bereinigende Dateien löschen
        /// </summary>
        public void Dateien_Bereinigen(ref List<string> listBereinigt)
        {
            // Needs Init to have filled _listDateien. Only records with Bereinigen set are
            // handled. A file is added to the caller's list only when it existed and is gone after
            // File.Delete; entries already in that list are kept.
            foreach (var dateiItem in _listDateien)
            {
                if (!dateiItem.Bereinigen)
                    continue;

                string pathDatei = Path.Combine(pfadTORVETOFreigabe, dateiItem.Pfad);
                if (File.Exists(pathDatei))
                {
                    File.Delete(pathDatei);
                    if (!File.Exists(pathDatei))
                        listBereinigt.Add(dateiItem.Pfad);
                }
            }
        }

        public void Init(VarImagePE varImagePE_Local, VarImagePE varImagePE_Share)
        {
            try
            {
                // Each call starts a fresh list, so records from an earlier Init are dropped.
                _listDateien = new List<Datei>();
                List<string> listVersionIniSection = GetKeys(ConstDKI.TORVETO.INI_Version.Sektion.DATEIEN);

                foreach (string section in listVersionIniSection)
                {
                    Datei datei = new Datei();
                    datei.Name = section;
                    // A missing length reads as 0. A non-numeric one makes Convert.ToInt64 throw,
                    // and the catch at the end rethrows it, leaving only the records read so far
                    // in the list.
                    datei.Lng = Convert.ToInt64(IniReadValue(section, VersionIni.Key_DateilLng, "0"));
                    datei.Url = IniReadValue(section, VersionIni.Key_URL, String.Empty);
                    datei.VersionDownload = IniReadValue(section, VersionIni.Key_VersionDownload, String.Empty);

                    // HdgOS stays true unless the key holds exactly the disable value, and
                    // Bereinigen stays false unless it holds exactly the enable value; any other
                    // text keeps the default.
                    datei.HdgOS = true;
                    string buff = IniReadValue(section, VersionIni.Key_HGDos, VersionIni.Value_Enable);
                    if (buff == VersionIni.Value_Disable)
                        datei.HdgOS = false;

                    datei.Bereinigen = false;
                    buff = IniReadValue(section, VersionIni.Key_Bereinigen, VersionIni.Value_Disable);
                    if (buff == VersionIni.Value_Enable)
                        datei.Bereinigen = true;

                    datei.Pfad = IniReadValue(section, VersionIni.Key_Pfad, "");
                    // The image-name placeholder is filled only when ImageName was set before
                    // Init; otherwise the path keeps the placeholder text.
                    if(datei.Pfad.Contains(VersionIni.Value_IMAGE_NAME))
                    {
                        if(_imageName != null)
                            datei.Pfad = datei.Pfad.Replace(VersionIni.Value_IMAGE_NAME, _imageName);
                    }

                    datei.PfadVorlage = IniReadValue(section, VersionIni.Key_PfadVorlage, "");

                    // An empty template path marks the file as having no template copy.
                    datei.Vorlage = true;
                    if (datei.PfadVorlage.Equals(""))
                        datei.Vorlage = false;

                    try
                    {
                        datei.VersionSoll = IniReadValue(section, VersionIni.Key_VersionSoll, "");
                    }
                    catch
                    {
                        // Falls back to -1 only if the read itself throws; a missing key gives an
                        // empty string.
                        datei.VersionSoll = "-1";
                    }

                    string search = IniReadValue(section, VersionIni.Key_VersionIstSearch, "");
                    switch (search)
                    {
                        // Standard reads the version line from the file on the share and from the
                        // template copy under the application's DKI directory.
                        case ConstDKI.TORVETO.INI_Version.Value.SEARCH_STANDARD:
                            datei.VersionIstFreigabe = getVersion_Standard_Freigabe(datei.Pfad);
                            datei.VersionIstVorlage = getVersion_Standard_Vorlage(datei.PfadVorlage);
                            break;

                        // Image copies VersionSoll as the share version, so the share check
                        // passes, and takes the template version from the _v part of the template
                        // file name.
                        case ConstDKI.TORVETO.INI_Version.Value.SEARCH_IMAGE:
                            datei.VersionIstFreigabe = datei.VersionSoll;
                            datei.VersionIstVorlage = getVersion_Image_Vorlage(datei.PfadVorlage);
                            break;

                        // Wim takes the image versions from the two VarImagePE records for the two
                        // WinPE sections. Any other Wim section gets VersionSoll for the share and
                        // no template version here.
                        case ConstDKI.TORVETO.INI_Version.Value.SEARCH_WIM:
                            datei.VersionIstFreigabe = datei.VersionSoll;
                            if (section == VersionIni.Sektion_winpe10_x86)
                            {
                                datei.VersionIstVorlage = varImagePE_Local.x86.VerImage;
                                datei.VersionIstFreigabe = varImagePE_Share.x86.VerImage;
                            }
                            else if (section == VersionIni.Sektion_winpe10_x64)
                            {
                                datei.VersionIstVorlage = varImagePE_Local.x64.VerImage;
                                datei.VersionIstFreigabe = varImagePE_Share.x64.VerImage;
                            }
                            else
                                datei.VersionIstFreigabe = datei.VersionSoll;

                            break;

                        // NO sets both actual versions to VersionSoll, so neither check lists the
                        // file.
                        case ConstDKI.TORVETO.INI_Version.Value.SEARCH_NO:
                            datei.VersionIstFreigabe = datei.VersionSoll;
                            datei.VersionIstVorlage = datei.VersionSoll;
                            break;

                        // An unknown or empty search value sets the share version to the version
                        // error text.
                        default:
                            datei.VersionIstFreigabe = VersionIni.Error_Version;
                            break;
                    }
                   _listDateien.Add(datei);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Needs Init first. Versions are compared as exact strings, so 3.5 against 3.50 is a
        /// mismatch. With ist true, mismatching files whose HdgOS is false are skipped. Listed
        /// records get VersionOKFreigabe false, and matching ones are left as they are. Returns
        /// true only when nothing is listed.
        /// </summary>
        public bool Dateien_Check_Freigabe(bool ist)
        {
            _resultCheckFreigabe = new List<Datei>();

            foreach (var dateiItem in _listDateien)
            {
                // gleich
                if (dateiItem.VersionIstFreigabe == dateiItem.VersionSoll)
                    continue;

                //Dateien die nicht von DKI selbst abhängig sind (z.B. Virenscanner)
                if (ist)
                {
                    if (!dateiItem.HdgOS)
                    {
                        continue;
                    }
                }

                dateiItem.VersionOKFreigabe = false;
                _resultCheckFreigabe.Add(dateiItem);
            }
            if (_resultCheckFreigabe.Count > 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Runs the same comparison against the template version, without the HdgOS filter, and
        /// marks listed records with VersionOKVorlage false.
        /// </summary>
        public bool Dateien_Check_Vorlage()
        {
            _resultCheckVorlage.Clear();
            // The share result list is replaced by an empty one here, so ResultCheckFreigabe has
            // to be read before this check is called.
            _resultCheckFreigabe = new List<Datei>();

            foreach (var dateiItem in _listDateien)
            {
                // gleich
                if (dateiItem.VersionIstVorlage == dateiItem.VersionSoll)
                    continue;

                dateiItem.VersionOKVorlage = false;
                _resultCheckVorlage.Add(dateiItem);
            }
            if (_resultCheckVorlage.Count > 0)
                return false;
            else
                return true;
        }


        private string getVersion_Standard_Freigabe(string pfadRelativ)
        {
            // Without a share path the version is -1, which mismatches any VersionSoll other than
            // -1.
            if (string.IsNullOrEmpty(pfadTORVETOFreigabe))
                return "-1";
            string pfad = Path.Combine(pfadTORVETOFreigabe, pfadRelativ);
            return getVersion_Standard(pfad);
        }

        private string getVersion_Standard_Vorlage(string pfadRelativ)
        {
            string pfad = Path.Combine(DKS_File.application_getVerzeichnisDKI(), pfadRelativ);
            return getVersion_Standard(pfad);
        }


        /// <summary>
        /// Returns the trimmed text between the first [ and ] on the first line that contains
        /// TORVETO_FILE_VERSION, e.g. "$TORVETO_FILE_VERSION$ = [3.5]; Version" gives 3.5. An unreadable
        /// file, no such line, or a failed cut gives the file error version.
        /// </summary>
        private string getVersion_Standard(string pfad)
        {
            string zeileIni = "";

            StreamReader file;
            try
            {
                // Any failure to open the file, such as a missing path, returns the file error
                // version.
                file = new StreamReader(pfad);
            }
            catch
            {
                return VersionIni.Error_VersionDatei;
            }

            while ((zeileIni = file.ReadLine()) != null)
            {
                // Only the first line containing the marker is examined; every branch below
                // returns, so later lines are never read.
                if (zeileIni.Contains("TORVETO_FILE_VERSION"))
                {
                    try
                    {
                        //DKI: TORVETOConfig.ini -> "$TORVETO_FILE_VERSION$ = [3.5]; Version; 07.03.2018
                        int start = zeileIni.IndexOf("[");
                        // With no [ the start is -1, so the cut begins at column 0 and returns the
                        // trimmed text before the ]. A ] before the [ gives a negative length, so
                        // Substring throws and the catch returns the error version.
                        int end = zeileIni.IndexOf("]");
                        string version = zeileIni.Substring(start + 1, end - start - 1);
                        version = version.Trim();
                        file.Close();
                        return version;
                    }
                    catch (Exception ex)
                    {
                        file.Close();
                        Console.WriteLine(ex.Message);
                        return VersionIni.Error_VersionDatei;
                    }
                }
            }
            file.Close();
            return VersionIni.Error_VersionDatei;
        }


        private string getVersion_Image_Vorlage(string pfadRelativ)
        {
            // A missing template file gives the general version error, not the file error used by
            // the Standard search.
            string pathDatei = Path.Combine(DKS_File.application_getVerzeichnisDKI(), pfadRelativ);
            if( !File.Exists(pathDatei) )
                return VersionIni.Error_Version;

            string version = getVersion_Image_Datei(pathDatei);
            return version;
        }

        private string getVersion_Image_Datei(string datei)
        {
            // Takes the text after the first _v in the name without its extension, so
            // winpe_x64_v2.1.wim gives 2.1. With no _v, IndexOf gives -1, start becomes 1, and the
            // name minus its first character is returned.
            string buffDatei = Path.GetFileNameWithoutExtension(datei);
            try
            {
                int start = buffDatei.IndexOf("_v") + 2;
                int lng = buffDatei.Length - start;
                string version = buffDatei.Substring(start, lng);
                return version;
            }
            catch
            {
                return VersionIni.Error_Version;
            }
        }
    }
}
