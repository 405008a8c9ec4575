using TallaVia.Context;
using TallaVia.Models;
using TallaVia.Repositories;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace TallaVia.Persistence
{
    /// <seealso cref="TallaVia.Persistence.Repository{TallaVia.Models.DeployJob}" />
    /// <seealso cref="TallaVia.Repositories.IDeployJobRepository" />
    public  class DeployJobRepository : Repository<DeployJob>, IDeployJobRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeployJobRepository"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public DeployJobRepository(SqlLiteContext context) : base(context)
        {
        }

        /// <summary>
        /// Gets the pending jobs.
        /// </summary>
        /// <param name="targetMachine">The target machine.</param>
        public IEnumerable<DeployJob> GetPendingJobs(string targetMachine)
        {
            // Include loads each job's snapshot in the same query, so callers can read it without
            // another round trip.
            return this.Context.DeployJobs
                .Include(j => j.Snapshot)
                .Where(j => j.State == JobState.Pending && j.TargetMachine == targetMachine)
                .ToList();
        }

        /// <summary>
        /// Gets all completed (<see cref="JobState.Done"/>) deploy jobs of a target machine.
        /// </summary>
        /// <param name="targetMachine">The target machine.</param>
        public IEnumerable<DeployJob> GetCompletedJobs(string targetMachine)
        {
            // The results are materialized with ToList, so the query runs here rather than when
            // enumerated.
            return this.Context.DeployJobs
                    .Include(j => j.Snapshot)
                    .Where(j => j.State == JobState.Done && j.TargetMachine == targetMachine)
                    .ToList();
        }
    }
}
