/*
 * Wires the HTTP API layer into the ABP module system. Before services are built, it registers
 * this assembly as an MVC application part so MVC can discover its controllers. It then makes the
 * AIStudy localization resource inherit the AbpUi texts.
 */
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AIStudy.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.AIStudy;

[DependsOn(typeof(AIStudyApplicationContractsModule), typeof(AbpAspNetCoreMvcModule))]
public class AIStudyHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(AIStudyHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<AIStudyResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
