/*
 * Builds small zip packages in the temp folder and passes them to DKIDeployFiles.CreateFromPackage
 * with a new job ID: one holding DksPacket.ini inside a folder named like the package, which must
 * produce a deploy text, and one without that INI, which must throw DKIDeployFileException.
 */
using System;
using System.IO;
using System.IO.Compression;
using DALSANO.DKIDeployFiles;
using Xunit;

namespace Mono.Tests {
    public class DeployFilesTests {
        private static string MakeZip(string entryName, string content) {
            // A GUID file name keeps packages of parallel or repeated runs apart.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            using(var zip = ZipFile.Open(path, ZipArchiveMode.Create)) {
                using(var writer = new StreamWriter(zip.CreateEntry(entryName).Open())) {
                    writer.Write(content);
                }
            }
            return path;
        }

        [Fact]
        public void CreateFromPackage_WritesJobGuidAndInstallEntry() {
            var zip = MakeZip("Paket1/DksPacket.ini", "[PACKET]\r\nName=Paket1\r\nID=7\r\nInstall=setup.exe\r\n");
            var jobId = Guid.NewGuid();

            var text = DKIDeployFiles.CreateFromPackage(zip, "Paket1.zip", DeployActions.Install, DeployOptions.None, jobId);

            // The job ID must lie between [CONFIG] and [INSTALL], not just anywhere in the text;
            // spaces are removed from the [INSTALL] part so that "Install1 = Paket1" passes as
            // well as "Install1=Paket1".
            var config = text.Substring(text.IndexOf("[CONFIG]", StringComparison.Ordinal));
            Assert.Contains(jobId.ToString(), config.Substring(0, config.IndexOf("[INSTALL]", StringComparison.Ordinal)));
            Assert.Contains("Install1=Paket1", text.Substring(text.IndexOf("[INSTALL]", StringComparison.Ordinal)).Replace(" ", ""));
        }

        [Fact]
        public void CreateFromPackage_WithoutDksPacketIni_Throws() {
            var zip = MakeZip("Paket1/readme.txt", "nothing");

            Assert.Throws<DKIDeployFileException>(() =>
                DKIDeployFiles.CreateFromPackage(zip, "Paket1.zip", DeployActions.Install, DeployOptions.None, Guid.NewGuid()));
        }
    }
}
