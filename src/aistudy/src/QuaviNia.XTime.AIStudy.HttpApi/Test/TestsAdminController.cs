/*
 * Provides CRUD and paging for tests at api/ai-study/admin/tests. Each action awaits
 * ITestsAdminAppService and relays its response DTO. Reads need only the AIStudy.Admin.Tests
 * policy. Create, update and delete also demand AIStudy.Admin.Tests.Create, Update or Delete.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;

namespace QuaviNia.XTime.AIStudy.Test;


[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/tests")]
[Authorize("AIStudy.Admin.Tests")]
[Area("aIStudy")]
public class TestsAdminController : AIStudyController
{
    /// <summary>
    /// Set once by dependency injection in the constructor and used by every action.
    /// </summary>
    private readonly ITestsAdminAppService _testsAdminAppService;

    public TestsAdminController(ITestsAdminAppService testsAdminAppService)
    {
        _testsAdminAppService = testsAdminAppService;
    }


    [HttpGet]
    [Route("{id}")]
    public async Task<TestsDto> SelectAsync(Guid id)
    {
        return await _testsAdminAppService.SelectAsync(id).ConfigureAwait(false);
    }


    /// <summary>
    /// POST to the base route. No id is taken from the URL, and the service's
    /// TestsCreateResponseDto is returned to the caller.
    /// </summary>
    [HttpPost]//新增
    [Authorize("AIStudy.Admin.Tests.Create")]
    public async Task<TestsCreateResponseDto> InsertAsync(TestsCreateDto input)
    {
        return await _testsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    [HttpPut]//编辑
    [Route("{id}")]
    [Authorize("AIStudy.Admin.Tests.Update")]
    public async Task<TestsUpdateResponseDto> UpdateAsync(Guid id, TestsUpdateDto input)
    {
        return await _testsAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("{id}")]
    [Authorize("AIStudy.Admin.Tests.Delete")]
    public async Task DeleteAsync(Guid id)
    {
        await _testsAdminAppService.DeleteAsync(id).ConfigureAwait(false);
    }


    /// <summary>
    /// GET .../tests/page reaches this action because the literal segment ranks above {id} in
    /// ASP.NET Core routing.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<TestsPageResponseDto>> GetPageAsync(TestsPageRequestDto input)
    {
        return await _testsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }


}
