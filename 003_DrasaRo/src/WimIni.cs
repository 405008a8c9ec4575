/*
 * Fills the local and share VarImagePE records for the x64 and x86 WinPE images. Each image path
 * comes from the local TORVETO versions INI. A named INI file is pulled out of that image with
 * DKSzipFile.SevenZip_GetDatei, and its Version and Set sections give the image and WinPE
 * versions, the offset, the length and the start and end strings. pathDateiIni is switched between
 * the versions INI and the extracted file, so the order of assignments and reads matters.
 */
using System;
using System.IO;
using System.Collections.Generic;
using static DKI_Library.TypDKI;
using LanriRia;
using DrasaRo.Hilfsklassen;

namespace DrasaRo
{
    public class WimIni : IniFile
    {
        private VarImagePE varImagePE_Local;
        private VarImagePE varImagePE_Share;

        public WimIni()
        {
        }

        public VarImagePE VarImagePE_Share
        {
            get { return varImagePE_Share; }
            set { varImagePE_Share = value; }
        }

        public VarImagePE VarImagePE_Local
        {
            get { return varImagePE_Local; }
            set { varImagePE_Local = value; }
        }

        /// <summary>
        /// Reads and writes the same share record as VarImagePE_Share.
        /// </summary>
        public VarImagePE VarImagePE_Share1
        {
            get { return varImagePE_Share; }
            set { varImagePE_Share = value; }
        }

        /// <summary>
        /// This and the next property read and write the x86 and x64 entries inside the share
        /// record.
        /// </summary>
        public Architerktur VarImagePE_Share_x86
        {
            get { return varImagePE_Share.x86; }
            set { varImagePE_Share.x86 = value; }
        }

        public Architerktur VarImagePE_Share_x64
        {
            get { return varImagePE_Share.x64; }
            set { varImagePE_Share.x64 = value; }
        }

        /// <summary>
        /// Local images are read before share images, and x64 before x86 in each. The first failure
        /// stops the run and datei then names the INI file being read; on success datei holds the
        /// x86 file name.
        /// </summary>
        public bool Init(string pathShare, out string datei)
        {
            if(!Init_Local(out datei))
                return false;

            if(!Init_Share(pathShare, out datei))
                return false;

            return true;
        }

        private bool Init_Local(out string datei)
        {
            string pathLocal = DKS_File.application_getVerzeichnisDKI();
            pathDateiIni = Path.Combine(DKS_File.application_getVerzeichnisDKI(), Ressource.Dateinamen.INI_TORVETO_Versions);
            // Template paths use the PfadVorlage key and sit under the application's DKI
            // directory. Init_Share uses the Pfad key under the given share path instead.
            string pfadItem = IniReadValue(Ressource.VersionIni.Sektion_winpe10_x64, Ressource.VersionIni.Key_PfadVorlage, string.Empty);
            varImagePE_Local.x64.Path = Path.Combine(pathLocal, pfadItem);

            pfadItem = IniReadValue(Ressource.VersionIni.Sektion_winpe10_x86, Ressource.VersionIni.Key_PfadVorlage, string.Empty);
            varImagePE_Local.x86.Path = Path.Combine(pathLocal, pfadItem);

            datei = Ressource.Dateinamen.INI_winpe10_x64;
            if (!Init_SetVar(datei, ref varImagePE_Local.x64))
                return false;
            datei = Ressource.Dateinamen.INI_winpe10_x86;
            if (!Init_SetVar(datei, ref varImagePE_Local.x86))
                return false;

            return true;
        }

        private bool Init_Share(string pathShare, out string datei)
        {
            pathDateiIni = Path.Combine(DKS_File.application_getVerzeichnisDKI(), Ressource.Dateinamen.INI_TORVETO_Versions);
            string pfadItem = IniReadValue(Ressource.VersionIni.Sektion_winpe10_x64, Ressource.VersionIni.Key_Pfad, string.Empty);
            varImagePE_Share.x64.Path = Path.Combine(pathShare, pfadItem);

            pfadItem = IniReadValue(Ressource.VersionIni.Sektion_winpe10_x86, Ressource.VersionIni.Key_Pfad, string.Empty);
            varImagePE_Share.x86.Path = Path.Combine(pathShare, pfadItem);

            datei = Ressource.Dateinamen.INI_winpe10_x64;
            if (!Init_SetVar(datei, ref varImagePE_Share.x64))
                return false;
            datei = Ressource.Dateinamen.INI_winpe10_x86;
            if (!Init_SetVar(datei, ref varImagePE_Share.x86))
                return false;

            return true;
        }

        private bool Init_SetVar(string nameFile, ref Architerktur isoVer)
        {
            var pathLocal = Path.Combine(DKS_File.application_getVerzeichnisDKI(), nameFile);
            // The earlier copy at the path read below is removed first, so the values cannot come
            // from a file left by another image.
            DKS_File.fileDelete(pathLocal);

            // If extraction fails, the image path is shown through DksMBox.Meldung and false is
            // returned.
            if (!DKSzipFile.SevenZip_GetDatei(isoVer.Path, nameFile))
            {
                DksMBox.Meldung("path = " + isoVer.Path);
                return false;
            }

            pathDateiIni = pathLocal;
            List<string> ini_Section_Wim_Set = GetKeys(Ressource.Wim.Section_Set);
            // A blank first key in the Set section counts as an unusable file and fails.
            if (ini_Section_Wim_Set[0].Trim() == String.Empty)
            {
                return false;
            }

            // Because isoVer is passed by ref, these writes land directly in the x64 or x86 entry
            // of the stored record.
            isoVer.DateiName = Path.GetFileName(isoVer.Path);
            isoVer.VerImage = IniReadValue(Ressource.Wim.Section_Version, Ressource.Wim.Key_Image, string.Empty);
            isoVer.VerWinPe = IniReadValue(Ressource.Wim.Section_Version, Ressource.Wim.Key_WinPe, string.Empty);

            isoVer.Offset = Get_Int64(Ressource.Wim.Section_Set, Ressource.Wim.Key_Offset);
            isoVer.Laenge = Get_Int32(Ressource.Wim.Section_Set, Ressource.Wim.Key_Laenge);

            isoVer.StrStart = IniReadValue(Ressource.Wim.Section_Set, Ressource.Wim.Key_StrStart, string.Empty);
            isoVer.StrEnd = IniReadValue(Ressource.Wim.Section_Set, Ressource.Wim.Key_StrEnd, string.Empty);


            return true;
        }
    }
}
