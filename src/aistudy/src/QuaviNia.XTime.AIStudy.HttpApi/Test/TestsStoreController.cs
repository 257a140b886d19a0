/*
 * Routes read, create, update, delete and paging requests for stored tests to the tests store
 * application service and returns its DTOs unchanged. Every action needs the AIStudy.Store.Tests
 * policy, and create, update and delete each need their own policy as well.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

using Microsoft.AspNetCore.Authorization;
using QuaviNia.XTime.AIStudy.Test.Store.Dtos;
namespace QuaviNia.XTime.AIStudy.Test;

[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/store/tests")]
[Authorize("AIStudy.Store.Tests")]
[Area("aIStudy")]
public class TestsStoreController : AIStudyController
{
    private readonly ITestsStoreAppService _testsStoreAppService;

    public TestsStoreController(ITestsStoreAppService testsStoreAppService)
    {
        _testsStoreAppService = testsStoreAppService;
    }


    [HttpGet]
    [Route("{id}")]
    public async Task<TestsDto> SelectAsync(Guid id, Guid channelId)
    {
        return await _testsStoreAppService.SelectAsync(id, channelId).ConfigureAwait(false);
    }


    [HttpPost]//新增
    [Authorize("AIStudy.Store.Tests.Create")]
    public async Task<TestsCreateResponseDto> InsertAsync(TestsCreateDto input)
    {
        return await _testsStoreAppService.InsertAsync(input).ConfigureAwait(false);
    }

    [HttpPut]//编辑
    [Route("{id}")]
    [Authorize("AIStudy.Store.Tests.Update")]
    public async Task<TestsUpdateResponseDto> UpdateAsync(Guid id, TestsUpdateDto input)
    {
        return await _testsStoreAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("{id}")]
    [Authorize("AIStudy.Store.Tests.Delete")]
    public async Task DeleteAsync(Guid id, Guid channelId)
    {
        await _testsStoreAppService.DeleteAsync(id, channelId).ConfigureAwait(false);
    }


    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<TestsPageResponseDto>> GetPageAsync(TestsPageRequestDto input)
    {
        return await _testsStoreAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
