/*
 * Fills an Autounattend XML answer file from the settings in an InstallationEintraege object and
 * saves it back to the same file. The constructor loads the document, and Main then edits three
 * passes in a fixed order (windowsPE, oobeSystem, offline) and saves once at the end, so nothing
 * reaches disk until all three have run. Every edit finds its node by an XPath string:
 * pfadFuerKnoten builds one step with an optional predicate, and getFullPath joins the steps under
 * the "ns" prefix. The windowsPE part picks the partition layout and returns the partition ID that
 * the image-install step then writes.
 */
using DrasaRo.Hilfsklassen;
using DrasaRo.Ressource;
using static DKI_Library.TypDKI;
using static SQL_Library.Typ;
using System;


namespace DrasaRo.Dateien
{
    public class AutoUnattend
    {
        #region Felder
        /// <summary>
        /// Loaded once in the constructor and shared by every method. Main passes this same object
        /// into the pass methods, so the field and their xmlDoc parameter always refer to one
        /// document.
        /// </summary>
        private XML_Doc xmlDoc;
        private InstallationEintraege installation;
        /// <summary>
        /// Starts as the file path given to the constructor. PassWinPE_ImageInstall overwrites it
        /// with the XPath of the InstallTo PartitionID node, so getPath returns that XPath once
        /// Main has run.
        /// </summary>
        private string path;
        #endregion

        #region Eigenschaften

        public string getPath()
        {
            return path;
        }
        #endregion

        #region Konstanten

        /// <summary>
        /// Used only in the element predicates built by pfadFuerKnoten, while getFullPath writes
        /// "ns" literally. If this value changes and getFullPath does not, one path mixes two
        /// prefixes.
        /// </summary>
        private string namespaceXML = "ns";
        #endregion

        #region Konstrktoren

        public AutoUnattend(string xmlPath, InstallationEintraege installation)
        {
            xmlDoc = new XML_Doc(xmlPath, AutounattendXML.NamespaceXML);
            this.installation = installation;
            path = xmlPath;
        }
        #endregion

        #region Methoden

        #region Oeffentliche Methoden
        /// <summary>
        /// The three pass methods each address their own settings pass, so they do not overwrite
        /// each other's nodes. saveDoc must stay last, or the later edits are lost.
        /// </summary>
        public void Main()
        {
            PassWinPE_Main(xmlDoc);
            PassOobeSystem_Main(xmlDoc);
            PassOffline_Main(xmlDoc);
            xmlDoc.saveDoc();
        }
        #endregion

        #region Private Methoden

        #region PassWinPE

        /// <summary>
        /// Architecture, disk layout, image and product key are all set under the Setup component
        /// of the windowsPE pass. PassWinPE_DiskConfiguration must run before
        /// PassWinPE_ImageInstall because it returns the partition ID that the image step writes.
        /// </summary>
        private void PassWinPE_Main(XML_Doc xmlDoc)
        {
            // Pfade zu den benoetigten Knoten anlegen
            string settings = pfadFuerKnoten(AutounattendXML.SettingsName, AutounattendXML.PassName, AutounattendXML.PassWindowsPe, true);

            // With attribut true the predicate tests an attribute; for a step name X and value v
            // this gives X[@name='v'].
            string component = pfadFuerKnoten(AutounattendXML.ComponentName, "name", AutounattendXML.ComponentWindowsSetup, true);
            PassWinPE_SetProzessorArchitektur(settings, component);
            string id = PassWinPE_DiskConfiguration(settings, component);
            PassWinPE_ImageInstall(settings, component, id);
            aendereProductKey(settings, component);
        }

        /// <summary>
        /// Reused by all three passes; each caller passes its own settings and component path, so
        /// only that component's attribute changes.
        /// </summary>
        private void PassWinPE_SetProzessorArchitektur(string settings, string component)
        {
            // Architektur setzen
            string architektur;
            // Architektur64 true writes "amd64"; anything else writes "x86".
            if (this.installation.SetOS.System.Architektur64)
                architektur = "amd64";
            else
                architektur = "x86";
            // The target is the component element itself, e.g. //ns:S[@A='p']/ns:C[@name='c'] for
            // placeholder names, and not one of its children.
            xmlDoc.changeAttribut(getFullPath(new string[] { settings, component }), AutounattendXML.AttributProzessorArch, architektur);
        }

