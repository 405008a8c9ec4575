/*
 * Bundles the deploy job, snapshot and history repositories over one shared context. The
 * constructor blocks on a static semaphore, and Dispose frees it for the next unit.
 */
using TallaVia.Context;
using TallaVia.Repositories;
using System;
using System.Threading;

namespace TallaVia.Persistence {
	public class UnitOfWork : IUnitOfWork {
		/// <summary>
		/// Static with one slot, so a second construction waits until the current instance is
		/// disposed.
		/// </summary>
		private static readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);
		private readonly SqlLiteContext _context;

		public UnitOfWork(SqlLiteContext context) {
			_semaphoreSlim.Wait();
			_context = context ?? throw new ArgumentNullException(nameof(context));
			DeployJobs = new DeployJobRepository(context);
			Snapshots = new SnapshotRepository(context);
			HistoryEntries = new HistoryEntryRepository(context);
		}

		public bool Disposed { get; private set; }
		public IDeployJobRepository DeployJobs { get; private set; }
		public ISnapshotRepository Snapshots { get; private set; }
		public IHistoryEntryRepository HistoryEntries { get; private set; }

		public void Dispose() {
			// The flag makes repeat calls harmless, so each instance releases the semaphore once.
			if (!Disposed) {
				_semaphoreSlim.Release();
				Disposed = true;
				DeployJobs = null;
				Snapshots = null;
				HistoryEntries = null;
			}
		}
	}
}
