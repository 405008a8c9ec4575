/*
 * Result holding the jobs returned by the job-listing calls.
 */
namespace TallaVia.ViewModels
{
    using System;
    using System.Collections.Generic;

    public class ListJobsResult : ApiResult
    {
        public ListJobsResult(IReadOnlyCollection<JobToDisplay> jobs)
        {
            // A null collection is rejected here, so Jobs is never null.
            Jobs = jobs ?? throw new ArgumentNullException(nameof(jobs));
        }

        public IReadOnlyCollection<JobToDisplay> Jobs { get; }
    }
}
