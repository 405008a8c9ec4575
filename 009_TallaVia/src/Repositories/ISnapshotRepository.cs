using System;
using TallaVia.Models;

namespace TallaVia.Repositories
{
    /// <summary>
    /// A package id names one package, which can have many snapshots, one for each version.
    /// </summary>
    public interface ISnapshotRepository : IRepository<SoftwarePackageSnapshot>
    {
        /// <summary>
        /// Check if the snapshot exists.
        /// </summary>
        /// <param name="packageId">A package id. Please notice just indicates one package, however, a package may have many versions.</param>
        /// <returns></returns>
        bool CheckPackageExists(Guid packageId);

        /// <summary>
        /// Check if the specified version of the package exists.
        /// </summary>
        /// <param name="packageId">A package id.</param>
        /// <param name="version">An exact version.</param>
        /// <returns></returns>
        bool CheckVersionExists(Guid packageId, string version);

        /// <summary>
        /// Returns the package snapshot.
        /// </summary>
        /// <param name="packageId">A package id.</param>
        /// <param name="version">Exact version of the package. Must pass "latest" regardlessly to get the latest certain version.</param>
        /// <returns></returns>
        SoftwarePackageSnapshot Get(Guid packageId, string version);

        /// <summary>
        /// Returns the latest version for the specified package.
        /// </summary>
        /// <param name="packageId"></param>
        /// <returns></returns>
        string GetLatestVersion(Guid packageId);
    }
}
