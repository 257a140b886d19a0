// Stand-in for the sign-in service (token server and permission grants), which is not rebuilt: it
// trusts two request headers, X-User-Id: <guid> and X-Permissions: <name>,<name>,... An
// [Authorize("Name")] policy is met when the user holds permission Name.
using System.Security.Claims;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Volo.Abp.Authorization;

public static class HeaderSignIn
{
    public const string SchemeName = "Headers";
    private const string PermissionClaimType = "Permission";

    public static IServiceCollection AddHeaderSignIn(this IServiceCollection services)
    {
        services.AddAuthentication(SchemeName).AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>(SchemeName, null);
        services.AddAuthorization();
        return services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>();
    }

    private class HeaderAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
        : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
    {
        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            if (!Guid.TryParse(Request.Headers["X-User-Id"], out var userId))
            {
                return Task.FromResult(AuthenticateResult.NoResult());
            }

            var claims = Request.Headers["X-Permissions"].ToString().Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)
                .Select(permission => new Claim(PermissionClaimType, permission))
                .Append(new Claim(ClaimTypes.NameIdentifier, userId.ToString()));
            var principal = new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName));
            return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(principal, SchemeName)));
        }
    }

    private class PermissionPolicyProvider(IOptions<AuthorizationOptions> options) : DefaultAuthorizationPolicyProvider(options)
    {
        public override async Task<AuthorizationPolicy?> GetPolicyAsync(string policyName) =>
            await base.GetPolicyAsync(policyName).ConfigureAwait(false)
            ?? new AuthorizationPolicyBuilder().RequireClaim(PermissionClaimType, policyName).Build();
    }
}
