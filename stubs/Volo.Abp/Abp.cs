// Stand-in for the ABP Framework (Volo.Abp), which no registry here serves: not ABP's code, only the members that
// this project calls, done on plain ASP.NET Core.
using System.ComponentModel;
using System.Reflection;
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;
using Volo.Abp.Users;

namespace Volo.Abp
{
    public class RemoteServiceAttribute : Attribute
    {
        public string? Name { get; set; }
        public bool IsEnabled { get; set; } = true;
    }

    public class UserFriendlyException(string message) : Exception(message);
}

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException(Type entityType, object? id) : Exception($"{entityType.Name} {id} is not found.");
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService;
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; } = 10;
    }

    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items);
}

namespace Volo.Abp.Users
{
    public interface ICurrentUser
    {
        Guid? Id { get; }
    }

    internal class HttpCurrentUser(IHttpContextAccessor httpContextAccessor) : ICurrentUser
    {
        public Guid? Id => Guid.TryParse(httpContextAccessor.HttpContext?.User.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public Dictionary<Type, List<Type>> Resources { get; } = [];
    }

    public static class LocalizationResourceExtensions
    {
        public static List<Type> Get<TResource>(this Dictionary<Type, List<Type>> resources) =>
            resources.GetValueOrDefault(typeof(TResource)) ?? (resources[typeof(TResource)] = []);

        public static void AddBaseTypes(this List<Type> baseTypes, params Type[] types) => baseTypes.AddRange(types);
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}

namespace Volo.Abp.Modularity
{
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }

    public class ServiceConfigurationContext(IServiceCollection services)
    {
        public IServiceCollection Services { get; } = services;
        internal List<Delegate> PreConfigureActions { get; } = [];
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

        public virtual void OnApplicationInitialization(IServiceProvider serviceProvider)
        {
        }

        protected void PreConfigure<TOptions>(Action<TOptions> configureOptions) => Context.PreConfigureActions.Add(configureOptions);

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class => Context.Services.Configure(configureOptions);
    }

    public static class AbpApplicationServiceCollectionExtensions
    {
        public static void AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule
        {
            var moduleTypes = WithDependencies(typeof(TStartupModule)).Distinct().ToList();
            var context = new ServiceConfigurationContext(services);
            var modules = moduleTypes.Select(type => (AbpModule)Activator.CreateInstance(type)!).ToList();
            modules.ForEach(module => module.Context = context);
            modules.ForEach(module => module.PreConfigureServices(context));
            modules.ForEach(module => module.ConfigureServices(context));
            modules.ForEach(module => services.AddSingleton(module));
            foreach (var type in moduleTypes.Select(t => t.Assembly).Distinct().SelectMany(assembly => assembly.GetTypes())
                         .Where(t => t is { IsClass: true, IsAbstract: false } && t.IsAssignableTo(typeof(IApplicationService))))
            {
                type.GetInterfaces().ToList().ForEach(serviceInterface => services.AddTransient(serviceInterface, type));
            }
        }

        public static void InitializeApplication(this IServiceProvider serviceProvider) =>
            serviceProvider.GetServices<AbpModule>().ToList().ForEach(module => module.OnApplicationInitialization(serviceProvider));

        private static IEnumerable<Type> WithDependencies(Type moduleType) =>
            moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes).SelectMany(WithDependencies).Append(moduleType);
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpControllerBase : ControllerBase
    {
        protected ICurrentUser CurrentUser => HttpContext.RequestServices.GetRequiredService<ICurrentUser>();

        /// <summary>
        /// The resource type is only stored in this stub; ABP's controller base uses it to choose
        /// its localizer.
        /// </summary>
        protected Type? LocalizationResource { get; set; }
    }

    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var mvcBuilder = context.Services.AddControllers(options =>
            {
                options.Conventions.Add(new RemoteServiceBodyConvention());
                options.Filters.Add<AbpExceptionFilter>();
            });
            context.PreConfigureActions.OfType<Action<IMvcBuilder>>().ToList().ForEach(action => action(mvcBuilder));
            context.Services.AddHttpContextAccessor().AddScoped<ICurrentUser, HttpCurrentUser>();
        }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }

    internal class RemoteServiceBodyConvention : IApplicationModelConvention
    {
        public void Apply(ApplicationModel application)
        {
            var parameters = application.Controllers.Where(c => c.Attributes.OfType<RemoteServiceAttribute>().Any()).SelectMany(c => c.Actions)
                .Where(a => a.Attributes.OfType<IActionHttpMethodProvider>().SelectMany(m => m.HttpMethods).Any(m => m is "POST" or "PUT"))
                .SelectMany(a => a.Parameters).Where(p => p.BindingInfo == null && !TypeDescriptor.GetConverter(p.ParameterType).CanConvertFrom(typeof(string)));
            foreach (var parameter in parameters)
            {
                parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
            }
        }
    }

    internal class AbpExceptionFilter : IAsyncActionFilter
    {
        public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            if (!context.ModelState.IsValid)
            {
                // Invalid model state stops the request with 400 and a message only, whereas ABP
                // also returns the list of validation errors.
                context.Result = Error(400, "Your request is not valid.");
                return;
            }

            var executed = await next();
            // Only these two exception types become error replies here, and any other exception
            // passes through unhandled. ABP instead turns every exception into an error reply,
            // with 500 for exceptions it cannot classify.
            var status = executed.Exception switch { EntityNotFoundException => 404, UserFriendlyException => 403, _ => 0 };
            if (status != 0)
            {
                executed.Result = Error(status, executed.Exception!.Message);
                executed.ExceptionHandled = true;
            }
        }

        private static ObjectResult Error(int status, string message) => new(new { error = new { message } }) { StatusCode = status };
    }
}
