/*
 * Sets up the service: options bound from configuration, the SQLite context, per-request stores
 * and services, caching, mapping, localization, and JSON matching the client. Kestrel listens only
 * on loopback at the configured port. The database is migrated before the first request is served,
 * then requests pass through localization and ContextSaver to the controllers.
 */
using System.Net;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Serialization;
using TallaVia.AutoMapper;
using TallaVia.Context;
using TallaVia.Extensions;
using TallaVia.Persistence;
using TallaVia.Services;
using DeployOptions = TallaVia.Options.DeployOptions;

namespace TallaVia
{
    /// <summary>
    /// Starts the deploy service: settings from the section DeployOptions (appsettings.json,
    /// command line), SQLite database file migrated at start, listening on 127.0.0.1 at
    /// DeployOptions.Port.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Package settings and job files are Windows-1252 text.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            var builder = WebApplication.CreateBuilder(args);
            var services = builder.Services;
            services.Configure<DeployOptions>(builder.Configuration.GetSection(nameof(DeployOptions)));
            // The file name is read from DeployOptions each time a context is created, so it
            // relies on the Configure call above.
            services.AddDbContext<SqlLiteContext>((provider, options) => options.UseSqlite(
                "Data Source=" + provider.GetRequiredService<IOptions<DeployOptions>>().Value.SqlLiteDatabaseFile));
            services.AddScoped<IUnitOfWork, UnitOfWork>();
            services.AddScoped<PackageStore>();
            services.AddScoped<ProgressWatcher>();
            services.AddScoped<History>();
            services.AddScoped<JobStore>();
            services.AddMemoryCache();
            services.AddAutoMapper(config => { }, typeof(DefaultProfile));
            services.AddLocalization(options => options.ResourcesPath = "Resources");
            // The same JSON as the client's: camel case, dictionary keys too, get-only properties filled.
            services.AddControllers().AddNewtonsoftJson(options => options.SerializerSettings.ContractResolver =
                new PrivateSetterContractResolver { NamingStrategy = new CamelCaseNamingStrategy { ProcessDictionaryKeys = true } });
            // Loopback only, so only the local machine can connect.
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback,
                kestrel.ApplicationServices.GetRequiredService<IOptions<DeployOptions>>().Value.Port));

            var app = builder.Build();
            using (var scope = app.Services.CreateScope())
            {
                // The context is scoped, so it comes from a scope of its own and is disposed with
                // it. Pending migrations are applied before Run starts serving.
                scope.ServiceProvider.GetRequiredService<SqlLiteContext>().Database.Migrate();
            }

            app.UseRequestLocalization(options => options.SetDefaultCulture("en")
                .AddSupportedCultures("en", "de").AddSupportedUICultures("en", "de"));
            // Placed after localization and before MapControllers, so it wraps every controller
            // call.
            app.UseMiddleware<ContextSaver>();
            app.MapControllers();
            app.Run();
        }
    }
}
