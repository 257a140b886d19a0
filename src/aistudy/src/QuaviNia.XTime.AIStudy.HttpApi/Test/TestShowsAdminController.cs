/*
 * Serves test-show administration at api/ai-study/admin/test-shows by delegating each action to
 * ITestShowsAdminAppService: read by Guid, create, update, delete and page. The controller keeps
 * no state of its own beyond the injected service. Every request passes the
 * AIStudy.Admin.TestShows policy. Create, update and delete must also pass their own
 * TestShows.Create, Update or Delete policy.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
namespace QuaviNia.XTime.AIStudy.Test;

[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/test-shows")]
[Authorize("AIStudy.Admin.TestShows")]
[Area("aIStudy")]
public class TestShowsAdminController : AIStudyController
{
    private readonly ITestShowsAdminAppService _testShowsAdminAppService;

    public TestShowsAdminController(ITestShowsAdminAppService testShowsAdminAppService)
    {
        _testShowsAdminAppService = testShowsAdminAppService;
    }

    /// <summary>
    /// Needs only the class-level policy, unlike the write actions below.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public async Task<TestShowsDto> SelectAsync(Guid id)
    {
        return await _testShowsAdminAppService.SelectAsync(id).ConfigureAwait(false);
    }

    [HttpPost]//新增
    [Authorize("AIStudy.Admin.TestShows.Create")]
    public async Task<TestShowsCreateResponseDto> InsertAsync(TestShowsCreateDto input)
    {
        return await _testShowsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// The id comes from the URL segment and travels to the service next to the DTO, so the same id
    /// must appear in the route of the PUT.
    /// </summary>
    [HttpPut]//编辑
    [Route("{id}")]
    [Authorize("AIStudy.Admin.TestShows.Update")]
    public async Task<TestShowsUpdateResponseDto> UpdateAsync(Guid id, TestShowsUpdateDto input)
    {
        return await _testShowsAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("{id}")]
    [Authorize("AIStudy.Admin.TestShows.Delete")]
    public async Task DeleteAsync(Guid id)
    {
        await _testShowsAdminAppService.DeleteAsync(id).ConfigureAwait(false);
    }



    /// <summary>
    /// The literal page route wins over {id} for GET .../test-shows/page, so this request does not
    /// reach SelectAsync.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<TestShowsPageResponseDto>> GetPageAsync(TestShowsPageRequestDto input)
    {
        return await _testShowsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
