/*
 * Store route for creating user tests; a caller must satisfy both the AIStudy.Store.UserTests and
 * the AIStudy.Store.UserTests.Create policies.
 */
using Microsoft.AspNetCore.Authorization;
using  Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using QuaviNia.XTime.AIStudy.Test.Store.Dtos;




namespace QuaviNia.XTime.AIStudy.Test;

[Area("aIStudy")]
[RemoteService(Name = "AIStudy")]
[Route("api/ai-study/store/user-tests")]
[Authorize("AIStudy.Store.UserTests")]
public class UserTestsStoreAppController : AIStudyController
{

    private readonly IUserTestsStoreAppService _userTestsStoreAppService;

    public UserTestsStoreAppController(IUserTestsStoreAppService userTestsStoreAppService)
    {
        _userTestsStoreAppService = userTestsStoreAppService;
    }

    /// <summary>
    /// The action returns no body, so nothing produced by the store service's insert is passed back
    /// to the client.
    /// </summary>
    [HttpPost]
    [Authorize("AIStudy.Store.UserTests.Create")]
    public async Task InsertAsync(UserTestsCreateDto input)
    {
        await _userTestsStoreAppService.InsertAsync(input).ConfigureAwait(false);
    }

}
