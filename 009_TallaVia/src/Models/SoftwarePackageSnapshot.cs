/*
 * Extends displayed package data with a snapshot key and UTC creation time, both set on
 * construction.
 */
using System;
using System.ComponentModel.DataAnnotations;
using TallaVia.ViewModels;

namespace TallaVia.Models {
	public class SoftwarePackageSnapshot : SoftwarePackageToDisplay{
		[Key]
		public Guid SnapshotId { get; set; } = Guid.NewGuid();
		public DateTime CreationDate { get; set; } = DateTime.UtcNow;
	}
}
