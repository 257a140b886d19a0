/*
 * Admin HTTP surface for user test records: read by id, create, update, delete and paged listing,
 * each passed to the injected admin service. Every action needs the class-level
 * AIStudy.Admin.UserTests policy. Write actions also need their own Create, Update or Delete
 * policy, because ASP.NET Core requires every stacked Authorize policy to pass.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using QuaviNia.XTime.AIStudy.Enum;


namespace QuaviNia.XTime.AIStudy.Test;

[Area("aIStudy")]
[RemoteService(Name = "AIStudy")]
[Route("api/ai-study/admin/user-tests")]
[Authorize("AIStudy.Admin.UserTests")]
public class UserTestsAdminController : AIStudyController
{

    private readonly IUserTestsAdminAppService _userTestsAdminAppService;

    public UserTestsAdminController(IUserTestsAdminAppService userTestsAdminAppService)
    {
        _userTestsAdminAppService = userTestsAdminAppService;
    }

    [HttpGet]
    [Route("{id}")]
    public async Task<UserTestsDto> SelectAsync(Guid id)
    {
        return await _userTestsAdminAppService.SelectAsync(id).ConfigureAwait(false);
    }

    [HttpPost]
    [Authorize("AIStudy.Admin.UserTests.Create")]
    public async Task<UserTestsCreateResponseDto> InsertAsync(UserTestsCreateDto input)
    {
        return await _userTestsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// A second create route that builds the DTO itself instead of reading it from the body. The
    /// user is the caller and the type is fixed to ActualTest, so this route only ever creates an
    /// actual test for the signed-in user.
    /// </summary>
    [HttpPost]
    [Route("current-user")]
    [Authorize("AIStudy.Admin.UserTests.Create")]
    public async Task<UserTestsCreateResponseDto> InsertAsync(Guid testId)
    {
        var input = new UserTestsCreateDto
        {
            TestId = testId,
            UserId = CurrentUser.Id!.Value,
            Type = Enum.UserTestType.ActualTest
        };

        return await _userTestsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    [HttpPut]
    [Route("{id}")]
    [Authorize("AIStudy.Admin.UserTests.Update")]
    public async Task<UserTestsUpdateResponseDto> UpdateAsync(Guid id, UserTestsUpdateDto input)
    {
        return await _userTestsAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("{id}")]
    [Authorize("AIStudy.Admin.UserTests.Delete")]
    public async Task DeleteAsync(Guid id)
    {
        await _userTestsAdminAppService.DeleteAsync(id).ConfigureAwait(false);
    }

    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<UserTestsPageResponseDto>> GetPageAsync(UserTestsPageRequestDto input)
    {
        return await _userTestsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }

}
