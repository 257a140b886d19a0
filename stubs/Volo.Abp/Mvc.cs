// Stand-in for ABP's ASP.NET Core MVC layer (Volo.Abp.AspNetCore.Mvc): not ABP's code. It adds the
// controllers, reads complex POST/PUT parameters of [RemoteService] controllers from the JSON body,
// answers an invalid model with 400, EntityNotFoundException with 404, UserFriendlyException with 403.
using System.ComponentModel;
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;
using Volo.Abp.Users;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    protected ICurrentUser CurrentUser => HttpContext.RequestServices.GetRequiredService<ICurrentUser>();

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
        foreach (var action in context.GetPreConfigureActions<IMvcBuilder>())
        {
            action(mvcBuilder);
        }

        context.Services.AddHttpContextAccessor();
        context.Services.AddScoped<ICurrentUser, HttpCurrentUser>();
    }
}

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, System.Reflection.Assembly assembly)
    {
        if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
        {
            mvcBuilder.AddApplicationPart(assembly);
        }
    }
}

internal class HttpCurrentUser(IHttpContextAccessor httpContextAccessor) : ICurrentUser
{
    public Guid? Id => Guid.TryParse(httpContextAccessor.HttpContext?.User.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;
}

internal class RemoteServiceBodyConvention : IApplicationModelConvention
{
    public void Apply(ApplicationModel application)
    {
        var actions = application.Controllers.Where(c => c.Attributes.OfType<RemoteServiceAttribute>().Any()).SelectMany(c => c.Actions)
            .Where(a => a.Attributes.OfType<IActionHttpMethodProvider>().SelectMany(m => m.HttpMethods).Any(m => m is "POST" or "PUT"));
        foreach (var parameter in actions.SelectMany(a => a.Parameters))
        {
            if (parameter.BindingInfo == null && !TypeDescriptor.GetConverter(parameter.ParameterType).CanConvertFrom(typeof(string)))
            {
                parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
            }
        }
    }
}

internal class AbpExceptionFilter : IActionFilter, IExceptionFilter
{
    public void OnActionExecuting(ActionExecutingContext context)
    {
        if (!context.ModelState.IsValid)
        {
            context.Result = Error(400, string.Join(" ", context.ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
        }
    }

    public void OnActionExecuted(ActionExecutedContext context)
    {
    }

    public void OnException(ExceptionContext context)
    {
        var status = context.Exception switch { EntityNotFoundException => 404, UserFriendlyException => 403, _ => 0 };
        if (status != 0)
        {
            context.Result = Error(status, context.Exception.Message);
            context.ExceptionHandled = true;
        }
    }

    private static ObjectResult Error(int status, string message) => new(new { error = new { message } }) { StatusCode = status };
}
