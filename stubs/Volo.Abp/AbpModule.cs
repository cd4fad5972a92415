// Stands in for the ABP framework (Volo.Abp.Core), which no registry here serves.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Modularity;

/// <summary>
/// This stub has only ConfigureServices, while ABP's AbpModule also offers pre-configure,
/// post-configure and application initialization hooks.
/// </summary>
public abstract class AbpModule
{
    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }
}

public class ServiceConfigurationContext
{
    public IServiceCollection Services { get; }

    public ServiceConfigurationContext(IServiceCollection services)
    {
        Services = services;
    }
}

[AttributeUsage(AttributeTargets.Class)]
public class DependsOnAttribute : Attribute
{
    public Type[] DependedTypes { get; }

    public DependsOnAttribute(params Type[] dependedTypes)
    {
        // A null argument stays null in this stub, while ABP stores an empty array.
        DependedTypes = dependedTypes;
    }
}
