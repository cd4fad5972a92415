/*
 * Configures the example host so that XztecoDbContext uses SQLite.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Xzteco.Example;

/// <summary>
/// The host's module: it picks SQLite, with the connection string named "Xzteco" in appsettings.json.
/// </summary>
[DependsOn(
    typeof(XztecoEntityFrameworkCoreModule)
)]
public class XztecoExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The configuration is read from the build output directory, so appsettings.json must be
        // copied there. The file is not marked optional, so a missing file throws while services
        // are configured.
        var configuration = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json")
            .Build();

        // GetConnectionString reads the ConnectionStrings section under the name from
        // XztecoDbProperties.
        context.Services.ConfigureDbContext<XztecoDbContext>(options =>
            options.UseSqlite(configuration.GetConnectionString(XztecoDbProperties.ConnectionStringName)));
    }
}