        /// <summary>
        /// Builds the CreatePartition and ModifyPartition paths for C and D, applies one of four
        /// size combinations, and returns the ID of the partition to install onto.
        /// </summary>
        private string PassWinPE_DiskConfiguration(string settings, string component)
        {
            // Disk Configuration
            // Keypunkte festlegen
            string orderC = $"{AutounattendXML.Value_DiskConfigurationOrder_BIOS_C}";
            string orderD = $"{AutounattendXML.Value_DiskConfigurationOrder_BIOS_D}";
            string installID = $"{AutounattendXML.Value_ImageInstallPartitionID_BIOS2}";
            // BIOS values are the defaults; UEFI replaces both order values and the install ID.
            if (this.installation.SetGlobal.UEFI)
            {
                orderC = $"{AutounattendXML.Value_DiskConfigurationOrder_UEFI_C}";
                orderD = $"{AutounattendXML.Value_DiskConfigurationOrder_UEFI_D}";
                installID = $"{AutounattendXML.Value_ImageInstallPartitionID_UEFI3}";
            }
            #region Vector erstellen
            // Pfade je nach Einstellungen erstellen
            string diskConfiguration = pfadFuerKnoten(AutounattendXML.KnotenDiskConfiguration);
            string disk = pfadFuerKnoten(AutounattendXML.KnotenDisk);
            string createPartitions = pfadFuerKnoten(AutounattendXML.KnotenCreatePartitions);
            // With attribut false the predicate tests a child element, so for order value n this
            // picks the CreatePartition whose ns:Order child equals n. C and D differ only in this
            // value.
            string createPartitionC = pfadFuerKnoten(AutounattendXML.KnotenCreatePartition, AutounattendXML.KnotenOrder, orderC, false);
            string createPartitionD = pfadFuerKnoten(AutounattendXML.KnotenCreatePartition, AutounattendXML.KnotenOrder, orderD, false);
            #region  create Partition : Knoten
            // The same Extend and Size step names are reused in the D paths below.
            string createExtendC = pfadFuerKnoten(AutounattendXML.KnotenExtend);
            string createSizeC = pfadFuerKnoten(AutounattendXML.KnotenSize);
            #endregion

            string modifyPartitions = pfadFuerKnoten(AutounattendXML.KnotenModifyPartitions);
            #region Modify Partition

            string modifyPartitionC = pfadFuerKnoten(AutounattendXML.KnotenModifyPartition, AutounattendXML.KnotenOrder, orderC, false);
            string modifyPartitionD = pfadFuerKnoten(AutounattendXML.KnotenModifyPartition, AutounattendXML.KnotenOrder, orderD, false);
            string modifyLabelC = pfadFuerKnoten(AutounattendXML.KnotenLabel);
            string modifyLetterC = pfadFuerKnoten(AutounattendXML.KnotenLetter);
            #endregion
            // Every path starts with settings/component/DiskConfiguration/Disk and differs only in
            // the partition element and the leaf step.
            string pathCreatePartitionC = getFullPath(new string[] { settings, component, diskConfiguration, disk, createPartitions, createPartitionC, createExtendC });
            string pathCreateSizeC = getFullPath(new string[] { settings, component, diskConfiguration, disk, createPartitions, createPartitionC, createSizeC });
            string pathModifyLabelC = getFullPath(new string[] { settings, component, diskConfiguration, disk, modifyPartitions, modifyPartitionC, modifyLabelC });
            string pathModifyLetterC = getFullPath(new string[] { settings, component, diskConfiguration, disk, modifyPartitions, modifyPartitionC, modifyLetterC });

            // These two D paths stop at the partition element itself and are removed whole when
            // the layout has no D partition.
            string pathCreateParitionD = getFullPath(new string[] { settings, component, diskConfiguration, disk, createPartitions, createPartitionD });
            string pathCreatePartitionDExtendD = getFullPath(new string[] { settings, component, diskConfiguration, disk, createPartitions, createPartitionD, createExtendC });
            string pathCreateSizeD = getFullPath(new string[] { settings, component, diskConfiguration, disk, createPartitions, createPartitionD, createSizeC });

            string pathModifyPartitionD = getFullPath(new string[] { settings, component, diskConfiguration, disk, modifyPartitions, modifyPartitionD });
            string pathModifyLabelD = getFullPath(new string[] { settings, component, diskConfiguration, disk, modifyPartitions, modifyPartitionD, modifyLabelC });
            string pathModifyLetterD = getFullPath(new string[] { settings, component, diskConfiguration, disk, modifyPartitions, modifyPartitionD, modifyLetterC });
            #endregion
            #region Values setzen

            string labelC = installation.SetOS.Einstellungen.PartitonC_Name;
            // An empty name falls back to the default label; only the whole-disk branch below
            // writes labelC.
            if (labelC.Equals(""))
                labelC = AutounattendXML.Value_ModifyPartitionLabelDefault_C;
            string labelD = installation.SetOS.Einstellungen.PartitonD_Name;
            if (labelD.Equals(""))
                labelD = AutounattendXML.Value_ModifyPartitionLabelDefault_D;
            // Wenn Volumen C die gesamte Festplatte einnimmt
            // Gueltig fuer BIOS und UEFI
            if (this.installation.SetOS.Einstellungen.PartitonC_Groesse == 0 && this.installation.SetOS.Einstellungen.PartitonD_Groesse == (-1))
            {
                // C=0 and D=-1: C's Extend is set true so it fills the disk, its Size node is
                // dropped, and both D elements are deleted, so only one partition is created.
                xmlDoc.changeEntry(pathCreatePartitionC, AutounattendXML.Value_DiskConfigurationExtend_True);
                xmlDoc.removeChild(pathCreateSizeC);
                xmlDoc.changeEntry(pathModifyLabelC, labelC);
                xmlDoc.removeChild(pathCreateParitionD);
                xmlDoc.removeChild(pathModifyPartitionD);
            }

            // Wenn die Groesse von Volumen C vom User angegeben wird und Volumen D den Restplatz
            // belegen soll
            // Diese Kombination gilt fuer BIOS und UEFI
            if (this.installation.SetOS.Einstellungen.PartitonC_Groesse > 0 && this.installation.SetOS.Einstellungen.PartitonD_Groesse == (-1))
            {
                // C>0 and D=-1: C gets a fixed size, e.g. PartitonC_Groesse 60000 writes Size
                // "60000", and both D elements are removed.
                xmlDoc.changeEntry(pathCreatePartitionC, AutounattendXML.Value_DiskConfigurationExtend_False);
                xmlDoc.changeEntry(pathCreateSizeC, Convert.ToString(this.installation.SetOS.Einstellungen.PartitonC_Groesse));
                xmlDoc.changeEntry(pathModifyLabelC, this.installation.SetOS.Einstellungen.PartitonC_Name);
                xmlDoc.removeChild(pathCreateParitionD);
                xmlDoc.removeChild(pathModifyPartitionD);
            }

            // C>0 and D=0: C keeps its fixed size while D loses its Size node and gets Extend
            // true, so D takes whatever space is left.
            if (this.installation.SetOS.Einstellungen.PartitonC_Groesse > 0 && this.installation.SetOS.Einstellungen.PartitonD_Groesse == 0)
            {
                xmlDoc.changeEntry(pathCreatePartitionC, AutounattendXML.Value_DiskConfigurationExtend_False);
                xmlDoc.changeEntry(pathCreateSizeC, Convert.ToString(this.installation.SetOS.Einstellungen.PartitonC_Groesse));
                xmlDoc.changeEntry(pathModifyLabelC, this.installation.SetOS.Einstellungen.PartitonC_Name);
                xmlDoc.changeEntry(pathCreatePartitionDExtendD, AutounattendXML.Value_DiskConfigurationExtend_True);
                xmlDoc.removeChild(pathCreateSizeD);
                xmlDoc.changeEntry(pathModifyLabelD, this.installation.SetOS.Einstellungen.PartitonD_Name);
            }
            // C=0 and D>0: the partition at orderC gets D's size, name and letter D, and the
            // partition at orderD extends and gets C's name and letter C.
            if (this.installation.SetOS.Einstellungen.PartitonC_Groesse == 0 && this.installation.SetOS.Einstellungen.PartitonD_Groesse > 0)
            {
                xmlDoc.changeEntry(pathCreatePartitionC, AutounattendXML.Value_DiskConfigurationExtend_False);
                xmlDoc.changeEntry(pathCreateSizeC, Convert.ToString(this.installation.SetOS.Einstellungen.PartitonD_Groesse));
                xmlDoc.changeEntry(pathModifyLabelC, this.installation.SetOS.Einstellungen.PartitonD_Name);
                xmlDoc.changeEntry(pathModifyLetterC, AutounattendXML.Value_ModifyPartitionLetter_D);
                xmlDoc.changeEntry(pathCreatePartitionDExtendD, AutounattendXML.Value_DiskConfigurationExtend_True);
                xmlDoc.removeChild(pathCreateSizeD);
                xmlDoc.changeEntry(pathModifyLabelD, this.installation.SetOS.Einstellungen.PartitonC_Name);
                xmlDoc.changeEntry(pathModifyLetterD, AutounattendXML.Value_ModifyPartitionLetter_C);
                // This swapped layout replaces installID with the alternate BIOS or UEFI constant.
                installID = $"{AutounattendXML.Value_ImageInstallPartitionID_BIOS3}";
                if (this.installation.SetGlobal.UEFI)
                    installID = $"{AutounattendXML.Value_ImageInstallPartitionID_UEFI4}";
            }
            // Wenn die Groesse sowohl von Volumen C als auch von Volumen D angegeben wird
            // Diese Kombination gilt fuer BIOS und UEFI
            if (this.installation.SetOS.Einstellungen.PartitonC_Groesse > 0 && this.installation.SetOS.Einstellungen.PartitonD_Groesse > 0)
            {
                // Both sizes are given: both partitions get Extend false and fixed sizes, e.g.
                // C=60000 and D=40000 write "60000" and "40000".
                xmlDoc.changeEntry(pathCreatePartitionC, AutounattendXML.Value_DiskConfigurationExtend_False);
                xmlDoc.changeEntry(pathCreateSizeC, Convert.ToString(this.installation.SetOS.Einstellungen.PartitonC_Groesse));
                xmlDoc.changeEntry(pathModifyLabelC, this.installation.SetOS.Einstellungen.PartitonC_Name);
                xmlDoc.changeEntry(pathCreatePartitionDExtendD, AutounattendXML.Value_DiskConfigurationExtend_False);
                xmlDoc.changeEntry(pathCreateSizeD, Convert.ToString(this.installation.SetOS.Einstellungen.PartitonD_Groesse));
                xmlDoc.changeEntry(pathModifyLabelD, this.installation.SetOS.Einstellungen.PartitonD_Name);
            }
            #endregion
            // The four conditions above exclude each other, so at most one branch runs. A pair
            // that matches none, such as C=0 with D=0 or a negative C, leaves the disk nodes as
            // they are in the template and returns the per-firmware default ID.
            return installID;
        }

