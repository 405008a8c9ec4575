/*
 * One deployment job as returned by ListPendingJobs and ListCompletedJobs, linking a target
 * machine and deploy settings to the package to install.
 */
namespace TallaVia.ViewModels
{
    using DALSANO.DKIDeployFiles;
    using System;
    using System.Xml.Serialization;

    public class JobToDisplay
    {
        public Guid JobId { get; set; }
        public DateTime Timestamp { get; set; }
        public string TargetMachine { get; set; }
        public DeployActions DeployActions { get; set; }
        public DeployOptions DeployOptions { get; set; }
        public SoftwarePackageToDisplay SoftwarePackage { get; set; }
    }
}
