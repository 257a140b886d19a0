/*
 * Routes evaluate-test administration under api/ai-study/admin/evaluate-tests to the injected
 * IEvaluateTestsAdminAppService, covering create, delete and paged listing. Each action awaits the
 * service and passes its outcome back unchanged. A call goes through only once the class-level
 * AIStudy.Admin.EvaluateTests policy and any policy on the action itself have both succeeded.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
namespace QuaviNia.XTime.AIStudy.Test;

[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/evaluate-tests")]
[Authorize("AIStudy.Admin.EvaluateTests")]
[Area("aIStudy")]
public class EvaluateTestsAdminController : AIStudyController
{
    private readonly IEvaluateTestsAdminAppService _evaluateTestsAdminAppService;

    public EvaluateTestsAdminController(IEvaluateTestsAdminAppService evaluateTestsAdminAppService)
    {
        _evaluateTestsAdminAppService = evaluateTestsAdminAppService;
    }



    [HttpPost]//新增
    [Authorize("AIStudy.Admin.Questions.Create")]
    public async Task InsertAsync(EvaluateTestsCreateDto input)
    {
        await _evaluateTestsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// DELETE on the base route with no id segment, so the tests to remove come only from the
    /// EvaluateTestsDeleteDto, not from the URL as in the id-based deletes beside it.
    /// </summary>
    [HttpDelete]
    [Authorize("AIStudy.Admin.EvaluateTests.Delete")]
    public async Task DeleteAsync(EvaluateTestsDeleteDto input)
    {
        await _evaluateTestsAdminAppService.DeleteAsync(input).ConfigureAwait(false);
    }



    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<EvaluateTestsPageResponseDto>> GetPageAsync(EvaluateTestsPageRequestDto input)
    {
        return await _evaluateTestsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }


}
