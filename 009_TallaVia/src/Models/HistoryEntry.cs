/*
 * Records one event for a deploy job on a target machine, linked to a package and snapshot;
 * ProtectionActive is nullable and may stay unset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TallaVia.Models {
	public class HistoryEntry {
		public Guid HistoryEntryId { get; set; }
		public Guid DeployJobId { get; set; }
		public Guid PackageId { get; set; }

		[Required]
		public string TargetMachine {get;set;}
		public Guid SnapshotId { get; set; }
		public SoftwarePackageSnapshot Snapshot { get; set; }
		public DateTime Timestamp { get; set; }
		public bool? ProtectionActive { get; set; }
		[Required]
		public string Event { get; set; }
	}
}
