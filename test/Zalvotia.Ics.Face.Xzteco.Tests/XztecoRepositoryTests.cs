/*
 * Tests each custom repository query, and the generic insert and find, against SQLite in memory.
 * Each test writes through repositories in the write scope, then checks the results through
 * repositories in the read scope. The read scope has its own DbContext, so matches and misses both
 * reflect the saved rows.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.Face.Xzteco.Custs;
using Zalvotia.Ics.Face.Xzteco.Devs;
using Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;
using Zalvotia.Ics.Face.Xzteco.Enums;
using Zalvotia.Ics.Face.Xzteco.Files;
using Zalvotia.Ics.Face.Xzteco.Records;

namespace Zalvotia.Ics.Face.Xzteco;

/// <summary>
/// Rows are written in one scope and read in another, so every read comes from the database.
/// </summary>
public class XztecoRepositoryTests : IDisposable
{
    /// <summary>
    /// A fixed date keeps the inserted values the same from run to run.
    /// </summary>
    private static readonly DateTime Now = new DateTime(2026, 12, 10, 8, 0, 0);

    /// <summary>
    /// xUnit creates a new instance of the class for each test, so each test builds its own
    /// application. With the test module's singleton connection, that gives each test its own empty
    /// database.
    /// </summary>
    private readonly AbpApplication _app = AbpApplicationFactory.Create<XztecoTestModule>();
    private readonly IServiceScope _writeScope;
    private readonly IServiceScope _readScope;

    public XztecoRepositoryTests()
    {
        // This must run before CreateScope, because ServiceProvider is unset until Initialize.
        _app.Initialize();
        _writeScope = _app.ServiceProvider.CreateScope();
        _readScope = _app.ServiceProvider.CreateScope();
        // The schema is created once through the write scope's context. Both scopes' contexts use
        // the same singleton connection, so the read side sees the same tables.
        Writer<XztecoDbContext>().Database.EnsureCreated();
    }

    public void Dispose()
    {
        // The scopes are disposed before the application. Disposing the provider disposes the
        // singleton connection, and with it the in-memory database.
        _readScope.Dispose();
        _writeScope.Dispose();
        _app.Dispose();
    }

    private T Writer<T>() => _writeScope.ServiceProvider.GetRequiredService<T>();

    private T Reader<T>() => _readScope.ServiceProvider.GetRequiredService<T>();

    [Fact]
    public async Task Cust_is_found_by_async_id()
    {
        var custs = Writer<IXztecoCustRepository>();
        foreach (var id in new long[] { 1, 2, 3 })
        {
            // Ids 1 to 3 give CustCode C1 to C3 and AsyncId async-1 to async-3. So async-2 must
            // return C2, and async-9 matches nothing.
            await custs.InsertAsync(new XztecoCust(id, 1, "C" + id, "Cust " + id, "Dept", 1, "100" + id, 0, 1, (int)id, 0, Now, Now.AddYears(1), 1, "async-" + id), autoSave: true);
        }

        var reader = Reader<IXztecoCustRepository>();
        Assert.Equal("C2", (await reader.GetByAsyncIdAsync("async-2")).CustCode);
        Assert.Null(await reader.GetByAsyncIdAsync("async-9"));
    }

    [Fact]
    public async Task Devs_are_found_by_sn()
    {
        var devs = Writer<IXztecoDevRepository>();
        foreach (var devSn in new[] { "SN-A", "SN-B", "SN-C" })
        {
            await devs.InsertAsync(new XztecoDev("dev-" + devSn, "Gate " + devSn, Guid.NewGuid(), devSn, 1, "1.0", 0, 0, 0, 0, 0, 0, 0, null, null, Now, Now, Now, Now, null), autoSave: true);
        }

        var reader = Reader<IXztecoDevRepository>();
        var found = await reader.GetListAsync(new[] { "SN-A", "SN-C", "SN-X" });
        // The query gives no guaranteed order, so the serials are sorted before comparing. SN-X
        // has no device and is missing from the result.
        Assert.Equal(new[] { "SN-A", "SN-C" }, found.Select(x => x.DevSn).OrderBy(x => x));
        // The first constructor argument is the string Id, so SN-B's device has Id dev-SN-B.
        Assert.Equal("dev-SN-B", (await reader.GetByDevSnAsync("SN-B")).Id);
        Assert.Null(await reader.GetByDevSnAsync("SN-X"));
    }

    [Fact]
    public async Task Dev_custs_are_found_by_cust_and_by_dev_and_cust()
    {
        var devCusts = Writer<IXztecoDevCustRepository>();
        await devCusts.InsertAsync(new XztecoDevCust(Guid.NewGuid(), "SN-A", 1, Now, Now, XztecoDevCustEnum.Valid, "Cust 1", 1, 1, 1, "1001"));
        await devCusts.InsertAsync(new XztecoDevCust(Guid.NewGuid(), "SN-B", 1, Now, Now, XztecoDevCustEnum.Valid, "Cust 1", 1, 1, 1, "1001"));
        // Only this last insert saves. It also writes the two pending rows, because every
        // repository in the write scope shares one DbContext.
        await devCusts.InsertAsync(new XztecoDevCust(Guid.NewGuid(), "SN-A", 2, Now, Now, XztecoDevCustEnum.Deleted, "Cust 2", 2, 0, 1, "1002"), autoSave: true);

        var reader = Reader<IXztecoDevCustRepository>();
        var rows = await reader.GetListByCustIdAsync(1);
        // Both of customer 1's rows come back, sorted because the query has no order.
        Assert.Equal(new[] { "SN-A", "SN-B" }, rows.Select(x => x.DevSn).OrderBy(x => x));

        var row = await reader.GetAsync("SN-A", 2);
        // The Deleted row is still found, because GetAsync does not filter on Status.
        Assert.Equal(("Cust 2", XztecoDevCustEnum.Deleted), (row.CustName, row.Status));
        Assert.Null(await reader.GetAsync("SN-B", 2));
    }

    [Fact]
    public async Task Record_and_file_are_read_back_by_id_from_prefixed_tables()
    {
        var recordId = Guid.NewGuid();
        // Without autoSave this record stays pending until the file insert below saves the write
        // scope's DbContext.
        await Writer<IRepository<XztecoRecord, Guid>>().InsertAsync(new XztecoRecord(recordId, "SN-A", "R1", "1001", "C1", 0, "36.5", 0, "/faces/R1.jpg", Now, 1, null, null));
        await Writer<IRepository<XztecoFile, long>>().InsertAsync(new XztecoFile(7, "R1.jpg", Now, "/files/R1.jpg"), autoSave: true);

        Assert.Equal("R1", (await Reader<IRepository<XztecoRecord, Guid>>().FindAsync(recordId)).RecordNo);
        Assert.Equal("/files/R1.jpg", (await Reader<IRepository<XztecoFile, long>>().FindAsync(7)).ImageUrl);

        // The model reports the table names set by ToTable in XztecoDbContext, so the test can
        // check the prefix without querying table metadata.
        var model = Reader<XztecoDbContext>().Model;
        Assert.StartsWith(XztecoDbProperties.DbTablePrefix, model.FindEntityType(typeof(XztecoRecord)).GetTableName());
        Assert.StartsWith(XztecoDbProperties.DbTablePrefix, model.FindEntityType(typeof(XztecoFile)).GetTableName());
    }
}
