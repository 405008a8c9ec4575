/*
 * Messages of the chunked upload: the opening request with the package, its byte length and
 * checksum; the reply with an upload id and chunk size; and the per-chunk reply saying whether the
 * upload is complete.
 */
namespace TallaVia.ViewModels
{
    using System;

    public class StorePackageModel
    {
        /// <summary>
        /// Leaves Package null and both PackageZipLength and Checksum at 0.
        /// </summary>
        public StorePackageModel()
        { }

        public StorePackageModel(SoftwarePackageToDisplay package,
                long packageZipLength, int checksum)
        {
            Package = package ?? throw new ArgumentNullException(nameof(package));
            PackageZipLength = packageZipLength;
            Checksum = checksum;
        }

        public SoftwarePackageToDisplay Package { get; }
        public long PackageZipLength { get; }
        public int Checksum { get; }
    }

    public class StorePackageResult : ApiResult
    {
        public StorePackageResult(Guid uploadId, int chunkSize)
        {
            UploadId = uploadId;
            ChunkSize = chunkSize;
        }

        public Guid UploadId { get; }
        /// <summary>
        /// Bytes per chunk; StorePackage sizes its buffer with it and uses it to spot the short
        /// last chunk.
        /// </summary>
        public int ChunkSize { get; }
    }

    public class StorePackageUploadResult : ApiResult
    {
        public StorePackageUploadResult(bool uploadComplete) => UploadComplete = uploadComplete;
        public bool UploadComplete { get; }
    }
}
