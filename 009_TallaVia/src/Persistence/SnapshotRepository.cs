/*
 * Answers queries on package snapshots through the context's Packages set: existence checks, one
 * snapshot by package id and version, and a package's newest version. Lookups that find nothing
 * throw EntityNotFoundException instead of returning null.
 */
using TallaVia.Context;
using TallaVia.Exceptions;
using TallaVia.Models;
using TallaVia.Repositories;
using System;
using System.Data;
using System.Linq;

namespace TallaVia.Persistence {
	public class SnapshotRepository : Repository<SoftwarePackageSnapshot>, ISnapshotRepository {
		public SnapshotRepository(SqlLiteContext context)
			: base(context) {
		}

		public bool CheckPackageExists(Guid packageId) {
			return Context.Packages.Any(p => p.PackageId == packageId);
		}

		public bool CheckVersionExists(Guid packageId,string version) {
			// A null version is rejected before any query runs.
			if (version == null) {
				throw new ArgumentNullException(nameof(version));
			}
			return Context.Packages.Any(p => p.PackageId == packageId && p.SoftwareVersion == version);
		}

		/// <summary>
		/// No matching row throws EntityNotFoundException; more than one throws
		/// InvalidOperationException.
		/// </summary>
		public SoftwarePackageSnapshot Get(Guid packageId, string version) {
			if (version == null) {
				throw new ArgumentNullException(nameof(version));
			}
			return Context.Packages.SingleOrDefault(p => p.PackageId==packageId && p.SoftwareVersion == version)
				?? throw new EntityNotFoundException(typeof(SoftwarePackageSnapshot));
		}

		public string GetLatestVersion(Guid packageId) {
			// Takes the version from the snapshot with the latest CreationDate; if the package has
			// no snapshots, FirstOrDefault yields null and the coalesce throws.
			return Context.Packages
				.Where(p => p.PackageId == packageId)
				.OrderByDescending(p => p.CreationDate)
				.Select(p => p.SoftwareVersion)
				.FirstOrDefault()
				?? throw new EntityNotFoundException(typeof(SoftwarePackageSnapshot));
		}
	}
}
