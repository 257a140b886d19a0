/*
 * Exposes a single authenticated POST endpoint that hands a user's test answers to the test result
 * application service.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using QuaviNia.XTime.AIStudy.Test.App.Dtos;
using Microsoft.AspNetCore.Authorization;
namespace QuaviNia.XTime.AIStudy.Test;


[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/app/test-result")]
[Authorize]
[Area("aIStudy")]
public class TestResultAppController : AIStudyController
{
    private readonly ITestResultAppService _testResultAppService;

    public TestResultAppController(ITestResultAppService testResultAppService)
    {
        _testResultAppService = testResultAppService;
    }


    [HttpPost]
    public async Task InsertAsync(UserTestAnswerDto input)
    {
        // The action returns no body, and the request completes once the service's insert has
        // finished.
        await _testResultAppService.InsertAsync(input).ConfigureAwait(false);
    }


}