        /// <summary>
        /// Selects the image either by name or by index in the InstallFrom MetaData, then writes
        /// the partition ID from the disk step into InstallTo.
        /// </summary>
        private void PassWinPE_ImageInstall(string settings, string component, string ID)
        {
            // Installationskonfiguration
            #region Vektor fuer Pfad erstellen
            // Basispfad
            string imageInstall = pfadFuerKnoten(AutounattendXML.KnotenImageInstall);
            string osImage = pfadFuerKnoten(AutounattendXML.KnotenOsImage);
            string instlFrom = pfadFuerKnoten(AutounattendXML.KnotenInstalFrom);
            string meta = pfadFuerKnoten(AutounattendXML.KnotenMetaData);
            string key = pfadFuerKnoten(AutounattendXML.KnotenKey);
            string value = pfadFuerKnoten(AutounattendXML.KnotenValueLowercase);
            string instalTo = pfadFuerKnoten(AutounattendXML.KnotenInstallTo);
            string partID = pfadFuerKnoten(AutounattendXML.KnotenPartitionID);
            #endregion

            #region Pfad erstellen
            // Both start null. GetNameIdx always sets the name but sets the index only when a
            // WinImageInfo entry has been chosen.
            string nameImage = null;
            string idxImage = null;
            PassWinPE_ImageInstall_GetNameIdx(ref nameImage, ref idxImage);

            string pathKey = getFullPath(new string[] { settings, component, imageInstall, osImage, instlFrom, meta, key });
            string pathValue = getFullPath(new string[] { settings, component, imageInstall, osImage, instlFrom, meta, value });
            // A null index means the image is selected by name: the MetaData key gets the name
            // constant and the value gets nameImage. Otherwise the index constant and the index
            // are used.
            if (idxImage == null)
            {
                xmlDoc.changeEntry(pathKey, AutounattendXML.Value_ImageInstall_InstallFrom_Name);
                xmlDoc.changeEntry(pathValue, nameImage);
            }
            else
            {
                xmlDoc.changeEntry(pathKey, AutounattendXML.Value_ImageInstall_InstallFrom_Idx);
                xmlDoc.changeEntry(pathValue, idxImage);
            }
            // ID comes from PassWinPE_DiskConfiguration, so the image goes onto the partition that
            // the chosen layout returned.
            this.path = getFullPath(new string[] { settings, component, imageInstall, osImage, instalTo, partID });
            xmlDoc.changeEntry(path, ID);
            #endregion
        }


