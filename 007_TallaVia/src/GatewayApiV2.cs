/*
 * Client for a deployment server's HTTP API under /api/deploy: it stores and removes software
 * packages, creates, lists and completes deployment jobs, and reads and writes history and
 * progress. JSON calls go through MakeRequestUri to build the path and TimeoutToken to bound the
 * request. HandleResponse then turns a non-200 status or a body with Success false into
 * ApiException. StorePackage uploads packages in server-sized chunks after an opening request, and
 * RetrievePackage streams them down with optional progress. The HttpClient, the camel-case
 * serializer settings and the timeout are shared by every call on an instance.
 */
using TallaVia.Exceptions;
using TallaVia.Extensions;
using TallaVia.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using DALSANO.DKIDeployFiles;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
namespace TallaVia
{
    public class GatewayApiV2
    {
        /// <summary>
        /// Every action path is joined to this prefix by MakeRequestUri with a single slash.
        /// </summary>
        private const string API_URL_PREFIX = "/api/deploy";
        private readonly HttpClient _httpClient;
        private readonly JsonSerializerSettings _serializerSetting;
        /// <summary>
        /// Applied per request through TimeoutToken; an infinite value means requests are never
        /// cancelled by time.
        /// </summary>
        private TimeSpan _timeout = System.Threading.Timeout.InfiniteTimeSpan;

        public GatewayApiV2(Uri host) : this(host, CultureInfo.CurrentUICulture, TimeSpan.FromMinutes(1)) { }

        public GatewayApiV2(Uri host, CultureInfo localizationCulture)
            : this(host, localizationCulture, TimeSpan.FromMinutes(1))
        { }


        public GatewayApiV2(Uri host, CultureInfo localizationCulture, TimeSpan timeout)
        {
            // Camel-case naming also applies to dictionary keys, so AdditionalOptions keys are
            // camel-cased in JSON too.
            _serializerSetting = new JsonSerializerSettings
            {
                ContractResolver = new PrivateSetterContractResolver
                {
                    NamingStrategy = new CamelCaseNamingStrategy {
                        ProcessDictionaryKeys = true
                    }
                }
            };

            if (host == null) throw new ArgumentNullException(nameof(host));

            // The client's own timeout is switched off, so requests are bounded only by the token
            // TimeoutToken builds from _timeout.
            _httpClient = new HttpClient
            {
                BaseAddress = host,
                Timeout = System.Threading.Timeout.InfiniteTimeSpan
            };
            _timeout = timeout;

            // Sends the culture name, e.g. "de-DE", as Accept-Language; TryParseAdd skips a value
            // it can't parse instead of throwing.
            _httpClient.DefaultRequestHeaders.AcceptLanguage.TryParseAdd(localizationCulture.Name);
        }

        /// <summary>
        /// Uses the given client as it is, with its BaseAddress, headers and timeout; _timeout
        /// stays infinite until Timeout is set.
        /// </summary>
        public GatewayApiV2(HttpClient httpClient)
        {
            _serializerSetting = new JsonSerializerSettings
            {
                ContractResolver = new PrivateSetterContractResolver
                {
                    NamingStrategy = new CamelCaseNamingStrategy
                    {
                        ProcessDictionaryKeys = true
                    }
                }
            };

            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        }

        /// <summary>
        /// Write-only; changes the timeout applied to all later requests (a client handed in keeps
        /// its own timeout as well).
        /// </summary>
        public TimeSpan Timeout { set => _timeout = value; }

        /// <summary>
        /// Calls /home/index outside the API prefix and checks only for status 200; the body is not
        /// read.
        /// </summary>
        public async Task<bool> VerifyConnection()
            => (await _httpClient.GetAsync("/home/index", TimeoutToken())).StatusCode == HttpStatusCode.OK;

        public async Task<TResponse> Request<TResponse>(string actionPath) where TResponse : ApiResult
            => await HandleResponse<TResponse>(await _httpClient.GetAsync(MakeRequestUri(actionPath), TimeoutToken()))
            .ConfigureAwait(false);

