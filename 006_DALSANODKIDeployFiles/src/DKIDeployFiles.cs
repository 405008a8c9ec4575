using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using IniParser.Model;
using IniParser.Parser;
using Environment = System.Environment;

namespace DALSANO.DKIDeployFiles {
    /// <summary>
    /// Builds InstallJob.ini content from a package's DksPacket.ini plus install options, and
    /// exposes the standard package and job folders under CommonApplicationData.
    /// </summary>
    public static class DKIDeployFiles {
        private const string PACKAGE_SECTION_NAME = "PACKET";
        private const string DKI_PACKAGE_DIRECTORY = "IST\\DKI\\Pakete";
        private const string DKI_JOB_DIRECTORY = "IST\\DKI\\Auftrag";

        private static readonly string _packageFileDirectory;
        private static readonly string _jobFileDirectory;

        /// <summary>
        /// Both folders are resolved once per process from CommonApplicationData, so they follow
        /// the machine running this code, not the target.
        /// </summary>
        static DKIDeployFiles() {
            _packageFileDirectory = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                DKI_PACKAGE_DIRECTORY);
            _jobFileDirectory = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                DKI_JOB_DIRECTORY);
        }

        /// <summary>
        /// Erzeugt den Inhalt der InstallJob.ini und gibt diesen als String zurück.
        /// </summary>
        /// <param name="inPathToPackage">Der Pfad zu DKS-Paket*.zip.</param>
        /// <param name="inLocalPackageFileName">Der Dateiname des Pakets so, wie DKS es auf der 
        /// Zielmaschine ablegen wird.
        /// </param>
        /// <param name="inActions">
        /// Die gewünschten Aktionen (Installation oder Deinstallation).
        /// </param>
        /// <param name="inOptions">
        /// Flags für die Installationsoptionen, etwa ob das System nach der Installation neustarten 
        /// soll.
        /// </param>
        /// <param name="inJobId">
        /// Die eindeutige Kennung des des Auftrags, die der Auftraggeber vorgibt.
        /// </param>
        /// <param name="inAdditionalOptions">
        /// Zusätzliche Parameter, die direkt dem ENVIRONMENT-Abschnitt des Pakets hinzugefügt
        /// werden. Eine Liste der bekannten Optionen findet sich im Service-/Betriebshandbuch;
        /// Eine Auswahl sind die folgenden:
        /// 
        /// Key: Default: Beschreibung:
        /// DoNotSetProfileData false Wenn true, Treiber-Version des zu installierenden Pakets nicht das interne Profil schreiben.
        /// NoVersionControl false Wenn true, Versionsabhängigkeiten werden ignoriert.
        /// 
        /// </param>
        /// <returns>Der Inhalt der zu erstellenden InstallJob.ini als String.</returns>
        public static string CreateFromPackage(string inPathToPackage,
                                               string inLocalPackageFileName,
                                               DeployActions inActions,
                                               DeployOptions inOptions,
                                               Guid inJobId,
                                               IDictionary<string, string> inAdditionalOptions = null) {
            if(inPathToPackage == null) {
                throw new ArgumentNullException(nameof(inPathToPackage));
            }

            // The archive stays open until the settings entry is fully copied; the entry stream
            // would be invalid after disposal.
            using(var archive = ZipFile.OpenRead(inPathToPackage)) {
                // SingleOrDefault throws InvalidOperationException, not DKIDeployFileException,
                // when more than one entry matches; only zero matches reach the custom message.
                using(var deployFile = (archive.Entries.SingleOrDefault(e =>
                                    Regex.IsMatch(
                                        e.FullName,
                                        @"[a-zA-Z0-9_-]+/DksPacket.ini",
                                        RegexOptions.IgnoreCase))
                           ?? throw new DKIDeployFileException(
                               "No single zip entry for \"[a-zA-Z0-9_-]+/DksPacket.ini\" found in the package archive."))
                           .Open()) {
                    // Copying into memory first lets the whole entry be decoded in one call.
                    using(var targetStream = new System.IO.MemoryStream()) {
                        deployFile.CopyTo(targetStream);
                        // The package settings are decoded as Windows-1252; the local path is the
                        // package folder joined with the given file name.
                        return CreateFromConfig(
                            Encoding.GetEncoding(1252)
                                    .GetString(targetStream.ToArray()),
                            System.IO.Path.Combine(_packageFileDirectory, inLocalPackageFileName),
                            inActions,
                            inOptions,
                            inJobId,
                            inAdditionalOptions);
                    }
                }
            }
        }

        /// <summary>
        /// Erzeugt den Inhalt der InstallJob.ini und gibt diesen als String zurück.
        /// </summary>
        /// <param name="inPackageConfig">
        /// Der Inhalt der <c>DksPacket.ini</c> des Pakets, welches mit der InstallJob.ini zur Zielmaschine 
        /// verteilt werden soll.
        /// </param>
        /// <param name="inLocalPackagePath">
        /// Der Dateiname des Pakets so, wie DKS es auf der 
        /// Zielmaschine ablegen wird.
        /// </param>
        /// <param name="inActions">
        /// Die gewünschten Aktionen (Installation oder Deinstallation).
        /// </param>
        /// <param name="inOptions">
        /// Flags für die Installationsoptionen, etwa ob das System nach der Installation neustarten 
        /// soll.
        /// </param>
        /// <param name="inJobId">
        /// Die eindeutige Kennung des des Auftrags, die der Auftraggeber vorgibt.
        /// </param>
        /// <param name="inAdditionalOptions">
        /// Zusätzliche Parameter, die direkt dem ENVIRONMENT-Abschnitt des Pakets hinzugefügt
        /// werden. Eine Liste der bekannten Optionen findet sich im Service-/Betriebs-Handbuch;
        /// Eine Auswahl sind die folgenden:
        /// 
        /// Key: Default: Beschreibung:
        /// DoNotSetProfileData false Wenn true, Treiber-Version des zu installierenden Pakets nicht das interne Profil schreiben.
        /// NoVersionControl false Wenn true, Versionsabhängigkeiten werden ignoriert.
        /// 
        /// </param>
        /// <returns>Der Inhalt der zu erstellenden InstallJob.ini als String.</returns>
        public static string CreateFromConfig(string inPackageConfig,
                                              string inLocalPackagePath,
                                              DeployActions inActions,
                                              DeployOptions inOptions,
                                              Guid inJobId,
                                              IDictionary<string, string> inAdditionalOptions = null) {
            // Parses the package settings, copies its PACKET section under the package's own name,
            // then adds CONFIG, action and ENVIRONMENT entries.
            if(inPackageConfig == null) {
                throw new ArgumentNullException(nameof(inPackageConfig));
            }

            var packageFile = new IniDataParser().Parse(inPackageConfig);

            if(!packageFile.Sections.ContainsSection(PACKAGE_SECTION_NAME)) {
                throw new ArgumentException(
                    $"PackageConfig should include a \"{PACKAGE_SECTION_NAME}\" section",
                    nameof(inPackageConfig));
            }

            // The empty spacer writes "key=value" with no blanks around the equals sign.
            var deployFile = new IniData {
                Configuration = {
                    AssigmentSpacer = string.Empty // Needs to be empty, otherwise the DKS cant read the file
                }
            };

            // Name is read after the section check; if the key is absent the section name taken
            // from it is not a usable name.
            var packageName = packageFile["PACKET"]["Name"];

            // Indexing a missing section on IniData creates it, so this both creates the package
            // section and fills it with the PACKET keys.
            deployFile[packageName].Merge(packageFile[PACKAGE_SECTION_NAME]);
            // The section is written even though it stays empty.
            deployFile.Sections.AddSection("DELETE_PACKET_FROM_REPOSITORY");

            // CONFIG is filled before the package-specific keys; order only affects section order
            // in the output.
            Configure(inOptions, inJobId, deployFile["CONFIG"]);
            SetDeployActions(inActions, packageName, inLocalPackagePath, deployFile);
            if(inAdditionalOptions != null) {
                // Extra options are written after the action keys, so an option named like an
                // action key would land in ENVIRONMENT only, not overwrite it.
                SetDeployOptions(inAdditionalOptions, packageName, deployFile);
            }

            return deployFile.ToString();
        }

        public static string GetPackageDirectory() {
            return _packageFileDirectory;
        }

        public static string GetJobDirectory() {
            return _jobFileDirectory;
        }

        /// <summary>
        /// Each option becomes a key in the "&lt;name&gt;.ENVIRONMENT" section; for name "Foo" and
        /// {NoVersionControl:true} this gives [Foo.ENVIRONMENT] NoVersionControl=true.
        /// </summary>
        private static void SetDeployOptions(IDictionary<string, string> inAdditionalOptions,
                                             string inPackageName,
                                             IniData inDeployFile) {
            if(inAdditionalOptions == null) {
                throw new ArgumentNullException(nameof(inAdditionalOptions));
            }

            if(inPackageName == null) {
                throw new ArgumentNullException(nameof(inPackageName));
            }

            if(inDeployFile == null) {
                throw new ArgumentNullException(nameof(inDeployFile));
            }

            foreach(var kvp in inAdditionalOptions) {
                // Duplicate keys cannot occur since the source is a dictionary; an existing key in
                // the section would be overwritten.
                inDeployFile[$"{inPackageName}.ENVIRONMENT"][kvp.Key] = kvp.Value;
            }
        }

        /// <summary>
        /// Install writes Install=&lt;path&gt; in the package section and Install1=&lt;name&gt; in
        /// INSTALL; Uninstall does the same under Uninstall and UNINSTALL.
        /// </summary>
        private static void SetDeployActions(DeployActions inActions,
                                             string inPackageName,
                                             string inLocalPackagePath,
                                             IniData inDeployFile) {
            if(inLocalPackagePath == null) {
                throw new ArgumentNullException(nameof(inLocalPackagePath));
            }

            // Any value outside the two enum members adds no action keys and raises no error.
            switch(inActions) {
            case DeployActions.Install:
                inDeployFile[inPackageName]["Install"] = inLocalPackagePath;
                inDeployFile["INSTALL"]["Install1"] = inPackageName;
                break;
            case DeployActions.Uninstall:
                inDeployFile[inPackageName]["Uninstall"] = inLocalPackagePath;
                inDeployFile["UNINSTALL"]["Uninstall1"] = inPackageName;
                break;
            }
        }

        /// <summary>
        /// Fills CONFIG with the job id and option flags written as 1 or 0.
        /// </summary>
        private static void Configure(DeployOptions inOptions,
                                      Guid jobId,
                                      KeyDataCollection inConfig) {
            inConfig["GUID"] = jobId.ToString();
            inConfig["DisableInput"] = inOptions.HasFlag(DeployOptions.DisableInput)
                                           .ToNumericBoolString();
            // Inverted: the file stores NoProtect, so protection is off unless ActivateProtection
            // is set.
            inConfig["NoProtect"] = (!inOptions.HasFlag(DeployOptions.ActivateProtection))
                                        .ToNumericBoolString();
            inConfig["Shutdown"] = inOptions.HasFlag(DeployOptions.Shutdown)
                                       .ToNumericBoolString();
            // Always set, whatever options are passed.
            inConfig["InstallNow"] = true.ToNumericBoolString();
        }
    }
}
