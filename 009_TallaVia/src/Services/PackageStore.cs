using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using TallaVia.Exceptions;
using TallaVia.Models;
using TallaVia.Persistence;
using TallaVia.Options;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using TallaVia.ViewModels;

namespace TallaVia.Services
{
    /// <summary>
    /// Stores deployment packages.
    /// </summary>
    public class PackageStore
    {
        #region constructor & members

        /// <summary>
        /// Uploads are split into chunks of this size; every chunk except the last must be exactly
        /// this long.
        /// </summary>
        private const int _chunkSize = 4 * 1024 * 1024; // 4 MB

        private readonly DeployOptions _deployOptions;
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IMemoryCache _memoryCache;
        private readonly ILogger<PackageStore> _logger;

        /// <summary>
        /// Is used to prevent conflicts during upload.
        /// With MemoryCache operation of check and upload need to be atomic operations.
        /// </summary>
        private static readonly SemaphoreSlim _uploadMutex = new SemaphoreSlim(1);

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageStore"/> class.
        /// </summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="mapper">The mapper.</param>
        /// <param name="deployOptions">The deploy options, contains relative path to the package storage folder.</param>
        /// <param name="memoryCache">The memory cache (for meta data during upload).</param>
        /// <param name="logger">The logger.</param>
        /// <exception cref="ArgumentNullException">unitOfWork
        /// or
        /// mapper
        /// or
        /// memoryCache
        /// or
        /// logger</exception>
        public PackageStore(
            IUnitOfWork unitOfWork,
            IMapper mapper,
            IOptions<DeployOptions> deployOptions,
            IMemoryCache memoryCache,
            ILogger<PackageStore> logger)
        {
            _unitOfWork = unitOfWork ?? throw new ArgumentNullException(nameof(unitOfWork));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _memoryCache = memoryCache ?? throw new ArgumentNullException(nameof(memoryCache));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _deployOptions = deployOptions.Value;

            // Creates the storage folder up front (a no-op if it exists); a relative path is
            // resolved against the executable folder, as in GetPackageFilePath.
            Directory.CreateDirectory(Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), _deployOptions.PackageStoragePath));
        }

        #endregion

        #region chunkwise upload
        /// <summary>
        /// Initializes a chunkwise upload.
        /// </summary>
        /// <param name="package">The package.</param>
        /// <param name="packageLength">The upload length of the package.</param>
        /// <param name="checksum">The checksum of the package.</param>
        public async Task<(Guid uploadId, int chunkSize)> BeginUpload(SoftwarePackageToDisplay package, long packageLength, int checksum)
        {
            // This key has to match the one used in FinishUpload, or finished uploads are never
            // removed from the list.
            const string uploadListKey = "UploadList";

            // The duplicate checks and the registration below must run as one step. Without the
            // semaphore, two concurrent calls could both pass the checks for the same package or
            // file name.
            await _uploadMutex.WaitAsync();

            try
            {
                if (_unitOfWork.Snapshots.CheckVersionExists(package.PackageId, package.SoftwareVersion))
                {
                    throw new PackageException($"The package {package.SoftwareName} ({package.PackageId}) of version {package.SoftwareVersion} is already stored.");
                }

                // The cached list holds the ids of ongoing uploads. Its entries are removed only
                // by FinishUpload; an id whose cache entry has expired stays in the list and is
                // skipped below.
                var uploadList = _memoryCache.GetOrCreate<List<Guid>>(uploadListKey, e => new List<Guid>());

                foreach (var uploadId in uploadList)
                {
                    var entry = _memoryCache.Get<CacheEntry>(uploadId);

                    if (entry == null)
                    {
                        continue;
                    }

                    if (entry.Package.PackageId == package.PackageId)
                    {
                        throw new PackageException($"An upload of a package with id {package.PackageId} is already ongoing.");
                    }

                    if (entry.Package.Filename == package.Filename)
                    {
                        throw new PackageException($"An upload of a package with the filename {package.Filename} is already ongoing.");
                    }
                }

                // A finished package with the same file name would be overwritten by the chunk
                // writes, so that case is rejected too.
                if (File.Exists(GetPackageFilePath(package.Filename)))
                {
                    throw new PackageException($"An package with the file name {package.Filename} already exists. Please redefine the filename to avoid conflicts.");
                }

                if (packageLength <= 0)
                {
                    throw new PackageException($"The upload length of a package has to be greater than zero");
                }

                var cacheEntry = new CacheEntry
                {
                    UploadId = Guid.NewGuid(),
                    Package = package,
                    ChunkSize = PackageStore._chunkSize,
                    Checksum = checksum,
                    TotalLength = packageLength,
                    PackageFilePath = GetPackageFilePath(package.Filename),
                    UploadStates = Enumerable.Repeat(false, (int)((packageLength - 1) / PackageStore._chunkSize) + 1).ToList()
                };

                // The entry expires after a day even if the upload is unfinished; later chunks for
                // it then fail with "not found".
                _memoryCache.Set(cacheEntry.UploadId, cacheEntry, TimeSpan.FromDays(1));
                uploadList.Add(cacheEntry.UploadId);
                return (cacheEntry.UploadId, cacheEntry.ChunkSize);
            }
            finally
            {
                _uploadMutex.Release();
            }
        }

        /// <summary>
        /// Uploads a chunk of a package by a identifier of an upload.
        /// </summary>
        /// <param name="uploadId">The identifier of the upload.</param>
        /// <param name="ordinal">The ordinal of this chunk.</param>
        /// <param name="data">The package data.</param>
        /// <returns>True if this is the last chunk, otherwise false.</returns>
        public async Task<bool> UploadChunk(
            Guid uploadId,
            int ordinal,
            Stream data)
        {
            try
            {
                // Any failure in this block, including an unknown id, a bad ordinal or a duplicate
                // chunk, goes to the catch, which cancels the whole upload.
                if (!_memoryCache.TryGetValue(uploadId, out CacheEntry cached))
                {
                    throw new PackageException($"No upload with id {uploadId} found.");
                }

                if (ordinal < 0 || ordinal >= cached.UploadStates.Count)
                {
                    throw new PackageException($"No chunk with ordinal {ordinal} expected.");
                }

                if (cached.UploadStates[ordinal])
                {
                    throw new PackageException($"Chunk with ordinal {ordinal} already uploaded.");
                }

                // Only the last chunk may be shorter. The check reads data.Length, so the stream
                // must support Length.
                if (ordinal != cached.UploadStates.Count - 1 && data.Length != cached.ChunkSize)
                {
                    throw new PackageException($"Data sent to server has an invalid length. Size per chunk is set to {cached.ChunkSize / 1024} KB.");
                }

                // Chunks may arrive in any order. Each one opens the file, sets its full length
                // and writes at its own offset, so the order of arrival does not matter.
                using (var packageFile = new FileStream(cached.PackageFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Write))
                {
                    packageFile.SetLength(cached.TotalLength);
                    // The cast to long keeps the offset from overflowing int, for example at
                    // ordinal 512 × 4 MB = 2 GB.
                    packageFile.Position = (long)cached.ChunkSize * ordinal;
                    await data.CopyToAsync(packageFile);
                }

                // The chunk is marked done only after its bytes are written, so a failed write
                // leaves it unmarked. Marking and the check run as one step, so that of two last
                // chunks arriving together only one finishes the upload.
                lock (cached)
                {
                    cached.UploadStates[ordinal] = true;

                    return CheckForLastChunk(cached);
                }
            }
            catch (Exception ex)
            {
                // The whole upload is cancelled and the partial file deleted, then the exception
                // is rethrown to the caller.
                _logger.LogError(new EventId(1), ex, "Upload failed");
                CancelUpload(uploadId);
                _logger.LogError(new EventId(1), ex, "Upload cleaned up");
                throw;
            }
        }

        /// <summary>
        /// Cancels an upload by removing the package file and remove the cached meta data about the upload.
        /// </summary>
        /// <param name="uploadId">The identifier of the upload.</param>
        public void CancelUpload(Guid uploadId)
        {
            // The file is deleted only while the cache entry still exists, because the path is
            // known only from it.
            if (_memoryCache.TryGetValue(uploadId, out CacheEntry cached))
            {
                File.Delete(cached.PackageFilePath);
            }

            FinishUpload(uploadId);
        }

        private void FinishUpload(Guid uploadId)
        {
            const string uploadListKey = "UploadList";

            _memoryCache.Remove(uploadId);

            if (_memoryCache.TryGetValue<List<Guid>>(uploadListKey, out var uploadList))
            {
                // BeginUpload goes through the list under the semaphore, so it is changed under it.
                _uploadMutex.Wait();

                try
                {
                    uploadList.Remove(uploadId);
                }
                finally
                {
                    _uploadMutex.Release();
                }
            }
        }

        /// <summary>
        /// Checks if the upload is complete, calculates the checksum, removes the cached data and stores a snapshot into database.
        /// </summary>
        /// <param name="cached">The cached meta data about the current upload.</param>
        /// <returns>True if all chunks finished, otherwise false.</returns>
        /// <exception cref="PackageException">Received modified package data. Checksums not matching.</exception>
        private bool CheckForLastChunk(CacheEntry cached)
        {
            // The checksum is checked only once every chunk is marked. A mismatch throws into
            // UploadChunk's catch, which deletes the file.
            if (cached.UploadStates.All(s => s))
            {
                using (var packageFile = new FileStream(cached.PackageFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    int calculatedChecksum = PackageStore.CalculateChecksum(packageFile);

                    if (calculatedChecksum != cached.Checksum)
                    {
                        throw new PackageException($"Received modified package data. Checksums not matching.");
                    }
                }

                // The snapshot is only added to the unit of work here; it is written to the
                // database when the request's changes are saved.
                this.SaveNewSnapshot(cached.Package);
                FinishUpload(cached.UploadId);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calculates the checksum of a data stream.
        /// </summary>
        /// <param name="data">The data stream.</param>
        /// <returns>The checksum value.</returns>
        private static int CalculateChecksum(Stream data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException(nameof(data));
            }

            if (!data.CanSeek)
            {
                throw new System.ArgumentException("Data stream has to be seekable", nameof(data));
            }

            using (MD5 md5 = MD5.Create())
            {
                // The hash reads the stream to its end, so the position is saved and restored for
                // the caller.
                long currentPosition = data.Position;

                byte[] checksum = md5.ComputeHash(data);

                data.Position = currentPosition;

                // Sums the 16 MD5 bytes into a value from 0 to 16 × 255 = 4080. The client must
                // compute its checksum the same way for it to match.
                return checksum.Select(b => (int)b).Sum();
            }
        }

        /// <summary>
        /// Appends the chunk files to the destination file and deletes each chunk file afterwards.
        /// </summary>
        /// <param name="files">The chunk files in order.</param>
        /// <param name="destinationPath">The path of the destination file.</param>
        public async Task MergeChunks(IEnumerable<string> files, string destinationPath)
        {
            // Append mode adds to any existing destination file instead of replacing it. Each
            // chunk file is deleted only after it has been copied.
            using (var destinationFile = new FileStream(destinationPath, FileMode.Append, FileAccess.Write, FileShare.None))
            {
                foreach (string path in files)
                {
                    using (var chunk = File.OpenRead(path))
                    {
                        await chunk.CopyToAsync(destinationFile);
                    }

                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// Stores a snapshot of the package meta data into database.
        /// </summary>
        /// <param name="package">The package meta data.</param>
        private void SaveNewSnapshot(SoftwarePackageToDisplay package)
        {
            var packageSnapshot = _mapper.Map<SoftwarePackageSnapshot>(package);
            _unitOfWork.Snapshots.Add(packageSnapshot);
        }
        #endregion

        #region atomic upload

        /// <summary>
        /// Saves the specified package in a file and a package snapshot in the database.
        /// </summary>
        /// <param name="package">The package meta data.</param>
        /// <param name="packageZip">The package data.</param>
        /// <exception cref="PackageException">The package is already stored.</exception>
        public async Task SavePackage(SoftwarePackageToDisplay package, Stream packageZip)
        {
            string packagePath = null;

            try
            {
                // Unlike BeginUpload, this path takes no semaphore and does not check the uploads
                // in progress.
                if (_unitOfWork.Snapshots.CheckVersionExists(package.PackageId, package.SoftwareVersion))
                {
                    throw new PackageException(
                        $"The package {package.SoftwareName} ({package.PackageId}) of version {package.SoftwareVersion} is already stored.");
                }

                packagePath = this.GetPackageFilePath(package.Filename);

                if (File.Exists(packagePath))
                {
                    // The file is another package's, so the catch must leave it.
                    packagePath = null;
                    throw new PackageException(
                        $"An package with the file name {package.Filename} already exists. Please redefine the filename to avoid conflicts.");
                }

                var packageSnapshot = _mapper.Map<SoftwarePackageSnapshot>(package);
                // The snapshot is added before the file is written. If the copy fails, the file is
                // deleted, but the added snapshot is still tracked by the unit of work.
                _unitOfWork.Snapshots.Add(packageSnapshot);

                using (var packageFile = File.OpenWrite(packagePath))
                {
                    await packageZip.CopyToAsync(packageFile);
                }
            }
            catch
            {
                // Deletes the file only if the path was computed and the file is this call's own.
                if (packagePath != null && File.Exists(packagePath))
                {
                    File.Delete(packagePath);
                }

                throw;
            }
        }
        #endregion

        /// <summary>
        /// Deletes a specific package.
        /// </summary>
        /// <param name="packageId">The package Id.</param>
        /// <param name="version">The software version.</param>
        public void DeletePackage(Guid packageId, string version = null)
        {
            // A null version matches every version of the package, so all of its files and
            // snapshots are removed.
            var snapshots = _unitOfWork.Snapshots.Find(p => p.PackageId == packageId && (version == null || p.SoftwareVersion == version));

            foreach (var snapshot in snapshots)
            {
                string packagePath = this.GetPackageFilePath(snapshot.Filename);

                if (File.Exists(packagePath))
                {
                    File.Delete(packagePath);
                }

                _unitOfWork.Snapshots.Remove(snapshot);
            }
        }

        /// <summary>
        /// Checks if the version already exists.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <param name="version">The version.</param>
        /// <returns>True if a version exists for this package Id, otherwise false.</returns>
        public bool VersionExists(Guid packageId, string version)
        {
            return _unitOfWork.Snapshots.CheckVersionExists(packageId, version);
        }

        /// <summary>
        /// Gets the latest version of the specified package. Throws an exception if no package is available.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <returns>The latest captured version of the package.</returns>
        public string GetLatestVersion(Guid packageId)
        {
            return _unitOfWork.Snapshots.GetLatestVersion(packageId);
        }

        /// <summary>
        /// Translates a package Id into a snapshot Id.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <param name="version">The version of the package as shown in DKI.</param>
        /// <returns>The identifier of the snapshot.</returns>
        /// <exception cref="System.ArgumentNullException">version</exception>
        /// <exception cref="EntityNotFoundException">Package with Id {packageId} and Version {version} was not found.</exception>
        public Guid GetSnapshotId(Guid packageId, string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }

            // The two-argument Get is expected to throw EntityNotFoundException when no match
            // exists, as the catch in GetPackageFilePath relies on.
            return _unitOfWork.Snapshots.Get(packageId, version).SnapshotId;
        }

        /// <summary>
        /// Resolves the snapshot Id.
        /// </summary>
        /// <param name="snapshotId">The snapshot identifier.</param>
        /// <returns>Package information containing the package id along with the version.</returns>
        public (Guid packageId, string version) ResolveSnapshotId(Guid snapshotId)
        {
            var snapshot = _unitOfWork.Snapshots.Get(snapshotId);
            return (snapshot.PackageId, snapshot.SoftwareVersion);
        }

        /// <summary>
        /// Gets the package file path.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <param name="version">The software version.</param>
        /// <returns>System path to package by Id.</returns>
        /// <exception cref="PackageException">Cannot create package file path. Package with id {packageId} of version {version} not found.</exception>
        public string GetPackageFilePath(Guid packageId, string version)
        {
            if (version == null)
            {
                throw new System.ArgumentNullException(nameof(version));
            }

            try
            {
                var entry = _unitOfWork.Snapshots.Get(packageId, version);
                return this.GetPackageFilePath(entry.Filename);
            }
            catch (EntityNotFoundException e)
            {
                throw new PackageException($@"Cannot create package file path. Package with id {packageId} of version {version} not found.", e);
            }
        }

        /// <summary>
        /// Gets a read stream of package data.
        /// </summary>
        /// <param name="packageId">The package identifier.</param>
        /// <param name="version">The version.</param>
        /// <returns>A read stream of package data along with a file name as string.</returns>
        public (Stream, string) OpenPackageReadStream(Guid packageId, string version)
        {
            string path = this.GetPackageFilePath(packageId, version);

            var file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

            return (file, Path.GetFileName(path));
        }

        /// <summary>
        /// Gets the package file path.
        /// </summary>
        /// <param name="fileName">The name of the package file.</param>
        /// <returns>The path to the package file, relative paths are resolved against the folder of the executable.</returns>
        private string GetPackageFilePath(string fileName)
        {
            string storageFolder;

            if (Path.IsPathRooted(_deployOptions.PackageStoragePath))
            {
                storageFolder = _deployOptions.PackageStoragePath;
            }
            else
            {
                // Relative storage paths are resolved against the folder of the executing
                // assembly, not the working directory.
                string exeFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                storageFolder = Path.Combine(exeFolder, _deployOptions.PackageStoragePath);
            }

            string packagePath = Path.Combine(storageFolder, fileName);

            // The trailing separator keeps a sibling folder whose name starts with the same text
            // (for example "store2" next to "store") from passing the prefix check.
            string storageRoot = Path.GetFullPath(storageFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

            // Rejects file names such as "..\x" or rooted paths that resolve outside the storage
            // folder. The comparison ignores case.
            if (!Path.GetFullPath(packagePath).StartsWith(storageRoot, StringComparison.OrdinalIgnoreCase))
            {
                throw new PackageException($"The file name {fileName} does not denote a file inside the package storage folder.");
            }

            return packagePath;
        }

        private class CacheEntry
        {
            public Guid UploadId { get; set; }

            public SoftwarePackageToDisplay Package { get; set; }

            public string PackageFilePath { get; set; }

            public long TotalLength { get; set; }

            public int Checksum { get; set; }

            public int ChunkSize { get; set; }

            /// <summary>
            /// Holds one flag per chunk, indexed by ordinal; true means that chunk has been
            /// written.
            /// </summary>
            public IList<bool> UploadStates { get; set; }
        }
    }
}
