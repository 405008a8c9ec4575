/*
 * Settings for the SQLite database file, package storage path and port.
 */
namespace TallaVia.Options {
	public class DeployOptions {
		public string SqlLiteDatabaseFile { get; set; }
		public string PackageStoragePath { get; set; }
		public int Port { get; set; }
	}
}
