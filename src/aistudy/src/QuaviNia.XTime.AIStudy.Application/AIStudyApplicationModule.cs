/*
 * ABP module for the application layer, depending on the contracts module.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AIStudy;

[DependsOn(typeof(AIStudyApplicationContractsModule))]
public class AIStudyApplicationModule : AbpModule;