        /// <summary>
        /// Builds the image name from the version and edition settings and, when a WinImageInfo
        /// entry is selected, overwrites the name with one taken from that entry and supplies its
        /// index.
        /// </summary>
        private void PassWinPE_ImageInstall_GetNameIdx(ref string imageName, ref string imageIdx)
        {


            // Example: Windows_Version "10" and Windows_Edition " pro " give "Windows 10 PRO".
            imageName = $"Windows {installation.SetOS.System.Windows_Version} " +
                                      $"{installation.SetOS.System.Windows_Edition.Trim().ToUpper()}";
            ListTorvetoEinstellungen win_image_info = installation.SetOS;
            // -1 means no entry is selected, so only the name built above is used and imageIdx
            // stays null.
            if (!win_image_info.System.IDX_WinImageInfo.Equals(-1))
            {
                TabelleWinImageInfo win_info = installation.SetOS.WinImageInfo.Find(p => p.IDX == installation.SetOS.System.IDX_WinImageInfo);
                string[] temp = win_info.Version.Split('.');
                string[] temp01 = win_info.Name.Split(' ');
                // Takes the part of Version before the first dot and the third space-separated
                // word of Name. For example, Version "10.0.19045" and Name "Windows 10 Pro" give
                // "Windows 10 Pro". A Name with fewer than three words throws
                // IndexOutOfRangeException.
                imageName = $"Windows {temp[0].ToString()} {temp01[2].ToString()}";
                imageIdx = win_info.Index;
            }
        }


