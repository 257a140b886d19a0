/*
 * Store-side twin of the admin statistics controller, using its own route, the
 * AIStudy.Store.UserTestStatistics policy and the DTOs from the Store namespace. Each request is
 * passed to the injected store statistics service.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.AIStudy.Test.Store.Dtos;

namespace QuaviNia.XTime.AIStudy.Test;

[Area("aIStudy")]
[RemoteService(Name = "AIStudy")]
[Route("api/ai-study/store/user-test-statistics")]
[Authorize("AIStudy.Store.UserTestStatistics")]
public class UserTestStatisticsStoreAppController : AIStudyController
{

    private readonly IUserTestStatisticsStoreAppService _userTestStatisticsStoreAppService;

    public UserTestStatisticsStoreAppController(IUserTestStatisticsStoreAppService userTestStatisticsStoreAppService)
    {
        _userTestStatisticsStoreAppService = userTestStatisticsStoreAppService;
    }

    /// <summary>
    /// Paging and filtering happen entirely in the service; this action only binds the request and
    /// returns the result.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public async Task<PagedResultDto<UserTestStatisticsPageResponseDto>> GetPageAsync(UserTestStatisticsPageRequestDto input)
    {
        return await _userTestStatisticsStoreAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
