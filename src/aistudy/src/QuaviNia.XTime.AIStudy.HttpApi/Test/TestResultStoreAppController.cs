/*
 * Store-side counterpart of the admin test-result listing: GET api/ai-study/store/test-result/page
 * passes the paging request to ITestResultStoreAppService and returns its page unchanged. It is
 * guarded by the AIStudy.Store.TestResults policy, not an admin one, and offers no other action.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;

using Microsoft.AspNetCore.Authorization;
using QuaviNia.XTime.AIStudy.Test.Store.Dtos;
namespace QuaviNia.XTime.AIStudy.Test;


[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/store/test-result")]
[Authorize("AIStudy.Store.TestResults")]
[Area("aIStudy")]
public class TestResultStoreAppController : AIStudyController
{
    private readonly ITestResultStoreAppService _testResultStoreAppService;

    public TestResultStoreAppController(ITestResultStoreAppService testResultStoreAppService)
    {
        _testResultStoreAppService = testResultStoreAppService;
    }

    [HttpGet]
    [Route("page")]
    public async Task<PagedResultDto<TestResultPageResponseDto>> GetPageAsync(TestResultPageRequestDto input)
    {
        return await _testResultStoreAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
