/*
 * Base class for this module's API controllers that sets AIStudyResource as their default
 * localization resource.
 */
using QuaviNia.XTime.AIStudy.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.AIStudy;

public abstract class AIStudyController : AbpControllerBase
{
    protected AIStudyController()
    {
        LocalizationResource = typeof(AIStudyResource);
    }
}
