/*
 * Adds per-target-machine queries that split deploy jobs into pending and completed ones, on top
 * of the generic repository operations.
 */
using System.Collections.Generic;
using TallaVia.Models;

namespace TallaVia.Repositories
{
    /// <summary>
    /// Manipulate the job instances
    /// </summary>
    public interface IDeployJobRepository : IRepository<DeployJob>
    {
        IEnumerable<DeployJob> GetPendingJobs(string targetMachine);

        IEnumerable<DeployJob> GetCompletedJobs(string targetMachine);
    }
}
