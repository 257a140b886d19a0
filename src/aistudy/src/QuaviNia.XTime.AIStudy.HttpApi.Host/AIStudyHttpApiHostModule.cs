/*
 * Registers AIStudyDbContext on SQLite with the Default connection string and adds header sign-in.
 * At startup it creates the database schema inside a scope.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AIStudy;

[DependsOn(typeof(AIStudyHttpApiModule), typeof(AIStudyApplicationModule))]
public class AIStudyHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<AIStudyDbContext>((services, options) =>
            options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        context.Services.AddHeaderSignIn();
    }

    public override void OnApplicationInitialization(IServiceProvider serviceProvider)
    {
        using var scope = serviceProvider.CreateScope();
        // EnsureCreated builds the schema only when the database is missing and applies no
        // migrations.
        scope.ServiceProvider.GetRequiredService<AIStudyDbContext>().Database.EnsureCreated();
    }
}