        #endregion

        #region PassoobeSystem
        
        /// <summary>
        /// Methode zum Aendern der Administrator-Passworte im Abschnitt PassOobeSystem
        /// Pro abZug haben wir 2 Administrator Kennworte Pruefen muessen 
        /// </summary>
        /// <param name="xmlDoc"></param>

        private void PassOobeSystem_Main(XML_Doc xmlDoc)
        {
            // Pfade zu den benoetigten Knoten anlegen
            string settings = pfadFuerKnoten(AutounattendXML.SettingsName, AutounattendXML.PassName, AutounattendXML.PassOobeSystem, true);

            // Unlike the windowsPE pass, this pass edits the Shell-Setup component.
            string component = pfadFuerKnoten(AutounattendXML.ComponentName, "name", AutounattendXML.ComponentWindowsShellSetup, true);

            // Administratorkonto aendern
            aendereAdministratorPasswort(settings, component);
            // The same attribute setter as in windowsPE, applied here to this pass's component.
            PassWinPE_SetProzessorArchitektur(settings, component);

            // Owner and Organization are written only when they are non-empty. Unlike the other
            // values, they are appended with addChild instead of edited with changeEntry.
            if (!this.installation.SetOS.WinReg.Besitzer.Equals(""))
                aendereBesitzer(settings, component);
            if (!this.installation.SetOS.WinReg.Organsiation.Equals(""))
            {
                xmlDoc.addChild(getFullPath(new string[] { settings, component }), AutounattendXML.KnotenOrganisation, installation.SetOS.WinReg.Organsiation);
            }
        }

        /// <summary>
        /// The offline pass only receives the processor architecture on its component.
        /// </summary>
        private void PassOffline_Main(XML_Doc xmlDoc)
        {
            // Pfade zu den benoetigten Knoten anlegen
            string settings = pfadFuerKnoten(AutounattendXML.SettingsName, AutounattendXML.PassName, AutounattendXML.PassOffline, true);

            string component = pfadFuerKnoten(AutounattendXML.ComponentName, "name", AutounattendXML.ComponentOffline, true);

            PassWinPE_SetProzessorArchitektur(settings, component);

        }

