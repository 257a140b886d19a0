/*
 * Exposes the admin read of per-user test statistics as one paged GET, guarded by the
 * AIStudy.Admin.UserTestStatistics policy. The controller keeps no state of its own and passes
 * each request straight to the injected admin statistics service.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

namespace QuaviNia.XTime.AIStudy.Test;

[Area("aIStudy")]
[RemoteService(Name = "AIStudy")]
[Route("api/ai-study/admin/user-test-statistics")]
[Authorize("AIStudy.Admin.UserTestStatistics")]
public class UserTestStatisticsAdminAppController : AIStudyController
{
   
    private readonly IUserTestStatisticsAdminAppService _userTestStatisticsAdminAppService;

    public UserTestStatisticsAdminAppController(IUserTestStatisticsAdminAppService userTestStatisticsAdminAppService)
    {
        _userTestStatisticsAdminAppService = userTestStatisticsAdminAppService;
    }

    /// <summary>
    /// The request DTO goes to the service unchanged, and the service's paged result is returned as
    /// it comes back.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public async Task<PagedResultDto<UserTestStatisticsPageResponseDto>> GetPageAsync(UserTestStatisticsPageRequestDto input)
    {
        return await _userTestStatisticsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }



}
