/*
 * Integration tests of GatewayApiV2 against the server running in the in-memory test host of
 * WebApplicationFactory. ServerFixture is shared by all tests of the class through IClassFixture.
 * It points the server's database file and package folder into a fresh temp folder, which Dispose
 * deletes. Every test instance gets its own random machine name, and every package gets its own
 * random name and id, so tests on the shared server see only their own jobs. Most tests store a
 * package and create a job through the client, then read the state back through the same API.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using DALSANO.DKIDeployFiles;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using TallaVia.Exceptions;
using TallaVia.Services;
using TallaVia.ViewModels;
using Xunit;

namespace TallaVia.Tests
{
    /// <summary>
    /// The server in the test host with its database and package folder in a temporary folder.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "TallaVia.Tests." + Guid.NewGuid().ToString("N"));
        private readonly WebApplicationFactory<Program> _factory;

        public ServerFixture()
        {
            Directory.CreateDirectory(_folder);
            // These settings override the configuration keys for the database file and package
            // folder, so the server writes only inside the temp folder.
            _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(host => host
                .UseSetting("DeployOptions:SqlLiteDatabaseFile", Path.Combine(_folder, "TallaVia.db"))
                .UseSetting("DeployOptions:PackageStoragePath", Path.Combine(_folder, "Packages")));
            // CreateClient returns an HttpClient routed to the in-memory server, so the API calls
            // need no network.
            Api = new GatewayApiV2(_factory.CreateClient());
        }

        public GatewayApiV2 Api { get; }

        public IServiceProvider Services => _factory.Services;

        public void Dispose()
        {
            _factory.Dispose();
            // The factory is disposed first, so the server stops before its folder is removed. The
            // recursive delete also removes the stored packages.
            Directory.Delete(_folder, true);
        }
    }

    public class GatewayApiV2Tests : IClassFixture<ServerFixture>
    {
        private readonly GatewayApiV2 _api;
        private readonly IServiceProvider _services;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test lists only jobs under its
        /// own machine name.
        /// </summary>
        private readonly string _machine = "PC-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public GatewayApiV2Tests(ServerFixture server) => (_api, _services) = (server.Api, server.Services);

        /// <summary>
        /// Records each reported value in call order, so a test can count the progress callbacks.
        /// </summary>
        private sealed class Reports : List<float>, IProgress<float>
        {
            public void Report(float value) => Add(value);
        }

        /// <summary>
        /// Builds a zip in memory with a folder named after the package, holding DksPacket.ini and
        /// data.bin of dataLength zero bytes. NoCompression keeps data.bin at its full size, so 5
        /// MiB of data yields a zip above 5 MiB.
        /// </summary>
        private static (SoftwarePackageToDisplay, byte[]) MakePackage(int dataLength = 0)
        {
            var name = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var zip = new MemoryStream();
            // leaveOpen is true, so disposing the archive writes the zip's directory but leaves
            // the MemoryStream readable for ToArray.
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            {
                using (var ini = new StreamWriter(archive.CreateEntry(name + "/DksPacket.ini").Open()))
                    ini.Write($"[PACKET]\r\nName={name}\r\nInstall=setup.exe\r\n");
                using (var data = archive.CreateEntry(name + "/data.bin", CompressionLevel.NoCompression).Open())
                    data.Write(new byte[dataLength]);
            }
            var package = new SoftwarePackageToDisplay
            {
                PackageId = Guid.NewGuid(), SoftwareName = name, SoftwareVersion = "1.0", Filename = name + ".zip"
            };
            return (package, zip.ToArray());
        }

        /// <summary>
        /// Stores a fresh package and creates an install job for it on this test's machine,
        /// returning both ids for the test to use.
        /// </summary>
        private async Task<(SoftwarePackageToDisplay, Guid)> StoreWithJob()
        {
            var (package, zip) = MakePackage();
            await _api.StorePackage(package, new MemoryStream(zip));
            var job = await _api.CreateJob(package.PackageId, _machine, DeployActions.Install, DeployOptions.None);
            return (package, job.JobId);
        }

        [Fact]
        public async Task VerifyConnection_ServerAnswers()
        {
            Assert.True(await _api.VerifyConnection());
        }

        [Fact]
        public async Task StorePackageInChunks_CreateJob_RetrievesConfigurationAndPackage()
        {
            // 5 MiB of stored data makes the upload span two chunks: 4 MiB, then the remaining bit
            // over 1 MiB.
            var (package, zip) = MakePackage(5 * 1024 * 1024);
            var progress = new Reports();

            await _api.StorePackage(package, new MemoryStream(zip), progress);
            Assert.Equal(2, progress.Count); // one report after the first 4 MiB chunk, 1 at the end
            Assert.True((await _api.CheckPackageStored(package.PackageId, "1.0")).IsStored);

            var jobId = (await _api.CreateJob(package.PackageId, _machine, DeployActions.Install, DeployOptions.Shutdown)).JobId;

            // The configuration bytes are decoded as Latin-1 before looking for the job GUID, the
            // package name and the shutdown flag.
            var config = Encoding.Latin1.GetString((await _api.RetrieveConfigurationFile(jobId)).InstallConfig);
            Assert.Contains("GUID=" + jobId, config);
            Assert.Contains("Install1=" + package.SoftwareName, config);
            Assert.Contains("Shutdown=1", config);

            var retrieved = new MemoryStream();
            await _api.RetrievePackage(jobId, retrieved);
            // The retrieved bytes must equal the uploaded zip byte for byte.
            Assert.Equal(zip, retrieved.ToArray());

            var pending = Assert.Single((await _api.ListPendingJobs(_machine)).Jobs);
            Assert.Equal(jobId, pending.JobId);
            Assert.Equal(package.SoftwareName, pending.SoftwarePackage.SoftwareName);
        }

        [Fact]
        public async Task ReportDownloadThenInstallation_ProgressFollows()
        {
            var (_, jobId) = await StoreWithJob();

            await _api.ReportDownloadProgress(jobId, 0.5f);
            // Progress returns a result type that depends on the phase. Before any installation
            // status it is a DownloadProgressResult.
            Assert.Equal(0.5f, Assert.IsType<DownloadProgressResult>(await _api.Progress(jobId)).Progress);

            // The third argument comes back as ProtectionActive on the status entry.
            await _api.ReportInstallationStatus(jobId, "Setup gestartet", true);
            var status = Assert.Single(Assert.IsType<InstallProgressResult>(await _api.Progress(jobId)).Statuses);
            Assert.Equal("Setup gestartet", status.Message);
            Assert.True(status.ProtectionActive);
        }

        [Fact]
        public async Task WriteHistoryAndMarkJobAsDone_JobCompletedWithHistory()
        {
            var (package, jobId) = await StoreWithJob();
            await _api.ReportDownloadProgress(jobId, 1f);
            await _api.ReportInstallationStatus(jobId, "Setup beendet");

            await _api.WriteHistory(jobId, "Manuell geprüft", true);
            await _api.MarkJobAsDone(jobId);

            Assert.Empty((await _api.ListPendingJobs(_machine)).Jobs);
            Assert.Equal(jobId, Assert.Single((await _api.ListCompletedJobs(_machine)).Jobs).JobId);
            var history = (await _api.ReadHistory(package.PackageId, _machine)).History;
            // The events are sorted ordinally because their return order isn't fixed. "Download
            // completed" is an entry the test never writes itself.
            Assert.Equal(new[] { "Download completed", "Manuell geprüft", "Setup beendet" },
                history.Select(h => h.Event).OrderBy(e => e, StringComparer.Ordinal));
            Assert.All(history, h => Assert.Equal("1.0", h.SoftwareVersion));
            Assert.True(history.Single(h => h.Event == "Manuell geprüft").ProtectionActive);
        }

        [Fact]
        public async Task DeleteJobAndUnstorePackage_BothGone()
        {
            var (package, jobId) = await StoreWithJob();

            await _api.DeleteJob(jobId);
            Assert.Empty((await _api.ListPendingJobs(_machine)).Jobs);

            await _api.UnstorePackage(package.PackageId, "1.0");
            Assert.False((await _api.CheckPackageStored(package.PackageId, "1.0")).IsStored);
        }

        [Fact]
        public async Task SavePackageUnderAStoredFileName_RefusedAndTheStoredFileKept()
        {
            var (package, jobId) = await StoreWithJob();
            var (other, zip) = MakePackage();
            // Reusing the stored package's file name is what makes PackageStore refuse the save.
            other.Filename = package.Filename;

            using (var scope = _services.CreateScope())
                await Assert.ThrowsAsync<PackageException>(() =>
                    scope.ServiceProvider.GetRequiredService<PackageStore>().SavePackage(other, new MemoryStream(zip)));

            // The earlier package must still be served, so the refused save didn't touch its file.
            var retrieved = new MemoryStream();
            await _api.RetrievePackage(jobId, retrieved);
            Assert.NotEqual(0, retrieved.Length);
        }

        [Fact]
        public async Task UploadWithWrongChecksum_RefusedWithServerMessage()
        {
            var (package, zip) = MakePackage();
            // The client's checksum is a sum of 16 bytes, at most 4080.
            var upload = await _api.Request<StorePackageResult, StorePackageModel>("StorePackage",
                new StorePackageModel(package, zip.Length, 4081));

            // The whole zip is sent as chunk 0 of the upload opened above. The server's error text
            // arrives as the ApiException message.
            var error = await Assert.ThrowsAsync<ApiException>(() => _api.Request<StorePackageUploadResult>(
                $"StorePackageUpload/{upload.UploadId}/0",
                new MultipartFormDataContent { { new ByteArrayContent(zip), "filePart", package.Filename } }));

            Assert.Equal("Received modified package data. Checksums not matching.", error.Message);
            Assert.False((await _api.CheckPackageStored(package.PackageId, "1.0")).IsStored);
        }

        [Fact]
        public async Task ProgressOfUnknownJob_Throws()
        {
            var error = await Assert.ThrowsAsync<ApiException>(() => _api.Progress(Guid.NewGuid()));
            // ExceptionType carries the full type name of the exception thrown on the server.
            Assert.Equal("TallaVia.Exceptions.ProgressException", error.ExceptionType);
        }
    }
}
