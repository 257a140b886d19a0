/*
 * App-facing paged listing of user tests, using DTOs from the App namespace. Unlike the admin and
 * store controllers, it requires only that the caller be authenticated, with no named policy, and
 * passes the request to the app service.
 */
using Microsoft.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.App.Dtos;
using Microsoft.AspNetCore.Authorization;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.AIStudy.Test
{
    [Area("aIStudy")]
    [RemoteService(Name = "AIStudy")]
    [Route("api/ai-study/app/user-tests")]
    [Authorize]
    public class UserTestsAppController : AIStudyController
    {
        private readonly IUserTestsAppService _userTestsAppService;

        public UserTestsAppController(IUserTestsAppService userTestsAppService)
        {
            _userTestsAppService = userTestsAppService;
        }

        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<UserTestsPageResponseDto>> GetPageAsync(UserTestsPageRequestDto input)
        {
            return await _userTestsAppService.GetPageAsync(input).ConfigureAwait(false);
        }
    }
}
