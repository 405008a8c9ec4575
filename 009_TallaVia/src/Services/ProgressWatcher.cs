using System;
using System.Collections.Generic;
using TallaVia.ViewModels;
using Microsoft.Extensions.Caching.Memory;
using TallaVia.Models;
using TallaVia.Exceptions;
using System.Linq;

namespace TallaVia.Services
{
    /// <summary>
    /// Reports the progress of jobs. The data is temporary stored in cache. Final reports are written to database via <see cref="History"/>.
    /// </summary>
    public class ProgressWatcher
    {
        private readonly History _history;
        private readonly PackageStore _packageStore;
        private readonly JobStore _jobStore;
        private readonly IMemoryCache _memoryCache;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressWatcher"/> class.
        /// </summary>
        /// <param name="history">The history.</param>
        /// <param name="packageStore">The package store.</param>
        /// <param name="jobStore">The job store.</param>
        /// <param name="memoryCache">The memory cache.</param>
        /// <exception cref="ArgumentNullException">history
        /// or
        /// packageStore
        /// or
        /// jobStore
        /// or
        /// memoryCache</exception>
        public ProgressWatcher(
            History history,
            PackageStore packageStore,
            JobStore jobStore,
            IMemoryCache memoryCache)
        {
            _history = history ?? throw new ArgumentNullException(nameof(history));
            _packageStore = packageStore ?? throw new ArgumentNullException(nameof(packageStore));
            _jobStore = jobStore ?? throw new ArgumentNullException(nameof(jobStore));
            _memoryCache = memoryCache ?? throw new ArgumentNullException(nameof(memoryCache));
        }

        /// <summary>
        /// Reports an install status.
        /// </summary>
        /// <param name="jobId">The identifier of the job for progress report.</param>
        /// <param name="entry">The information to be reported.</param>
        /// <param name="identifer">The DKI identifier of the entry.</param>
        /// <param name="protectionActive">The status about the machine protection is active.</param>
        /// <exception cref="System.ArgumentNullException">entry</exception>
        public void ReportInstallStatus(Guid jobId, string entry, DkiMessage identifer = DkiMessage.AdditionalInformation, bool? protectionActive = null)
        {
            if (entry == null)
            {
                throw new System.ArgumentNullException(nameof(entry));
            }

            // The progress report is cached per job id and kept for 7 days after the last update.
            if (!_memoryCache.TryGetValue(jobId, out ProgressModel report))
            {
                report = new ProgressModel();
            }
            else if (report.DownloadProgress.HasValue)
            {
                // remove download process part of report
                var job = _jobStore.GetJob(jobId);
                _history.Write(job, _downloadCompletedPlaceholder, protectionActive);
            }

            report.InstallStatuses.Add((identifer, entry, protectionActive));
            report.DownloadProgress = null;

            report.State = ReportModel.ProgressType.Installation;
            // Setting the state to Installation makes later SetDownloadProgress calls for this job
            // throw.
            _memoryCache.Set(jobId, report, TimeSpan.FromDays(7));
        }

        private const string _downloadCompletedPlaceholder = "{DownloadCompleted}";

        /// <summary>
        /// Sets the progress of the current job.
        /// </summary>
        /// <param name="jobId">The identifier of the job for progress report.</param>
        /// <param name="progress">The progress of the job. Value has to be between 0 (0 %) and 1 (100 %).</param>
        /// <exception cref="ProgressException">Job with id {jobId} has already a higher state than {ReportModel.ProgressType.Download} ({(int)ReportModel.ProgressType.Download})</exception>
        public void SetDownloadProgress(Guid jobId, float progress)
        {
            if (!_memoryCache.TryGetValue(jobId, out ProgressModel report))
            {
                report = new ProgressModel();
            }

            // A new report starts in the default state, which is required to equal Download;
            // otherwise every new job would throw here.
            if (report.State != ReportModel.ProgressType.Download)
            {
                throw new ProgressException($"Job with id {jobId} has already a higher state than {ReportModel.ProgressType.Download} ({(int)ReportModel.ProgressType.Download})");
            }

            report.DownloadProgress = progress;
            _memoryCache.Set(jobId, report, TimeSpan.FromDays(7));
        }

        /// <summary>
        /// Gets the progress.
        /// </summary>
        /// <param name="jobId">The job identifier.</param>
        /// <returns>Progress data or null if not available.</returns>
        /// <exception cref="ProgressException">No progress available for job with id {jobId}</exception>
        public ProgressModel GetProgress(Guid jobId)
        {
            if (!_memoryCache.TryGetValue(jobId, out ProgressModel report))
            {
                throw new ProgressException($"No progress available for job with id {jobId}");
            }

            // Localizes a copy, so the cached report keeps the raw messages.
            var localize = new ProgressModel(report);
            // Each message is wrapped in braces as a placeholder before localization, for example
            // "Done" becomes "{Done}".
            localize.InstallStatuses = localize.InstallStatuses.Select(s => (s.Item1, _history.ApplyLocalization(string.Format("{{{0}}}", s.Item2)), s.Item3)).ToList();
            return localize;
        }

        /// <summary>
        /// Writes the progress to history.
        /// </summary>
        /// <param name="job">The job.</param>
        public void WriteProgressToHistory(DeployJob job)
        {
            // Writes nothing when the job has no cached report or no install statuses. The cached
            // report is not removed afterwards.
            if (_memoryCache.TryGetValue(job.DeployJobId, out ProgressModel report) && report.InstallStatuses.Count > 0)
            {
                (_, _) = _packageStore.ResolveSnapshotId(job.SnapshotId);

                foreach (var status in report.InstallStatuses)
                {
                    _history.Write(job, LocalizeStatus(status), status.protectionActive);
                }
            }
        }

        public string LocalizeStatus((DkiMessage identifier, string message, bool? protectionActive) status)
        {
            if (status.identifier == DkiMessage.AdditionalInformation)
            {
                return string.Format("{{{0}}}", status.message);
            }
            else
            {
                // The doubled braces are literal braces in the output. For example, identifier X
                // with value 5 and message "m" gives "{X}: {m} (5)".
                return string.Format("{{{0}}}: {{{1}}} ({2})", status.identifier, status.message, (int)status.identifier);
            }
        }

        /// <summary>
        /// The progress model, containing the progress of a deploy job.
        /// </summary>
        public class ProgressModel
        {
            /// <summary>
            /// The constructors overwrite this initializer.
            /// </summary>
            public IList<(DkiMessage identifier, string message, bool? protectionActive)> InstallStatuses { get; set; } = new List<(DkiMessage identifier, string message, bool? protectionActive)>();

            public ProgressModel()
            {
                State = default(ReportModel.ProgressType);
                InstallStatuses = new List<(DkiMessage identifier, string message, bool? protectionActive)>();
            }

            public ProgressModel(ProgressModel model)
            {
                if (model == null)
                {
                    throw new ArgumentNullException(nameof(model));
                }

                State = model.State;
                // ToList copies the list, so changes to the copy do not reach the cached report.
                InstallStatuses = model.InstallStatuses.ToList();
                DownloadProgress = model.DownloadProgress;
            }

            /// <summary>
            /// Gets or sets the state of the job.
            /// </summary>
            /// <value>
            /// The state of the job.
            /// </value>
            public ReportModel.ProgressType State { get; set; }

            /// <summary>
            /// Gets or sets the download progress.
            /// </summary>
            /// <value>
            /// The download progress.
            /// </value>
            public float? DownloadProgress { get; set; }
        }
    }
}
