using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DALSANO.DKIDeployFiles;
using TallaVia.Models;
using TallaVia.Persistence;

namespace TallaVia.Services
{
    /// <summary>
    /// Creates, lists and ends deploy jobs; a job carries the InstallJob.ini built for it.
    /// </summary>
    public class JobStore
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly PackageStore _packageStore;

        public JobStore(IUnitOfWork unitOfWork, PackageStore packageStore)
        {
            _unitOfWork = unitOfWork ?? throw new ArgumentNullException(nameof(unitOfWork));
            _packageStore = packageStore ?? throw new ArgumentNullException(nameof(packageStore));
        }

        /// <exception cref="Exceptions.EntityNotFoundException">No job with this id.</exception>
        public DeployJob GetJob(Guid jobId) => _unitOfWork.DeployJobs.Get(jobId);

        /// <summary>
        /// Creates a pending job for the latest version of the package; its configuration file is
        /// the InstallJob.ini (Windows-1252) built from the stored package.
        /// </summary>
        public Guid CreateJob(Guid packageId, string targetMachine, DeployActions deployActions,
            DeployOptions deployOptions, IDictionary<string, string> additionalOptions)
        {
            var version = _packageStore.GetLatestVersion(packageId);
            var snapshotId = _packageStore.GetSnapshotId(packageId, version);
            var packagePath = _packageStore.GetPackageFilePath(packageId, version);
            var jobId = Guid.NewGuid();

            var configuration = DKIDeployFiles.CreateFromPackage(packagePath, Path.GetFileName(packagePath),
                deployActions, deployOptions, jobId, additionalOptions);

            _unitOfWork.DeployJobs.Add(new DeployJob(jobId, snapshotId, targetMachine,
                Encoding.GetEncoding(1252).GetBytes(configuration), deployActions, deployOptions));
            return jobId;
        }

        public IEnumerable<DeployJob> GetPendingJobs(string targetMachine)
            => _unitOfWork.DeployJobs.GetPendingJobs(targetMachine);

        public IEnumerable<DeployJob> GetCompletedJobs(string targetMachine)
            => _unitOfWork.DeployJobs.GetCompletedJobs(targetMachine);

        public void DeleteJob(Guid jobId) => _unitOfWork.DeployJobs.Remove(GetJob(jobId));

        public DeployJob MarkJobAsDone(Guid jobId)
        {
            var job = GetJob(jobId);
            job.State = JobState.Done;
            return job;
        }
    }
}
