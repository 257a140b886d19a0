// Stand-in for ABP's module system (Volo.Abp.Modularity): not ABP's code. AddApplication walks
// [DependsOn] from the host module, runs every PreConfigureServices, then every ConfigureServices,
// and registers each IApplicationService class of the modules' assemblies for its interfaces.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;

namespace Volo.Abp.Modularity;

[AttributeUsage(AttributeTargets.Class)]
public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
{
    public Type[] DependedTypes { get; } = dependedTypes;
}

public class ServiceConfigurationContext(IServiceCollection services)
{
    public IServiceCollection Services { get; } = services;

    public List<Delegate> PreConfigureActions { get; } = [];

    public IEnumerable<Action<T>> GetPreConfigureActions<T>() => PreConfigureActions.OfType<Action<T>>();
}

public abstract class AbpModule
{
    internal ServiceConfigurationContext Context { get; set; } = null!;

    public virtual void PreConfigureServices(ServiceConfigurationContext context)
    {
    }

    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }

    protected void PreConfigure<TOptions>(Action<TOptions> configureOptions) => Context.PreConfigureActions.Add(configureOptions);

    protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class =>
        Context.Services.Configure(configureOptions);
}

public static class AbpApplicationServiceCollectionExtensions
{
    public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule
    {
        var moduleTypes = new List<Type>();
        AddWithDependencies(typeof(TStartupModule), moduleTypes);
        var context = new ServiceConfigurationContext(services);
        var modules = moduleTypes.Select(type => (AbpModule)Activator.CreateInstance(type)!).ToList();
        foreach (var module in modules)
        {
            module.Context = context;
            module.PreConfigureServices(context);
        }

        modules.ForEach(module => module.ConfigureServices(context));
        var serviceTypes = moduleTypes.Select(type => type.Assembly).Distinct().SelectMany(assembly => assembly.GetTypes())
            .Where(type => type is { IsClass: true, IsAbstract: false } && typeof(IApplicationService).IsAssignableFrom(type));
        foreach (var type in serviceTypes)
        {
            foreach (var serviceInterface in type.GetInterfaces())
            {
                services.AddTransient(serviceInterface, type);
            }
        }

        return services;
    }

    private static void AddWithDependencies(Type moduleType, List<Type> moduleTypes)
    {
        if (moduleTypes.Contains(moduleType))
        {
            return;
        }

        foreach (var dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
        {
            AddWithDependencies(dependency, moduleTypes);
        }

        moduleTypes.Add(moduleType);
    }
}
