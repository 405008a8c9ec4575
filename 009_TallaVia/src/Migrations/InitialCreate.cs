/*
 * Creates the initial schema. It makes a Packages table, plus DeployJobs and History tables that
 * each point at a package row through SnapshotId, with cascade delete and an index on that column.
 * Up creates Packages first because both foreign keys reference it, and Down drops the two
 * dependent tables before Packages.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace TallaVia.Migrations
{
    public partial class InitialCreate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows are keyed by SnapshotId, not PackageId. PackageId has no unique constraint, so
            // several snapshots may share one PackageId. Text and Icon columns accept null, while
            // every value-type column is required.
            migrationBuilder.CreateTable(
                name: "Packages",
                columns: table => new
                {
                    SnapshotId = table.Column<Guid>(nullable: false),
                    Author = table.Column<string>(nullable: true),
                    CreationDate = table.Column<DateTime>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    DownloadCount = table.Column<int>(nullable: false),
                    Filename = table.Column<string>(nullable: true),
                    Filesize = table.Column<string>(nullable: true),
                    Hints = table.Column<string>(nullable: true),
                    Icon = table.Column<byte[]>(nullable: true),
                    InternalId = table.Column<string>(nullable: true),
                    LastUpdate = table.Column<DateTime>(nullable: false),
                    OperatingSystem = table.Column<int>(nullable: false),
                    PackageId = table.Column<Guid>(nullable: false),
                    Relevance = table.Column<int>(nullable: false),
                    RequiredDownloadRequest = table.Column<bool>(nullable: false),
                    SoftwareName = table.Column<string>(nullable: true),
                    SoftwareVersion = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Packages", x => x.SnapshotId);
                });

            // ConfigurationFile and TargetMachine are non-nullable. DeployActions, DeployOptions
            // and State are stored as plain integers.
            migrationBuilder.CreateTable(
                name: "DeployJobs",
                columns: table => new
                {
                    DeployJobId = table.Column<Guid>(nullable: false),
                    ConfigurationFile = table.Column<byte[]>(nullable: false),
                    DeployActions = table.Column<int>(nullable: false),
                    DeployOptions = table.Column<int>(nullable: false),
                    SnapshotId = table.Column<Guid>(nullable: false),
                    State = table.Column<int>(nullable: false),
                    TargetMachine = table.Column<string>(nullable: false),
                    Timestamp = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeployJobs", x => x.DeployJobId);
                    // With cascade delete, removing a Packages row also removes every deploy job
                    // whose SnapshotId matches it.
                    table.ForeignKey(
                        name: "FK_DeployJobs_Packages_SnapshotId",
                        column: x => x.SnapshotId,
                        principalTable: "Packages",
                        principalColumn: "SnapshotId",
                        onDelete: ReferentialAction.Cascade);
                });

            // History keeps its own copies of DeployJobId, PackageId and TargetMachine. Only
            // SnapshotId carries a foreign key, so deleting a deploy job leaves its history rows
            // in place. Deleting the snapshot removes them by cascade.
            migrationBuilder.CreateTable(
                name: "History",
                columns: table => new
                {
                    HistoryEntryId = table.Column<Guid>(nullable: false),
                    DeployJobId = table.Column<Guid>(nullable: false),
                    Event = table.Column<string>(nullable: false),
                    PackageId = table.Column<Guid>(nullable: false),
                    ProtectionActive = table.Column<bool>(nullable: true),
                    SnapshotId = table.Column<Guid>(nullable: false),
                    TargetMachine = table.Column<string>(nullable: false),
                    Timestamp = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_History", x => x.HistoryEntryId);
                    table.ForeignKey(
                        name: "FK_History_Packages_SnapshotId",
                        column: x => x.SnapshotId,
                        principalTable: "Packages",
                        principalColumn: "SnapshotId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes each foreign key column so that lookups by snapshot, and the cascade deletes
            // from Packages, avoid a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_DeployJobs_SnapshotId",
                table: "DeployJobs",
                column: "SnapshotId");

            migrationBuilder.CreateIndex(
                name: "IX_History_SnapshotId",
                table: "History",
                column: "SnapshotId");
        }

        /// <summary>
        /// Reverses Up. The dependent tables must go before Packages, because the foreign keys
        /// would otherwise block dropping it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "DeployJobs");

            migrationBuilder.DropTable(
                name: "History");

            // Dropped last, once no table references its SnapshotId.
            migrationBuilder.DropTable(
                name: "Packages");
        }
    }
}
