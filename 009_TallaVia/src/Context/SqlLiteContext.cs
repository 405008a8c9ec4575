using Microsoft.EntityFrameworkCore;
using TallaVia.Models;

namespace TallaVia.Context
{
    /// <summary>
    /// The deploy service's SQLite database; its tables are those of the InitialCreate migration.
    /// </summary>
    public class SqlLiteContext : DbContext
    {
        public SqlLiteContext(DbContextOptions<SqlLiteContext> options)
            : base(options)
        { }

        public DbSet<DeployJob> DeployJobs { get; set; }

        public DbSet<HistoryEntry> History { get; set; }

        public DbSet<SoftwarePackageSnapshot> Packages { get; set; }
    }
}
