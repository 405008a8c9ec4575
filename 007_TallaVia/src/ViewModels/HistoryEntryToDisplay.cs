/*
 * One entry of a package's deployment history on a target machine, as listed in
 * ReadHistoryResult.History.
 */
namespace TallaVia.ViewModels
{
    using System;

    public class HistoryEntryToDisplay
    {
        public Guid JobId { get; set; }
        public DateTime Timestamp { get; set; }
        public string Event { get; set; }
        public string SoftwareVersion { get; set; }
        public bool? ProtectionActive { get; set; }
    }
}
