/*
 * Exposes the weekly variant of the category statistics as a single paged GET at
 * api/ai-study/admin/user-test-category-week-statistics/page. It relays the request to
 * IUserTestCategoryWeekStatisticsAdminAppService and returns its page. Only holders of the
 * AIStudy.Admin.UserTestCategoryWeekStatistics policy may call it.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Microsoft.AspNetCore.Authorization;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
namespace QuaviNia.XTime.AIStudy.Test;


[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/user-test-category-week-statistics")]
[Authorize("AIStudy.Admin.UserTestCategoryWeekStatistics")]
[Area("aIStudy")]
public class UserTestCategoryWeekStatisticsAdminAppController : AIStudyController
{
    private readonly IUserTestCategoryWeekStatisticsAdminAppService _userTestCategoryWeekStatisticsAdminAppService;

    public UserTestCategoryWeekStatisticsAdminAppController(IUserTestCategoryWeekStatisticsAdminAppService userTestCategoryWeekStatisticsAdminAppService)
    {
        _userTestCategoryWeekStatisticsAdminAppService = userTestCategoryWeekStatisticsAdminAppService;
    }
    /// <summary>
    /// The result is awaited with ConfigureAwait(false) and returned as the service produced it,
    /// without reshaping.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public async Task<PagedResultDto<UserTestCategoryWeekStatisticsPageResponseDto>> GetPageAsync(UserTestCategoryWeekStatisticsPageRequestDto input)
    {
        return await _userTestCategoryWeekStatisticsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }


}
