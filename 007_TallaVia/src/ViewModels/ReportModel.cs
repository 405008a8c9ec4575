/*
 * Body of a progress report for a job: either a download fraction or an installation status text,
 * plus an optional protection flag.
 */
namespace TallaVia.ViewModels
{
    using System;

    public class ReportModel
    {
        public ReportModel(Guid jobId, string installationStatus,
            bool? protectionActive = null)
        {
            JobId = jobId;
            InstallationStatus = installationStatus ?? throw new ArgumentNullException(nameof(installationStatus));
            ProtectionActive = protectionActive;
            // Type tells the reader which of DownloadProgress and InstallationStatus holds the
            // value; the other keeps its default.
            Type = ProgressType.Installation;
        }

        public ReportModel(Guid jobId, float downloadProgress,
            bool? protectionActive = null)
        {
            JobId = jobId;
            DownloadProgress = downloadProgress;
            ProtectionActive = protectionActive;
            Type = ProgressType.Download;
        }

        public Guid JobId { get; }

        public ProgressType? Type { get; }

        public float DownloadProgress { get; }

        public string InstallationStatus { get; }

        public bool? ProtectionActive { get; set; }

        /// <summary>
        /// When sent as numbers, Download is 0 and Installation is 1.
        /// </summary>
        public enum ProgressType
        {
            Download,
            Installation
        }
    }
}
