/*
 * An HTTP API for packages, deploy jobs, progress and history; each action hands its work to one
 * of the injected stores or services. Storing a package takes two steps: StorePackage returns an
 * upload id and chunk size, then StorePackageUpload is called per chunk under that id. A job
 * created with CreateJob is what RetrievePackage, RetrieveConfigurationFile, WriteHistory, Report
 * and Progress look up by jobId. MarkJobAsDone closes a job and hands what that returns to
 * ProgressWatcher for the history. Errors thrown by actions reach ApiResultOnError, except in
 * RetrievePackage, which catches its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using TallaVia.Persistence;
using TallaVia.Services;
using TallaVia.ViewModels;

namespace TallaVia.Controllers
{
    /// <summary>
    /// The API of GatewayApiV2: one action per client call under api/deploy. A failing action
    /// answers 200 with an ApiResult whose Success is false (see <see cref="ApiResultOnError"/>).
    /// </summary>
    [Route("api/deploy/[action]")]
    [ApiResultOnError]
    public class DeployController : Controller
    {
        /// <summary>
        /// Program registers the stores, services and unit of work as scoped, so each request gets
        /// its own instances; IMapper comes from AddAutoMapper.
        /// </summary>
        private readonly PackageStore _packageStore;
        private readonly JobStore _jobStore;
        private readonly ProgressWatcher _progressWatcher;
        private readonly History _history;
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public DeployController(PackageStore packageStore, JobStore jobStore, ProgressWatcher progressWatcher,
            History history, IUnitOfWork unitOfWork, IMapper mapper)
        {
            _packageStore = packageStore;
            _jobStore = jobStore;
            _progressWatcher = progressWatcher;
            _history = history;
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        [HttpPost]
        public async Task<ApiResult> StorePackage([FromBody] StorePackageModel model)
        {
            // PackageStore opens the upload from the package data, the zip length and the
            // checksum. The returned id and chunk size are what StorePackageUpload is then called
            // with.
            var (uploadId, chunkSize) = await _packageStore.BeginUpload(model.Package, model.PackageZipLength, model.Checksum);
            return new StorePackageResult(uploadId, chunkSize);
        }

        /// <summary>
        /// The template is appended to the action route, e.g.
        /// api/deploy/StorePackageUpload/{uploadId}/3 for ordinal 3.
        /// </summary>
        [HttpPost("{uploadId}/{ordinal}")]
        public async Task<ApiResult> StorePackageUpload(Guid uploadId, int ordinal, IFormFile filePart)
        {
            // If the form has no file field named filePart, filePart is null and this throws; the
            // filter then answers 200 with Success false.
            using (var data = filePart.OpenReadStream())
            {
                // The await sits inside the using, so the stream stays open until UploadChunk has
                // finished with it.
                return new StorePackageUploadResult(await _packageStore.UploadChunk(uploadId, ordinal, data));
            }
        }

        [HttpGet]
        public ApiResult UnstorePackage(Guid packageId, string version)
        {
            _packageStore.DeletePackage(packageId, version);
            return new ApiResult();
        }

        /// <summary>
        /// The package file itself; an error answers 404, since the client reads the body as the
        /// file.
        /// </summary>
        [HttpGet]
        public IActionResult RetrievePackage(Guid jobId)
        {
            try
            {
                // Resolves job, then its SnapshotId, then package id and version, then the file. A
                // failure at any step, GetJob included, lands in the catch.
                var (packageId, version) = _packageStore.ResolveSnapshotId(_jobStore.GetJob(jobId).SnapshotId);
                var (stream, fileName) = _packageStore.OpenPackageReadStream(packageId, version);
                // The FileStreamResult disposes the stream once the response has been written,
                // which is why there is no using here.
                return File(stream, "application/octet-stream", fileName);
            }
            catch (Exception e)
            {
                // Catching here keeps ApiResultOnError from turning the error into a 200 reply.
                return NotFound(new ApiResult(e));
            }
        }

        [HttpGet]
        public ApiResult CheckPackageStored(Guid packageId, string version)
            => new CheckPackageStoredResult(_packageStore.VersionExists(packageId, version));

        [HttpPost]
        public ApiResult CreateJob([FromBody] CreateJobModel model)
            => new CreateJobResult(_jobStore.CreateJob(model.PackageId, model.TargetMachine,
                model.DeployActions, model.DeployOptions, model.AdditionalOptions));

        [HttpGet]
        public ApiResult RetrieveConfigurationFile(Guid jobId)
            => new RetrieveConfigurationFileResult(_jobStore.GetJob(jobId).ConfigurationFile);

        /// <summary>
        /// The mapping from the store's job type to JobToDisplay must exist in the profiles
        /// AddAutoMapper loads from DefaultProfile's assembly.
        /// </summary>
        [HttpGet]
        public ApiResult ListPendingJobs(string targetMachine)
            => new ListJobsResult(_mapper.Map<List<JobToDisplay>>(_jobStore.GetPendingJobs(targetMachine)));

        [HttpGet]
        public ApiResult ListCompletedJobs(string targetMachine)
            => new ListJobsResult(_mapper.Map<List<JobToDisplay>>(_jobStore.GetCompletedJobs(targetMachine)));

        [HttpGet]
        public ApiResult DeleteJob(Guid jobId)
        {
            _jobStore.DeleteJob(jobId);
            return new ApiResult();
        }

        /// <summary>
        /// The job's install statuses go into its history.
        /// </summary>
        [HttpGet]
        public ApiResult MarkJobAsDone(Guid jobId)
        {
            // The job is marked done first; WriteProgressToHistory gets whatever MarkJobAsDone
            // returns.
            _progressWatcher.WriteProgressToHistory(_jobStore.MarkJobAsDone(jobId));
            return new ApiResult();
        }

        [HttpGet]
        public ApiResult ReadHistory(Guid packageId, string targetMachine)
            => new ReadHistoryResult(packageId, targetMachine,
                _mapper.Map<List<HistoryEntryToDisplay>>(_unitOfWork.HistoryEntries.GetHistoryWithSnapshots(packageId, targetMachine)));

        [HttpGet]
        public ApiResult WriteHistory(Guid jobId, string historyEntry, bool? protectionActive)
        {
            // A request without protectionActive binds it as null.
            _history.Write(_jobStore.GetJob(jobId), historyEntry, protectionActive);
            return new ApiResult();
        }

        /// <summary>
        /// Download progress and install statuses share this action; the report's Type tells them
        /// apart.
        /// </summary>
        [HttpPost]
        public ApiResult Report([FromBody] ReportModel report)
        {
            switch (report.Type)
            {
                case ReportModel.ProgressType.Download:
                    _progressWatcher.SetDownloadProgress(report.JobId, report.DownloadProgress);
                    return new ApiResult();
                case ReportModel.ProgressType.Installation:
                    _progressWatcher.ReportInstallStatus(report.JobId, report.InstallationStatus,
                        protectionActive: report.ProtectionActive);
                    return new ApiResult();
                default:
                    // Any Type other than the two above is answered with this message instead of
                    // an exception.
                    return new ApiResult("The report has no type.");
            }
        }

        [HttpGet]
        public ApiResult Progress(Guid jobId)
        {
            var progress = _progressWatcher.GetProgress(jobId);
            // Download state with no progress yet answers 0, e.g. DownloadProgress null gives
            // DownloadProgressResult(0). Every other state answers the install statuses.
            return progress.State == ReportModel.ProgressType.Download
                ? new DownloadProgressResult(progress.DownloadProgress ?? 0)
                : new InstallProgressResult(progress.InstallStatuses);
        }
    }

    /// <summary>
    /// Turns an action's exception into the client's error reply: 200 with Success false, the
    /// message and the exception type.
    /// </summary>
    public class ApiResultOnError : ExceptionFilterAttribute
    {
        public override void OnException(ExceptionContext context)
        {
            // OkObjectResult gives status 200. Setting ExceptionHandled stops the exception from
            // going on to the rest of the pipeline.
            context.Result = new OkObjectResult(new ApiResult(context.Exception));
            context.ExceptionHandled = true;
        }
    }
}
