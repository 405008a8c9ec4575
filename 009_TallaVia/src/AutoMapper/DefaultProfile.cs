/*
 * Registers the AutoMapper maps from deploy jobs and history entries to their display models, and
 * from a package display model to a snapshot. History event text is localized by
 * LocalizerResolver, which needs a History instance to be built.
 */
using AutoMapper;
using TallaVia.Models;
using TallaVia.ViewModels;

// ReSharper disable PossibleMultipleEnumeration

namespace TallaVia.AutoMapper
{
    public class DefaultProfile : Profile
    {
        /// <summary>
        /// Mapping view models and models of the Deploy Job.
        /// </summary>
        public DefaultProfile()
        {
            // JobId is hard wired to DeployJobId.
            CreateMap<DeployJob, JobToDisplay>()
                .ForMember(m => m.JobId, conf =>
                {
                    conf.MapFrom(m => m.DeployJobId);
                })
                .ForMember(m => m.SoftwarePackage, conf =>
                {
                    // SoftwarePackage takes the job's whole Snapshot object rather than a member
                    // of the same name.
                    conf.MapFrom(m => m.Snapshot);
                });

            CreateMap<HistoryEntry, HistoryEntryToDisplay>()
                .ForMember(m => m.JobId, conf =>
                {
                    conf.MapFrom(m => m.DeployJobId);
                })
                .ForMember(m => m.SoftwareVersion, conf =>
                {
                    // The version is read through the entry's Snapshot, so the snapshot has to be
                    // loaded with the entry.
                    conf.MapFrom<string>(m => m.Snapshot.SoftwareVersion);
                })
                .ForMember(m => m.Event, conf =>
                {
                    conf.MapFrom<LocalizerResolver>();
                });

            // This map goes from the display model to the snapshot, matching members by name.
            CreateMap<SoftwarePackageToDisplay, SoftwarePackageSnapshot>();
        }
    }
}
