/*
 * Starts the real Program on a fresh temporary SQLite file for each factory and hands out
 * HttpClients that sign in through the X-User-Id and X-Permissions headers. The extensions fail on
 * non-success replies, parse JSON and flatten paged items into sorted strings.
 */
using System.Reflection;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace QuaviNia.XTime.AIStudy;

public class AIStudyFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// Collects the Authorize policy names on every type and public method in the controllers'
    /// assembly; this is the permission set a client gets when none is requested.
    /// </summary>
    private static readonly string[] AllPermissions = typeof(AIStudyController).Assembly.GetTypes()
        .SelectMany(type => type.GetMethods().Append<MemberInfo>(type)).SelectMany(member => member.GetCustomAttributes<AuthorizeAttribute>())
        .Select(attribute => attribute.Policy).OfType<string>().ToArray();

    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempPath()}aistudy-{Guid.NewGuid()}.db");

    public HttpClient CreateClient(Guid userId, params string[] permissions)
    {
        var client = CreateClient(new WebApplicationFactoryClientOptions { BaseAddress = new Uri("http://localhost/api/ai-study/") });
        client.DefaultRequestHeaders.Add("X-User-Id", $"{userId}");
        // Several values travel as one comma-separated header, which the sign-in handler splits
        // and trims.
        client.DefaultRequestHeaders.Add("X-Permissions", permissions.Length == 0 ? AllPermissions : permissions);
        return client;
    }
}

public static class HttpClientExtensions
{
    public static async Task<JsonNode> ReadJsonAsync(this Task<HttpResponseMessage> request)
    {
        var json = await (await request).EnsureSuccessStatusCode().Content.ReadAsStringAsync();
        // An empty body yields null instead of a parse error.
        return json.Length == 0 ? null! : JsonNode.Parse(json)!;
    }

    public static async Task<Guid> PostForIdAsync(this HttpClient client, string url, object body) =>
        (await client.PostAsJsonAsync(url, body).ReadJsonAsync())["id"]!.GetValue<Guid>();

    public static async Task<string> RowsAsync(this HttpClient client, string url, params string[] fields) =>
        string.Join(";", (await client.GetAsync(url).ReadJsonAsync())["items"]!.AsArray()
            .Select(item => string.Join("/", fields.Select(field => item![field]))).Order());
}
