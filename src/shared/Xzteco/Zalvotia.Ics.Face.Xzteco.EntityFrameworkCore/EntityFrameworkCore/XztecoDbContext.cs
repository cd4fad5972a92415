/*
 * Maps the five Xzteco entity types to their tables. Repositories reach the tables through Set of
 * the entity type, and the test module and example host supply the database provider.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Face.Xzteco.Custs;
using Zalvotia.Ics.Face.Xzteco.Devs;
using Zalvotia.Ics.Face.Xzteco.Files;
using Zalvotia.Ics.Face.Xzteco.Records;

namespace Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;

public class XztecoDbContext : DbContext
{
    /// <summary>
    /// EF Core discovers the entity types from these DbSet properties. The ToTable calls below
    /// replace the default table names, which would otherwise be the property names.
    /// </summary>
    public DbSet<XztecoCust> XztecoCusts { get; set; }

    public DbSet<XztecoDev> XztecoDevs { get; set; }

    public DbSet<XztecoDevCust> XztecoDevCusts { get; set; }

    public DbSet<XztecoFile> XztecoFiles { get; set; }

    public DbSet<XztecoRecord> XztecoRecords { get; set; }

    public XztecoDbContext(DbContextOptions<XztecoDbContext> options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Calling the base first keeps any configuration it adds underneath the mappings below.
        base.OnModelCreating(builder);

        // Each table is named DbTablePrefix plus the class name, in DbSchema, so changing the
        // prefix renames all five tables. The tests check the prefix on the record and file
        // tables.
        builder.Entity<XztecoCust>(b => b.ToTable(XztecoDbProperties.DbTablePrefix + nameof(XztecoCust), XztecoDbProperties.DbSchema));
        builder.Entity<XztecoDev>(b => b.ToTable(XztecoDbProperties.DbTablePrefix + nameof(XztecoDev), XztecoDbProperties.DbSchema));
        builder.Entity<XztecoDevCust>(b => b.ToTable(XztecoDbProperties.DbTablePrefix + nameof(XztecoDevCust), XztecoDbProperties.DbSchema));
        builder.Entity<XztecoFile>(b => b.ToTable(XztecoDbProperties.DbTablePrefix + nameof(XztecoFile), XztecoDbProperties.DbSchema));
        builder.Entity<XztecoRecord>(b => b.ToTable(XztecoDbProperties.DbTablePrefix + nameof(XztecoRecord), XztecoDbProperties.DbSchema));
    }
}
