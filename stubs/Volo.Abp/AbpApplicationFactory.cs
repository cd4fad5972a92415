// Stands in for the ABP framework (Volo.Abp.Core), which no registry here serves.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp;

public static class AbpApplicationFactory
{
    /// <summary>
    /// Loads the startup module and, before each module, the modules it depends on, each once;
    /// calls their ConfigureServices in that order; Initialize then builds the service provider.
    /// </summary>
    public static AbpApplication Create<TStartupModule>()
        where TStartupModule : AbpModule
    {
        var moduleTypes = new List<Type>();
        AddModule(typeof(TStartupModule), moduleTypes);

        var context = new ServiceConfigurationContext(new ServiceCollection());
        // Only ConfigureServices runs here. ABP also runs PreConfigureServices,
        // PostConfigureServices and module initialization.
        foreach (var moduleType in moduleTypes)
        {
            ((AbpModule)Activator.CreateInstance(moduleType)).ConfigureServices(context);
        }

        return new AbpApplication(context.Services);
    }

    private static void AddModule(Type moduleType, List<Type> moduleTypes)
    {
        if (moduleTypes.Contains(moduleType))
        {
            return;
        }

        foreach (var dependsOn in moduleType.GetCustomAttributes<DependsOnAttribute>())
        {
            foreach (var dependedType in dependsOn.DependedTypes)
            {
                AddModule(dependedType, moduleTypes);
            }
        }

        moduleTypes.Add(moduleType);
    }
}

public sealed class AbpApplication : IDisposable
{
    private readonly IServiceCollection _services;

    public ServiceProvider ServiceProvider { get; private set; }

    public AbpApplication(IServiceCollection services)
    {
        _services = services;
    }

    public void Initialize()
    {
        ServiceProvider = _services.BuildServiceProvider();
    }

    public void Dispose()
    {
        ServiceProvider?.Dispose();
    }
}
