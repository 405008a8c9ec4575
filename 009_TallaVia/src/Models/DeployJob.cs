/*
 * Holds one deployment request: which snapshot goes to which target machine, with the raw
 * configuration bytes, actions, options and a job state. The public constructors reject an empty
 * machine name or null configuration, then stamp a new id, the UTC time and Pending.
 */
using DALSANO.DKIDeployFiles;
using System;
using System.ComponentModel.DataAnnotations;

namespace TallaVia.Models {
	public class DeployJob {
		/// <summary>
		/// Leaves every property at its default, so nothing is validated or stamped on this path.
		/// </summary>
		private DeployJob() {
		}

		public DeployJob(
			Guid snapshotId,
			string targetMachine,
			byte[] configurationFile,
			DeployActions deployActions,
			DeployOptions deployOptions) {

			if (string.IsNullOrEmpty(targetMachine)) {
				throw new ArgumentException($"{nameof(targetMachine)} can't be null or empty", nameof(targetMachine));
			}

			DeployJobId = Guid.NewGuid();
			Timestamp = DateTime.UtcNow;
			SnapshotId = snapshotId;
			TargetMachine = targetMachine;
			ConfigurationFile = configurationFile ?? throw new ArgumentNullException(nameof(configurationFile));
			DeployActions = deployActions;
			DeployOptions = deployOptions;
			State = JobState.Pending;
		}
		/// <summary>
		/// Runs the validating constructor first, then overwrites its generated id with jobId; the
		/// time and Pending state stay as stamped.
		/// </summary>
		public DeployJob(
			Guid jobId,
			Guid snapshotId,
			string targetMachine,
			byte[] configurationFile,
			DeployActions deployActions,
			DeployOptions deployOptions) : this(snapshotId,targetMachine,configurationFile,deployActions,deployOptions) {
			DeployJobId = jobId;
		}

		public Guid DeployJobId { get; set; }
		public Guid SnapshotId { get; set; }

		public SoftwarePackageSnapshot Snapshot { get; set; }
		public DateTime Timestamp { get; set; }

		[Required]
		public string TargetMachine { get; set; }

		[Required]
		public byte[] ConfigurationFile { get; set; }

		public DeployActions DeployActions { get; set; }
		public DeployOptions DeployOptions { get; set; }

		public JobState State { get; set; }
	}
}
