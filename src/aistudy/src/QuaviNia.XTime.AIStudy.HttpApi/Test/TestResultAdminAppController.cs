/*
 * Publishes one read-only admin endpoint, GET api/ai-study/admin/test-result/page. It hands the
 * paging request to ITestResultAdminAppService and returns the PagedResultDto as it comes back.
 * Access needs the AIStudy.Admin.TestResults policy; the controller has no action that creates,
 * updates or deletes results.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
namespace QuaviNia.XTime.AIStudy.Test;


[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/test-result")]
[Authorize("AIStudy.Admin.TestResults")]
[Area("aIStudy")]
public class TestResultAdminAppController : AIStudyController
{
    private readonly ITestResultAdminAppService _testResultAdminAppService;

    public TestResultAdminAppController(ITestResultAdminAppService testResultAdminAppService)
    {
        _testResultAdminAppService = testResultAdminAppService;
    }


    [HttpGet]
    [Route("page")]
    public async Task<PagedResultDto<TestResultPageResponseDto>> GetPageAsync(TestResultPageRequestDto input)
    {
        return await _testResultAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }


}
