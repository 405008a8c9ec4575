using System;
using System.Collections.Generic;
using TallaVia.Models;

namespace TallaVia.Repositories
{
    /// <summary>
    /// Manipulate the history entries
    /// </summary>
    public interface IHistoryEntryRepository : IRepository<HistoryEntry>
    {
        /// <summary>
        /// Compile the history entries with the associated snapshots of the package.
        /// </summary>
        /// <param name="packageId">A package id.</param>
        /// <param name="targetMachine">The hostname of target machine.</param>
        /// <returns></returns>
        IEnumerable<HistoryEntry> GetHistoryWithSnapshots(Guid packageId, string targetMachine);
    }
}
