using System;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Localization;
using TallaVia.Models;
using TallaVia.Persistence;

namespace TallaVia.Services
{
    /// <summary>
    /// Writes the events of deploy jobs into the history and localizes their {Key} placeholders.
    /// </summary>
    public class History
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IStringLocalizer<History> _localizer;

        public History(IUnitOfWork unitOfWork, IStringLocalizer<History> localizer)
        {
            _unitOfWork = unitOfWork ?? throw new ArgumentNullException(nameof(unitOfWork));
            _localizer = localizer ?? throw new ArgumentNullException(nameof(localizer));
        }

        /// <summary>
        /// Replaces each {Key} by its text in the request's culture; a key without a text stays as
        /// it is, without its braces.
        /// </summary>
        public string ApplyLocalization(string text)
            => text == null ? null : Regex.Replace(text, @"\{([^{}]+)\}", m => _localizer[m.Groups[1].Value]);

        /// <summary>
        /// Adds an event of the job to the history; it is saved with the request's changes.
        /// </summary>
        public void Write(DeployJob job, string evt, bool? protectionActive)
        {
            _unitOfWork.HistoryEntries.Add(new HistoryEntry
            {
                HistoryEntryId = Guid.NewGuid(),
                DeployJobId = job.DeployJobId,
                PackageId = _unitOfWork.Snapshots.Get(job.SnapshotId).PackageId,
                TargetMachine = job.TargetMachine,
                SnapshotId = job.SnapshotId,
                Timestamp = DateTime.UtcNow,
                ProtectionActive = protectionActive,
                Event = evt
            });
        }
    }
}