        public async Task<TResponse> Request<TResponse, TPost>(string actionPath, TPost post)
                where TResponse : ApiResult
        {
            // Serializes the model with the same camel-case settings that are used to read
            // responses.
            var json = new StringContent(JsonConvert.SerializeObject(post, _serializerSetting));
            // Replaces StringContent's default text/plain type so that the body is sent as JSON.
            json.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            return await HandleResponse<TResponse>(await _httpClient.PostAsync(MakeRequestUri(actionPath), json, TimeoutToken()))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// POST with ready-made content; StorePackage uses it for the multipart chunks.
        /// </summary>
        public async Task<TResponse> Request<TResponse>(string actionPath, HttpContent post) where TResponse : ApiResult
            => await HandleResponse<TResponse>(await _httpClient.PostAsync(MakeRequestUri(actionPath), post, TimeoutToken()))
            .ConfigureAwait(false);

        /// <summary>
        /// Uploads in three phases: a checksum over the stream, an opening request that returns an
        /// upload id and chunk size, then one multipart POST per chunk, numbered from 0, until the
        /// server reports completion.
        /// </summary>
        public async Task<ApiResult> StorePackage(SoftwarePackageToDisplay package,
            System.IO.Stream packageZip, IProgress<float> progress = null)
        {
            if (package == null) throw new ArgumentNullException(nameof(package));
            if (packageZip == null) throw new ArgumentNullException(nameof(packageZip));
            // Seeking is needed because the checksum reads the stream and then rewinds it; Length
            // announces the size and scales the progress.
            if (!packageZip.CanSeek) throw new ArgumentException("Package stream has to be seekable", nameof(packageZip));
            if (packageZip.Length <= 0) throw new ArgumentException("Package stream has to have a length larger than zero", nameof(packageZip));

            var checksum = CalculateChecksum(packageZip);

            var uploadRequest = new StorePackageModel(package, packageZip.Length, checksum);
            var openingRequest = await Request<StorePackageResult, StorePackageModel>(
                nameof(StorePackage), uploadRequest);

            var buffer = new byte[openingRequest.ChunkSize];
            var ordinal = 0;
            long totalBytesRead = 0;

            // Example: a 2500-byte package with ChunkSize 1000 sends chunks 0 and 1 of 1000 bytes
            // and chunk 2 of 500 bytes; progress reports 0.4, then 0.8, then 1 once the server
            // marks the upload complete.
            while (true)
            {
                var read = packageZip.ReadExactly(buffer);
                totalBytesRead += read;
                // Only the bytes just read are sent, so a short last chunk carries nothing left
                // over from earlier data in the reused buffer.
                var payload = new ByteArrayContent(buffer, 0, read);

                var multipartContent = new MultipartFormDataContent
                {
                    { payload, "filePart", package.Filename }
                };

                var uploadResult = await Request<StorePackageUploadResult>(
                    $"StorePackageUpload/{openingRequest.UploadId}/{ordinal++}", multipartContent);
                // The server decides when the upload is complete; reaching the end of the stream
                // does not decide it.
                if (uploadResult.UploadComplete)
                {
                    progress?.Report(1);
                    return new ApiResult();
                }

                // A short read means the stream has ended. If the data is an exact multiple of
                // ChunkSize and the server is not finished, the next pass first sends an empty
                // chunk and then ends up here.
                if (read < openingRequest.ChunkSize)
                {
                    throw new ApiException("Upload failed on client side. Unexpected end of data.");
                }


                progress?.Report((float)totalBytesRead / packageZip.Length);
            }
        }

        /// <summary>
        /// Hashes from the current position to the end and restores the position. It folds the 16
        /// MD5 bytes into an int by adding them, so the result lies between 0 and 4080.
        /// </summary>
        private static int CalculateChecksum(System.IO.Stream data)
        {
            using (var md5 = MD5.Create())
            {
                var position = data.Position;
                var hashBytes = md5.ComputeHash(data);
                data.Position = position;

                return hashBytes.Select(b => (int)b).Sum();
            }
        }

        public Task<ApiResult> UnstorePackage(Guid packageId)
            => Request<ApiResult>($"{nameof(UnstorePackage)}?packageId={packageId}");

        /// <summary>
        /// Adds a version to the query so that one version of the package is targeted.
        /// </summary>
        public Task<ApiResult> UnstorePackage(Guid packageId, string version)
            => Request<ApiResult>($"{nameof(UnstorePackage)}?packageId={packageId}&version={version}");

        /// <summary>
        /// Streams a job's package into the destination without buffering the whole body. It
        /// reports 0 before the copy, 1 after it, and fractions in between when the length is
        /// known.
        /// </summary>
        public async Task RetrievePackage(Guid jobId, System.IO.Stream packageDestination,
            IProgress<float> progress = null, CancellationToken cancellationToken = default)
        {
            if (packageDestination == null) throw new ArgumentNullException(nameof(packageDestination));
            // The destination must be seekable because SetLength is called to pre-size it.
            if (!packageDestination.CanWrite || !packageDestination.CanSeek)
            {
                throw new ArgumentException("Destination stream has to be writeable and seekable",
                    nameof(packageDestination));
            }

            progress?.Report(0);

            // ResponseHeadersRead returns once the headers arrive, so the body is streamed. The
            // linked token cancels the request if the caller cancels or the timeout elapses.
            using (var response = await _httpClient.GetAsync(MakeRequestUri($"{nameof(RetrievePackage)}?jobId={jobId}"),
                    HttpCompletionOption.ResponseHeadersRead,
                    CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, TimeoutToken()).Token).ConfigureAwait(false))
            {
                // Any status outside 2xx throws with only the code; unlike HandleResponse, no JSON
                // body is read here.
                if (!response.IsSuccessStatusCode)
                    throw new ApiException((int)response.StatusCode);

                if (response.Content.Headers.ContentLength != null)
                {
                    packageDestination.SetLength(response.Content.Headers.ContentLength.Value);
                }

                using (var packageStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                {
                    // RelativeProgress turns cumulative byte counts into fractions of
                    // ContentLength. Without a length or a progress sink, the plain copy is used.
                    // Both copies observe only the caller's token and use 81920-byte reads.
                    if (progress != null && response.Content.Headers.ContentLength != null)
                    {
                        await packageStream.CopyToAsync(packageDestination, 81920,
                            new RelativeProgress(response.Content.Headers.ContentLength.Value, progress),
                            cancellationToken)
                            .ConfigureAwait(false);
                    }
                    else
                    {
                        await packageStream.CopyToAsync(packageDestination, 81920, cancellationToken)
                            .ConfigureAwait(false);
                    }
                }
            }

            progress?.Report(1);
        }

        public Task<CheckPackageStoredResult> CheckPackageStored(Guid packageId, string version)
            => Request<CheckPackageStoredResult>($"{nameof(CheckPackageStored)}?packageId={packageId}&version={version}");

        /// <summary>
        /// additionalOptions may be null and is then serialized as null.
        /// </summary>
        public Task<CreateJobResult> CreateJob(Guid packageId, string targetMachine, DeployActions deployActions,
            DeployOptions deployOptions, Dictionary<string, string> additionalOptions = null)
        {
            if (targetMachine == null) throw new ArgumentNullException(nameof(targetMachine));

            var model = new CreateJobModel
            {
                PackageId = packageId,
                TargetMachine = targetMachine,
                DeployActions = deployActions,
                DeployOptions = deployOptions,
                AdditionalOptions = additionalOptions
            };

            return Request<CreateJobResult, CreateJobModel>(nameof(CreateJob), model);
        }

        public Task<RetrieveConfigurationFileResult> RetrieveConfigurationFile(Guid jobId)
            => Request<RetrieveConfigurationFileResult>($"{nameof(RetrieveConfigurationFile)}?jobId={jobId}");

        /// <summary>
        /// Fetches the configuration bytes and writes them to downloadPath, replacing any existing
        /// file there.
        /// </summary>
        public async Task RetrieveConfigurationFile(Guid jobId, string downloadPath)
        {
            var configurationFIle = await Request<RetrieveConfigurationFileResult>($"{nameof(RetrieveConfigurationFile)}?jobId={jobId}");
            System.IO.File.WriteAllBytes(downloadPath, configurationFIle.InstallConfig);
        }

        /// <summary>
        /// targetMachine must not be null and goes into the query as given.
        /// </summary>
        public Task<ListJobsResult> ListPendingJobs(string targetMachine)
        {
            if (targetMachine == null) throw new ArgumentNullException(nameof(targetMachine));

            return Request<ListJobsResult>($"{nameof(ListPendingJobs)}?targetMachine={targetMachine}");
        }

        public Task<ListJobsResult> ListCompletedJobs(string targetMachine)
        {
            if (targetMachine == null) throw new ArgumentNullException(nameof(targetMachine));

            return Request<ListJobsResult>($"{nameof(ListCompletedJobs)}?targetMachine={targetMachine}");
        }

        public Task<ApiResult> DeleteJob(Guid jobId)
            => Request<ApiResult>($"{nameof(DeleteJob)}?jobId={jobId}");

        public Task<ApiResult> MarkJobAsDone(Guid jobId)
            => Request<ApiResult>($"{nameof(MarkJobAsDone)}?jobId={jobId}");

        public Task<ReadHistoryResult> ReadHistory(Guid packageId, string targetMachine)
        {
            if (targetMachine == null) throw new ArgumentNullException(nameof(targetMachine));
            return Request<ReadHistoryResult>($"{nameof(ReadHistory)}?packageId={packageId}&targetMachine={targetMachine}");
        }

        public Task<ApiResult> WriteHistory(Guid jobId, string historyEntry, bool? protectionActive = null)
        {
            if (historyEntry == null) throw new ArgumentNullException(nameof(historyEntry));
            // historyEntry is free text and so is URI-escaped. A null protectionActive renders as
            // "&protectionActive=" with no value, and true renders as "True".
            return Request<ApiResult>($"{nameof(WriteHistory)}?jobId={jobId}&historyEntry={Uri.EscapeDataString(historyEntry)}&protectionActive={protectionActive}");
        }

        /// <summary>
        /// Both report methods post to the same Report action; ReportModel.Type tells the server
        /// which kind of report it is.
        /// </summary>
        public Task<ApiResult> ReportDownloadProgress(Guid jobId, float downloadProgress,
            bool? protectionActive = null)
            => Request<ApiResult, ReportModel>("Report",
                new ReportModel(jobId, downloadProgress, protectionActive));

        public Task<ApiResult> ReportInstallationStatus(Guid jobId, string installationStatus,
            bool? protectionActive = null)
            => Request<ApiResult, ReportModel>("Report",
                new ReportModel(jobId, installationStatus, protectionActive));

        /// <summary>
        /// Reads the response into InternalProgressResult, which can hold either shape, then
        /// returns the matching public type.
        /// </summary>
        public async Task<ProgressResult> Progress(Guid jobId)
        {
            var result = await Request<InternalProgressResult>($"{nameof(Progress)}?jobId={jobId}");
            switch (result.Type)
            {
                case ReportModel.ProgressType.Download:
                    return new DownloadProgressResult(result.Progress);
                case ReportModel.ProgressType.Installation:
                    // Each status becomes a tuple, which InstallProgressResult turns back into
                    // StatusModel objects.
                    return new InstallProgressResult(result.Statuses.Select(s => (s.Dki, s.Message, s.ProtectionActive)));
                default:
                    // -1 is the value set by InternalProgressResult's constructor, so it means no
                    // type was filled in from the response; any other unknown number is reported
                    // as is.
                    var type = (int)result.Type;
                    throw new ApiException(type == -1
                        ? "Can't determine progress type"
                        : $"Can't recognize progress type received by the server: {type}");
            }
        }

        /// <summary>
        /// Only 200 counts as success here, so other 2xx codes also throw. A 200 whose body has
        /// Success false throws with the server's message, exception type and status 200.
        /// </summary>
        private async Task<TResponse> HandleResponse<TResponse>(HttpResponseMessage response)
                where TResponse : ApiResult
        {
            if (response.StatusCode != HttpStatusCode.OK)
                throw new ApiException((int)response.StatusCode);

            var result = JsonConvert.DeserializeObject<TResponse>(
                await response.Content.ReadAsStringAsync(), _serializerSetting);

            if (!result.Success)
                throw new ApiException(result.Message, result.ExceptionType, (int)response.StatusCode);

            return result;
        }

        /// <summary>
        /// A new CancellationTokenSource is made on each call, so the timeout counts from the start
        /// of each request.
        /// </summary>
        private CancellationToken TimeoutToken()
            => _timeout == System.Threading.Timeout.InfiniteTimeSpan
                ? CancellationToken.None
                : new CancellationTokenSource(_timeout).Token;

        private string MakeRequestUri(string actionPath)
        {
            if (actionPath == null) throw new ArgumentNullException(nameof(actionPath));

            // Slashes are trimmed, so "/CreateJob/" and "CreateJob" both give
            // "/api/deploy/CreateJob"; query strings are kept as they are.
            return $"{API_URL_PREFIX}/{actionPath.Trim('/')}";
        }
    }

    /// <summary>
    /// Wraps a progress-like <paramref name="handler"/> and reports values relative to <paramref name="total"/>.
    /// </summary>
    internal class RelativeProgress : IProgress<long>
    {
        /// <summary>
        /// Only one of _progress and _handler is set, depending on the constructor used; Report
        /// forwards to whichever is non-null.
        /// </summary>
        private readonly long _total;
        private readonly IProgress<float> _progress;
        private readonly Action<float> _handler;

        public RelativeProgress(long total, Action<float> handler)
        {
            _total = total;
            _handler = handler ?? throw new ArgumentNullException(nameof(handler));
        }

        public RelativeProgress(long total, IProgress<float> progress)
        {
            _total = total;
            _progress = progress ?? throw new ArgumentNullException(nameof(progress));
        }

        public void Report(long value)
        {
            // Example: a total of 2000 and a value of 500 report 0.25; with a total of 0 the
            // floating-point division gives infinity or NaN.
            _handler?.Invoke((float)value / _total);
            _progress?.Report((float)value / _total);
        }
    }
}
