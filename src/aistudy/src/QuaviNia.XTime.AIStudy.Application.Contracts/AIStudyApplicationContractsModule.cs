/*
 * ABP module class for the contracts layer, declaring nothing beyond its base.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AIStudy;

public class AIStudyApplicationContractsModule : AbpModule;
