/*
 * History entries for one package on one target machine.
 */
namespace TallaVia.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ReadHistoryResult : ApiResult
    {
        public ReadHistoryResult(Guid packageId, string targetMachine,
            IEnumerable<HistoryEntryToDisplay> history)
        {
            PackageId = packageId;
            TargetMachine = targetMachine;
            // Copies the entries into a list; a null sequence throws when ToList runs.
            History = history.ToList();
        }

        public Guid PackageId { get; }
        public string TargetMachine { get; }
        public IReadOnlyList<HistoryEntryToDisplay> History { get; }
    }
}
