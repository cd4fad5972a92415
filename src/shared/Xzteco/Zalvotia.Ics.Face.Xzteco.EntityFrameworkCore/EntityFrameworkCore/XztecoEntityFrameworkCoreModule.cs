/*
 * Registers XztecoDbContext and the repositories behind their interfaces, but no database
 * provider. A host module that depends on this one must add the provider with ConfigureDbContext,
 * as the example and test modules do.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Face.Xzteco.Custs;
using Zalvotia.Ics.Face.Xzteco.Devs;
using Zalvotia.Ics.Face.Xzteco.Files;
using Zalvotia.Ics.Face.Xzteco.Records;

namespace Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;

[DependsOn(
    typeof(XztecoDomainModule)
)]
public class XztecoEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // AddDbContext registers the context as scoped and with no options. Without a host's
        // ConfigureDbContext, the context fails when first used because no provider is configured.
        context.Services.AddDbContext<XztecoDbContext>();

        // The repositories are transient, but each one takes the scoped context. All repositories
        // resolved in one scope therefore share one DbContext and its unsaved changes.
        context.Services.AddTransient<IXztecoCustRepository, EfCoreXztecoCustRepository>();
        context.Services.AddTransient<IXztecoDevRepository, EfCoreXztecoDevRepository>();
        context.Services.AddTransient<IXztecoDevCustRepository, EfCoreXztecoDevCustRepository>();
        // Files and records have no custom queries, so consumers resolve the generic IRepository
        // with the matching key type.
        context.Services.AddTransient<IRepository<XztecoFile, long>, EfCoreRepository<XztecoDbContext, XztecoFile, long>>();
        context.Services.AddTransient<IRepository<XztecoRecord, Guid>, EfCoreRepository<XztecoDbContext, XztecoRecord, Guid>>();
    }
}
