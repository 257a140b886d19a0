/*
 * Offers one read-only endpoint, GET api/ai-study/admin/user-test-category-statistics/page, that
 * returns a page of per-user, per-category test statistics. It passes the request DTO to
 * IUserTestCategoryStatisticsAdminAppService and returns its PagedResultDto unchanged. The
 * AIStudy.Admin.UserTestCategoryStatistics policy guards it.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
namespace QuaviNia.XTime.AIStudy.Test;

[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/user-test-category-statistics")]
[Authorize("AIStudy.Admin.UserTestCategoryStatistics")]
[Area("aIStudy")]
public class UserTestCategoryStatisticsAdminAppController : AIStudyController
{
    private readonly IUserTestCategoryStatisticsAdminAppService _userTestCategoryStatisticsAdminAppService;

    public UserTestCategoryStatisticsAdminAppController(IUserTestCategoryStatisticsAdminAppService userTestCategoryStatisticsAdminAppService)
    {
        _userTestCategoryStatisticsAdminAppService = userTestCategoryStatisticsAdminAppService;
    }

    /// <summary>
    /// Has no action-level policy, so the class policy alone decides access.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public async Task<PagedResultDto<UserTestCategoryStatisticsPageResponseDto>> GetPageAsync(UserTestCategoryStatisticsPageRequestDto input)
    {
        return await _userTestCategoryStatisticsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }


}
