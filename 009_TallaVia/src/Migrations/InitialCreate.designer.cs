using System;
using TallaVia.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace TallaVia.Migrations
{
    [DbContext(typeof(SqlLiteContext))]
    [Migration("20171106160513_InitialCreate")]
    partial class InitialCreate
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "1.1.2");

            modelBuilder.Entity("TallaVia.Models.DeployJob", b =>
                {
                    b.Property<Guid>("DeployJobId")
                        .ValueGeneratedOnAdd();

                    b.Property<byte[]>("ConfigurationFile")
                        .IsRequired();

                    b.Property<int>("DeployActions");

                    b.Property<int>("DeployOptions");

                    b.Property<Guid>("SnapshotId");

                    b.Property<int>("State");

                    b.Property<string>("TargetMachine")
                        .IsRequired();

                    b.Property<DateTime>("Timestamp");

                    b.HasKey("DeployJobId");

                    b.HasIndex("SnapshotId");

                    b.ToTable("DeployJobs");
                });

            modelBuilder.Entity("TallaVia.Models.HistoryEntry", b =>
                {
                    b.Property<Guid>("HistoryEntryId")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("DeployJobId");

                    b.Property<string>("Event")
                        .IsRequired();

                    b.Property<Guid>("PackageId");

                    b.Property<bool?>("ProtectionActive");

                    b.Property<Guid>("SnapshotId");

                    b.Property<string>("TargetMachine")
                        .IsRequired();

                    b.Property<DateTime>("Timestamp");

                    b.HasKey("HistoryEntryId");

                    b.HasIndex("SnapshotId");

                    b.ToTable("History");
                });

            modelBuilder.Entity("TallaVia.Models.SoftwarePackageSnapshot", b =>
                {
                    b.Property<Guid>("SnapshotId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Author");

                    b.Property<DateTime>("CreationDate");

                    b.Property<string>("Description");

                    b.Property<int>("DownloadCount");

                    b.Property<string>("Filename");

                    b.Property<string>("Filesize");

                    b.Property<string>("Hints");

                    b.Property<byte[]>("Icon");

                    b.Property<string>("InternalId");

                    b.Property<DateTime>("LastUpdate");

                    b.Property<int>("OperatingSystem");

                    b.Property<Guid>("PackageId");

                    b.Property<int>("Relevance");

                    b.Property<bool>("RequiredDownloadRequest");

                    b.Property<string>("SoftwareName");

                    b.Property<string>("SoftwareVersion");

                    b.HasKey("SnapshotId");

                    b.ToTable("Packages");
                });

            modelBuilder.Entity("TallaVia.Models.DeployJob", b =>
                {
                    b.HasOne("TallaVia.Models.SoftwarePackageSnapshot", "Snapshot")
                        .WithMany()
                        .HasForeignKey("SnapshotId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("TallaVia.Models.HistoryEntry", b =>
                {
                    b.HasOne("TallaVia.Models.SoftwarePackageSnapshot", "Snapshot")
                        .WithMany()
                        .HasForeignKey("SnapshotId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
