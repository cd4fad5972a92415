/*
 * Runs the data layer end to end against SQLite. It builds the ABP application and recreates the
 * database. In one scope it seeds two devices, two customers, three device-customer rows, one
 * record and one file. In a second scope it reads them back through each custom repository query
 * and through the generic find by key, and prints the results. The second scope gets its own
 * DbContext, so the reads come from the database and not from the instances tracked while seeding.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.Face.Xzteco.Custs;
using Zalvotia.Ics.Face.Xzteco.Devs;
using Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;
using Zalvotia.Ics.Face.Xzteco.Enums;
using Zalvotia.Ics.Face.Xzteco.Example;
using Zalvotia.Ics.Face.Xzteco.Files;
using Zalvotia.Ics.Face.Xzteco.Records;

using var app = AbpApplicationFactory.Create<XztecoExampleModule>();
// Initialize builds the service provider, so every use of app.ServiceProvider must come after this
// call.
app.Initialize();

var now = DateTime.Now;
var recordId = Guid.NewGuid();
using (var scope = app.ServiceProvider.CreateScope())
{
    var services = scope.ServiceProvider;
    var dbContext = services.GetRequiredService<XztecoDbContext>();
    // Dropping and recreating the database lets the program run again and again. The seed uses
    // fixed keys, such as device id dev-1, customer ids 1 and 2 and file id 1, which would collide
    // with rows left by an earlier run.
    await dbContext.Database.EnsureDeletedAsync();
    await dbContext.Database.EnsureCreatedAsync();

    var devRepository = services.GetRequiredService<IXztecoDevRepository>();
    await devRepository.InsertAsync(new XztecoDev("dev-1", "East gate", Guid.NewGuid(), "XZ0001", 1, "1.0", 0, 0, 0, 0, 0, 0, 0, null, null, now, now, now, now, null));
    await devRepository.InsertAsync(new XztecoDev("dev-2", "West gate", Guid.NewGuid(), "XZ0002", 1, "1.0", 0, 0, 0, 0, 0, 0, 0, null, null, now, now, now, now, null));

    var custRepository = services.GetRequiredService<IXztecoCustRepository>();
    await custRepository.InsertAsync(new XztecoCust(1, 1, "C001", "Zhang San", "R&D", 1, "10001", 0, 1, 1, 0, now, now.AddYears(1), 1, "async-1"));
    await custRepository.InsertAsync(new XztecoCust(2, 1, "C002", "Li Si", "Sales", 0, "10002", 0, 1, 2, 0, now, now.AddYears(1), 1, "async-2"));

    var devCustRepository = services.GetRequiredService<IXztecoDevCustRepository>();
    // Customer 1 gets a Valid row on XZ0001 and a Deleted row on XZ0002, so the later lookup by
    // customer shows that Status is not filtered.
    await devCustRepository.InsertAsync(new XztecoDevCust(Guid.NewGuid(), "XZ0001", 1, now, now, XztecoDevCustEnum.Valid, "Zhang San", 1, 1, 1, "10001"));
    await devCustRepository.InsertAsync(new XztecoDevCust(Guid.NewGuid(), "XZ0002", 1, now, now, XztecoDevCustEnum.Deleted, "Zhang San", 1, 1, 1, "10001"));
    await devCustRepository.InsertAsync(new XztecoDevCust(Guid.NewGuid(), "XZ0001", 2, now, now, XztecoDevCustEnum.Valid, "Li Si", 2, 0, 1, "10002"));

    // None of the inserts above pass autoSave, so they stay pending in this scope's one DbContext,
    // which every repository resolved here shares. The autoSave insert of the file saves them all
    // at once; without that flag nothing would reach the database.
    await services.GetRequiredService<IRepository<XztecoRecord, Guid>>().InsertAsync(
        new XztecoRecord(recordId, "XZ0001", "R0001", "10001", "C001", 0, "36.5", 0, "/faces/R0001.jpg", now, 1, null, null));
    await services.GetRequiredService<IRepository<XztecoFile, long>>().InsertAsync(
        new XztecoFile(1, "R0001.jpg", now, "/files/R0001.jpg"), autoSave: true);
}

using (var scope = app.ServiceProvider.CreateScope())
{
    var services = scope.ServiceProvider;
    var custRepository = services.GetRequiredService<IXztecoCustRepository>();
    var devRepository = services.GetRequiredService<IXztecoDevRepository>();
    var devCustRepository = services.GetRequiredService<IXztecoDevCustRepository>();

    var cust = await custRepository.GetByAsyncIdAsync("async-2");
    Console.WriteLine($"Customer by async id async-2: {cust?.CustName ?? "not found"}");

    // XZ9999 has no device and is simply dropped, so this prints only XZ0002 West gate.
    var devs = await devRepository.GetListAsync(new[] { "XZ0002", "XZ9999" });
    Console.WriteLine($"Devices by SN [XZ0002, XZ9999]: {string.Join(", ", devs.Select(d => $"{d.DevSn} {d.Name}"))}");

    foreach (var devSn in new[] { "XZ0001", "XZ9999" })
    {
        Console.WriteLine($"Device by SN {devSn}: {(await devRepository.GetByDevSnAsync(devSn))?.Name ?? "not found"}");
    }

    // Expected output is XZ0001 Valid and XZ0002 Deleted, in no guaranteed order.
    var rows = await devCustRepository.GetListByCustIdAsync(1);
    Console.WriteLine($"Device rows of customer 1: {string.Join(", ", rows.Select(r => $"{r.DevSn} {r.Status}"))}");

    var row = await devCustRepository.GetAsync("XZ0001", 2);
    Console.WriteLine($"Row of device XZ0001 and customer 2: {(row == null ? "not found" : $"{row.CustName} {row.Status}")}");

    var record = await services.GetRequiredService<IRepository<XztecoRecord, Guid>>().FindAsync(recordId);
    Console.WriteLine($"Record {recordId}: {record?.RecordNo ?? "not found"} on {record?.DevSn}");

    var file = await services.GetRequiredService<IRepository<XztecoFile, long>>().FindAsync(1);
    Console.WriteLine($"File 1: {file?.FileName ?? "not found"} at {file?.ImageUrl}");
}
