/*
 * Reads the history entries of one package on one target machine, together with each entry's
 * snapshot; the other read and write operations come from the generic repository base over the
 * given context.
 */
using TallaVia.Context;
using TallaVia.Models;
using TallaVia.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace TallaVia.Persistence
{
    /// <summary>
    /// Holds history entries.
    /// </summary>
    /// <seealso cref="TallaVia.Persistence.Repository{TallaVia.Models.HistoryEntry}" />
    /// <seealso cref="TallaVia.Repositories.IHistoryEntryRepository" />
    public class HistoryEntryRepository : Repository<HistoryEntry>, IHistoryEntryRepository
    {
        public HistoryEntryRepository(SqlLiteContext context) : base(context)
        {
        }

        public IEnumerable<HistoryEntry> GetHistoryWithSnapshots(Guid packageId, string targetMachine)
        {
            // Include loads each entry's Snapshot along with it, so callers can read it without a
            // further query. ToList runs the query at once and returns an empty list when nothing
            // matches.
            return this.Context.History
                .Include(e => e.Snapshot)
                .Where(e => e.PackageId == packageId && e.TargetMachine == targetMachine)
                .ToList();
        }
    }
}
