// Stand-in for sign-in and permission grants: it trusts the headers X-User-Id and X-Permissions.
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

    public static void AddHeaderSignIn(this IServiceCollection services) => services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>()
        .AddAuthentication(SchemeName).AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>(SchemeName, null);

    private class HeaderAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
        : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
    {
        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            var claims = $"{Request.Headers["X-Permissions"]}".Split(',', StringSplitOptions.TrimEntries).Select(p => new Claim(PermissionClaimType, p))
                .Append(new Claim(ClaimTypes.NameIdentifier, $"{Request.Headers["X-User-Id"]}"));
            return Task.FromResult(Guid.TryParse(Request.Headers["X-User-Id"], out _)
                ? AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName)), SchemeName))
                : AuthenticateResult.NoResult());
        }
    }

    private class PermissionPolicyProvider(IOptions<AuthorizationOptions> options) : DefaultAuthorizationPolicyProvider(options)
    {
        /// <summary>
        /// Any policy name becomes a check for a matching Permission claim from the header. ABP
        /// instead resolves only defined permissions against granted ones.
        /// </summary>
        public override Task<AuthorizationPolicy?> GetPolicyAsync(string policyName) =>
            Task.FromResult<AuthorizationPolicy?>(new AuthorizationPolicyBuilder().RequireClaim(PermissionClaimType, policyName).Build());
    }
}
