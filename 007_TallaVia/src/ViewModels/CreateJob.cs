/*
 * Request body for creating a deployment job, and the result that carries the new job's id.
 * GatewayApiV2.CreateJob fills the model, and HandleResponse deserializes the result.
 */
namespace TallaVia.ViewModels
{
    using DALSANO.DKIDeployFiles;
    using System;
    using System.Collections.Generic;

    public class CreateJobModel
    {
        public Guid PackageId { get; set; }
        public string TargetMachine { get; set; }
        public DeployActions DeployActions { get; set; }
        public DeployOptions DeployOptions { get; set; }
        public Dictionary<string, string> AdditionalOptions { get; set; }
    }

    public class CreateJobResult : ApiResult
    {
        public CreateJobResult(Guid jobId)
        {
            JobId = jobId;
        }

        public Guid JobId { get; }
    }
}
