/*
 * Forwards test-item administration calls from api/ai-study/admin/test-items to
 * ITestItemsAdminAppService and returns whatever DTO the service produces. The actions cover
 * single read, create, update, delete and paging. The only state is the service reference set once
 * in the constructor. All calls need the AIStudy.Admin.TestItems policy. Write actions also need
 * the matching TestItems.Create, Update or Delete policy.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
namespace QuaviNia.XTime.AIStudy.Test;

[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/test-items")]
[Authorize("AIStudy.Admin.TestItems")]
[Area("aIStudy")]
public class TestItemsAdminController : AIStudyController
{
    private readonly ITestItemsAdminAppService _testItemsAdminAppService;

    public TestItemsAdminController(ITestItemsAdminAppService testItemsAdminAppService)
    {
        _testItemsAdminAppService = testItemsAdminAppService;
    }



    [HttpGet]
    [Route("{id}")]
    public async Task<TestItemsDto> SelectAsync(Guid id)
    {
        return await _testItemsAdminAppService.SelectAsync(id).ConfigureAwait(false);
    }



    [HttpPost]//新增
    [Authorize("AIStudy.Admin.TestItems.Create")]
    public async Task<TestItemsCreateResponseDto> InsertAsync(TestItemsCreateDto input)
    {
        return await _testItemsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// PUT .../test-items/{id}: the id from the route and the update DTO are given to the service
    /// as separate arguments.
    /// </summary>
    [HttpPut] //编辑
    [Route("{id}")]
    [Authorize("AIStudy.Admin.TestItems.Update")]
    public async Task<TestItemsUpdateResponseDto> UpdateAsync(Guid id, TestItemsUpdateDto input)
    {
        return await _testItemsAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }
    [HttpDelete]
    [Route("{id}")]
    [Authorize("AIStudy.Admin.TestItems.Delete")]
    public async Task DeleteAsync(Guid id)
    {
        await _testItemsAdminAppService.DeleteAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// For GET .../test-items/page the literal page segment outranks {id}, so this action answers.
    /// SelectAsync never tries to bind page as a Guid.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<TestItemsPageResponseDto>> GetPageAsync(TestItemsPageRequestDto input)
    {
        return await _testItemsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }


}