        #endregion


        /// <summary>
        /// Writes WinReg.Key into UserData/ProductKey/Key under the component path passed in, which
        /// in Main is the windowsPE Setup component.
        /// </summary>
        private void aendereProductKey(string settings, string component)
        {
            //Zu aendernde Knoten
            string userData = pfadFuerKnoten(AutounattendXML.KnotenUserData);
            string productKey = pfadFuerKnoten(AutounattendXML.KnotenProductKey);
            string key = pfadFuerKnoten(AutounattendXML.KnotenKey);
            xmlDoc.changeEntry(getFullPath(new string[] { settings, component, userData, productKey, key }), installation.SetOS.WinReg.Key);
        }

        /// <summary>
        /// Appends an Owner child holding WinReg.Besitzer directly under the component.
        /// </summary>
        private void aendereBesitzer(string settings, string component)
        {
            xmlDoc.addChild(getFullPath(new string[] { settings, component }), AutounattendXML.KnotenBesitzer, installation.SetOS.WinReg.Besitzer);
        }

        /// <summary>
        /// Performs the same addChild call that PassOobeSystem_Main makes inline for the
        /// organization.
        /// </summary>
        private void aendereOrganisation(string settings, string component)
        {
            xmlDoc.addChild(getFullPath(new string[] { settings, component }), AutounattendXML.KnotenOrganisation, installation.SetOS.WinReg.Organsiation);
        }

        #region Private Hilfsmethoden

        /// <summary>
        /// Methode zum Aendern des PW des Administrators im Abschnitt PassOobeSystem
        /// der PW wird als so genannhter value gespeichert daher muss der Pfad nicht onlie it Name, sondern auch auf den Unterknoten value ergaenzte sein
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="component"></param>
        private void aendereAdministratorPasswort(string settings, string component)
        {
            string autoLogon = pfadFuerKnoten(AutounattendXML.KnotenAutoLogon);
            string password = pfadFuerKnoten(AutounattendXML.KnotenPassword);
            // This is the uppercase Value step, not the lowercase one used in the image MetaData.
            // XPath names are case-sensitive, so the two constants cannot be swapped.
            string value = pfadFuerKnoten(AutounattendXML.KnotenValueUppercase);
            string userAccount = pfadFuerKnoten(AutounattendXML.KnotenUserAccount);
            string adminPasswort = pfadFuerKnoten(AutounattendXML.KnotenAdminPasswort);

            // The same Logon_Admin password goes into AutoLogon and into the administrator
            // account, so the two always match.
            xmlDoc.changeEntry(getFullPath(new string[] { settings, component, autoLogon, password, value }), installation.SetOS.Logon_Admin.Password);
            xmlDoc.changeEntry(getFullPath(new string[] { settings, component, userAccount, adminPasswort, value }), installation.SetOS.Logon_Admin.Password);
        }


        private string pfadFuerKnoten(string knotenName, string whereName, string whereValue, bool attribut)
        {
            if (attribut)
            {
                return $"{knotenName}[@{whereName}='{whereValue}']";
            }
            else
            {
                return $"{knotenName}[{namespaceXML}:{whereName}='{whereValue}']";
            }

        }
        /// <summary>
        /// Returns the name unchanged, so plain steps are built through the same call as steps with
        /// predicates.
        /// </summary>
        private string pfadFuerKnoten(string knotenName)
        {
            return $"{knotenName}";
        }

        /// <summary>
        /// Uebernimmt eine Liste von XML-Knoten und setzt daraus einen vollstaendigen Pfad-Knoten
        /// zum Untergruppen Knozen aus AutounnatendKnotenPfad.cs zusammen
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public string getFullPath(string[] list)
        {
            // Each item gets the prefix "/ns:". For {"a","b"} the loop gives "/ns:a/ns:b", and the
            // extra leading slash makes "//ns:a/ns:b", so the first step may match anywhere in the
            // document. An empty array returns "/".
            string tempString = "";
            foreach (string item in list)
            {
                tempString += "/" + "ns" + ":" + item;
            }
            tempString = "/" + tempString;

            return tempString;
        }

        #endregion
        #endregion

        #region statische-Methoden

        #endregion
        #endregion

        #region Event Handler

        #endregion
    }
}
