/*
 * Progress of a job: either download progress as a number, or installation progress as a list of
 * statuses, with the kind recorded in Type. InternalProgressResult holds both shapes so that one
 * response can be read before GatewayApiV2.Progress picks DownloadProgressResult or
 * InstallProgressResult.
 */
namespace TallaVia.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public abstract class ProgressResult : ApiResult
    {
        public ProgressResult(ReportModel.ProgressType type)
        {
            Type = type;
        }

        public ReportModel.ProgressType Type { get; }
    }

    public class DownloadProgressResult : ProgressResult
    {
        public DownloadProgressResult(float progress)
            : base(ReportModel.ProgressType.Download)
        {
            Progress = progress;
        }

        public float Progress { get; }
    }

    public class InstallProgressResult : ProgressResult
    {
        public InstallProgressResult(IEnumerable<(DkiMessage Dki,
                string Message, bool? ProtectionActive)> statuses)
            : base(ReportModel.ProgressType.Installation)
        {
            // Copies the statuses into a new list, so later changes to the source sequence don't
            // show; a null sequence throws.
            Statuses = statuses?.Select(s => new StatusModel(s)).ToList() ??
                throw new ArgumentNullException(nameof(statuses));
        }

        public IReadOnlyList<StatusModel> Statuses { get; }
    }

    internal class InternalProgressResult : ProgressResult
    {
        public InternalProgressResult()
            : base((ReportModel.ProgressType)(-1))
        { }

        public float Progress { get; }

        public IReadOnlyList<StatusModel> Statuses { get; }
    }

    public class StatusModel
    {
        public StatusModel(DkiMessage dki, string message, bool? protectionActive)
        {
            Dki = dki;
            Message = message;
            ProtectionActive = protectionActive;
        }

        /// <summary>
        /// Builds a status from the tuple shape used by InstallProgressResult's constructor.
        /// </summary>
        public StatusModel((DkiMessage Dki,
            string Message, bool?ProtectionActive) status)
        {
            Dki = status.Dki;
            Message = status.Message;
            ProtectionActive = status.ProtectionActive;
        }

        public DkiMessage Dki { get; }
        public string Message { get; }
        public bool? ProtectionActive { get; set; }
    }
}
