using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Xzteco;

/// <summary>
/// The tests' host: SQLite in memory, on one connection held open for the application's life.
/// </summary>
[DependsOn(
    typeof(XztecoEntityFrameworkCoreModule)
)]
public class XztecoTestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // An in-memory SQLite database lasts only while a connection to it is open, and each new
        // ":memory:" connection gets its own empty database. One connection is therefore opened
        // once and shared.
        context.Services.AddSingleton(_ =>
        {
            var connection = new SqliteConnection("Data Source=:memory:");
            connection.Open();
            return connection;
        });

        // Every context uses that connection, so all scopes see the same data.
        context.Services.ConfigureDbContext<XztecoDbContext>((services, options) =>
            options.UseSqlite(services.GetRequiredService<SqliteConnection>()));
    }
}
