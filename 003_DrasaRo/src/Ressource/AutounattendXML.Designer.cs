namespace DrasaRo.Ressource {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AutounattendXML {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AutounattendXML() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DrasaRo.Ressource.AutounattendXML", typeof(AutounattendXML).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die processorArchitecture ähnelt.
        /// </summary>
        public static string AttributProzessorArch {
            get {
                return ResourceManager.GetString("AttributProzessorArch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die component ähnelt.
        /// </summary>
        public static string ComponentName {
            get {
                return ResourceManager.GetString("ComponentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die offline ähnelt.
        /// </summary>
        public static string ComponentOffline {
            get {
                return ResourceManager.GetString("ComponentOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Microsoft-Windows-Setup ähnelt.
        /// </summary>
        public static string ComponentWindowsSetup {
            get {
                return ResourceManager.GetString("ComponentWindowsSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Microsoft-Windows-Shell-Setup ähnelt.
        /// </summary>
        public static string ComponentWindowsShellSetup {
            get {
                return ResourceManager.GetString("ComponentWindowsShellSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Administratorpasswort ähnelt.
        /// </summary>
        public static string KnotenAdminPasswort {
            get {
                return ResourceManager.GetString("KnotenAdminPasswort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AutoLogon ähnelt.
        /// </summary>
        public static string KnotenAutoLogon {
            get {
                return ResourceManager.GetString("KnotenAutoLogon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Besitzer ähnelt.
        /// </summary>
        public static string KnotenBesitzer {
            get {
                return ResourceManager.GetString("KnotenBesitzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CreatePartition ähnelt.
        /// </summary>
        public static string KnotenCreatePartition {
            get {
                return ResourceManager.GetString("KnotenCreatePartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CreatePartitions ähnelt.
        /// </summary>
        public static string KnotenCreatePartitions {
            get {
                return ResourceManager.GetString("KnotenCreatePartitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Disk ähnelt.
        /// </summary>
        public static string KnotenDisk {
            get {
                return ResourceManager.GetString("KnotenDisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DiskConfiguration ähnelt.
        /// </summary>
        public static string KnotenDiskConfiguration {
            get {
                return ResourceManager.GetString("KnotenDiskConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Extend ähnelt.
        /// </summary>
        public static string KnotenExtend {
            get {
                return ResourceManager.GetString("KnotenExtend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ImageInstall ähnelt.
        /// </summary>
        public static string KnotenImageInstall {
            get {
                return ResourceManager.GetString("KnotenImageInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InstallFrom ähnelt.
        /// </summary>
        public static string KnotenInstalFrom {
            get {
                return ResourceManager.GetString("KnotenInstalFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InstallTo ähnelt.
        /// </summary>
        public static string KnotenInstallTo {
            get {
                return ResourceManager.GetString("KnotenInstallTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Key ähnelt.
        /// </summary>
        public static string KnotenKey {
            get {
                return ResourceManager.GetString("KnotenKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Label ähnelt.
        /// </summary>
        public static string KnotenLabel {
            get {
                return ResourceManager.GetString("KnotenLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letter ähnelt.
        /// </summary>
        public static string KnotenLetter {
            get {
                return ResourceManager.GetString("KnotenLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MetaData ähnelt.
        /// </summary>
        public static string KnotenMetaData {
            get {
                return ResourceManager.GetString("KnotenMetaData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ModifyPartition ähnelt.
        /// </summary>
        public static string KnotenModifyPartition {
            get {
                return ResourceManager.GetString("KnotenModifyPartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ModifyPartitions ähnelt.
        /// </summary>
        public static string KnotenModifyPartitions {
            get {
                return ResourceManager.GetString("KnotenModifyPartitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OOBE ähnelt.
        /// </summary>
        public static string KnotenOobe {
            get {
                return ResourceManager.GetString("KnotenOobe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Order ähnelt.
        /// </summary>
        public static string KnotenOrder {
            get {
                return ResourceManager.GetString("KnotenOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Organisation ähnelt.
        /// </summary>
        public static string KnotenOrganisation {
            get {
                return ResourceManager.GetString("KnotenOrganisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OSImage ähnelt.
        /// </summary>
        public static string KnotenOsImage {
            get {
                return ResourceManager.GetString("KnotenOsImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PartitionID ähnelt.
        /// </summary>
        public static string KnotenPartitionID {
            get {
                return ResourceManager.GetString("KnotenPartitionID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Password ähnelt.
        /// </summary>
        public static string KnotenPassword {
            get {
                return ResourceManager.GetString("KnotenPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ProductKey ähnelt.
        /// </summary>
        public static string KnotenProductKey {
            get {
                return ResourceManager.GetString("KnotenProductKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Size ähnelt.
        /// </summary>
        public static string KnotenSize {
            get {
                return ResourceManager.GetString("KnotenSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UserAccounts ähnelt.
        /// </summary>
        public static string KnotenUserAccount {
            get {
                return ResourceManager.GetString("KnotenUserAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UserData ähnelt.
        /// </summary>
        public static string KnotenUserData {
            get {
                return ResourceManager.GetString("KnotenUserData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die value ähnelt.
        /// </summary>
        public static string KnotenValueLowercase {
            get {
                return ResourceManager.GetString("KnotenValueLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Value ähnelt.
        /// </summary>
        public static string KnotenValueUppercase {
            get {
                return ResourceManager.GetString("KnotenValueUppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WillShowUI ähnelt.
        /// </summary>
        public static string KnotenWillShowUI {
            get {
                return ResourceManager.GetString("KnotenWillShowUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die urn:schemas-microsoft-com:unattend ähnelt.
        /// </summary>
        public static string NamespaceXML {
            get {
                return ResourceManager.GetString("NamespaceXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die pass ähnelt.
        /// </summary>
        public static string PassName {
            get {
                return ResourceManager.GetString("PassName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die offlineServicing ähnelt.
        /// </summary>
        public static string PassOffline {
            get {
                return ResourceManager.GetString("PassOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die oobeSystem ähnelt.
        /// </summary>
        public static string PassOobeSystem {
            get {
                return ResourceManager.GetString("PassOobeSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die windowsPE ähnelt.
        /// </summary>
        public static string PassWindowsPe {
            get {
                return ResourceManager.GetString("PassWindowsPe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die settings ähnelt.
        /// </summary>
        public static string SettingsName {
            get {
                return ResourceManager.GetString("SettingsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die false ähnelt.
        /// </summary>
        public static string Value_DiskConfigurationExtend_False {
            get {
                return ResourceManager.GetString("Value_DiskConfigurationExtend_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die true ähnelt.
        /// </summary>
        public static string Value_DiskConfigurationExtend_True {
            get {
                return ResourceManager.GetString("Value_DiskConfigurationExtend_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2 ähnelt.
        /// </summary>
        public static string Value_DiskConfigurationOrder_BIOS_C {
            get {
                return ResourceManager.GetString("Value_DiskConfigurationOrder_BIOS_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3 ähnelt.
        /// </summary>
        public static string Value_DiskConfigurationOrder_BIOS_D {
            get {
                return ResourceManager.GetString("Value_DiskConfigurationOrder_BIOS_D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3 ähnelt.
        /// </summary>
        public static string Value_DiskConfigurationOrder_UEFI_C {
            get {
                return ResourceManager.GetString("Value_DiskConfigurationOrder_UEFI_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 4 ähnelt.
        /// </summary>
        public static string Value_DiskConfigurationOrder_UEFI_D {
            get {
                return ResourceManager.GetString("Value_DiskConfigurationOrder_UEFI_D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die /IMAGE/INDEX ähnelt.
        /// </summary>
        public static string Value_ImageInstall_InstallFrom_Idx {
            get {
                return ResourceManager.GetString("Value_ImageInstall_InstallFrom_Idx", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die /IMAGE/NAME ähnelt.
        /// </summary>
        public static string Value_ImageInstall_InstallFrom_Name {
            get {
                return ResourceManager.GetString("Value_ImageInstall_InstallFrom_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2 ähnelt.
        /// </summary>
        public static string Value_ImageInstallPartitionID_BIOS2 {
            get {
                return ResourceManager.GetString("Value_ImageInstallPartitionID_BIOS2", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3 ähnelt.
        /// </summary>
        public static string Value_ImageInstallPartitionID_BIOS3 {
            get {
                return ResourceManager.GetString("Value_ImageInstallPartitionID_BIOS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3 ähnelt.
        /// </summary>
        public static string Value_ImageInstallPartitionID_UEFI3 {
            get {
                return ResourceManager.GetString("Value_ImageInstallPartitionID_UEFI3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 4 ähnelt.
        /// </summary>
        public static string Value_ImageInstallPartitionID_UEFI4 {
            get {
                return ResourceManager.GetString("Value_ImageInstallPartitionID_UEFI4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TORVETO-W10 ähnelt.
        /// </summary>
        public static string Value_ModifyPartitionLabelDefault_C {
            get {
                return ResourceManager.GetString("Value_ModifyPartitionLabelDefault_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System Reserved ähnelt.
        /// </summary>
        public static string Value_ModifyPartitionLabelDefault_D {
            get {
                return ResourceManager.GetString("Value_ModifyPartitionLabelDefault_D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C ähnelt.
        /// </summary>
        public static string Value_ModifyPartitionLetter_C {
            get {
                return ResourceManager.GetString("Value_ModifyPartitionLetter_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die D ähnelt.
        /// </summary>
        public static string Value_ModifyPartitionLetter_D {
            get {
                return ResourceManager.GetString("Value_ModifyPartitionLetter_D", resourceCulture);
            }
        }
    }
}
