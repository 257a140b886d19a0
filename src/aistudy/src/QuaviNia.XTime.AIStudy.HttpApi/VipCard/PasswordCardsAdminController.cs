/*
 * Admin HTTP surface for password cards: paged listing, read by id, create and update, each passed
 * unchanged to the injected admin service. The class-level AIStudy.Admin.PasswordCards policy
 * covers every action, and create and update also need their own Create or Update policy.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.AIStudy.VipCard.Admin.Dtos;

namespace QuaviNia.XTime.AIStudy.VipCard;

[Area("aIStudy")]
[RemoteService(Name = "AIStudy")]
[Route("api/ai-study/admin/password-cards")]
[Authorize("AIStudy.Admin.PasswordCards")]
public class PasswordCardsAdminController : AIStudyController
{

    private readonly IPasswordCardsAdminAppService _passwordCardsAdminAppService;

    public PasswordCardsAdminController(IPasswordCardsAdminAppService passwordCardsAdminAppService)
    {
        _passwordCardsAdminAppService = passwordCardsAdminAppService;
    }

    /// <summary>
    /// ASP.NET Core ranks literal route segments above parameters, so GET page reaches this action
    /// and not SelectAsync with an id of page.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<PasswordCardsPageResponseDto>> GetPageAsync(PasswordCardsPageRequestDto input)
    {
        return await _passwordCardsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }

    [HttpGet]
    [Route("{id}")]
    public async Task<PasswordCardsDto> SelectAsync(Guid id)
    {
        return await _passwordCardsAdminAppService.SelectAsync(id).ConfigureAwait(false);
    }

    [HttpPost]
    [Authorize("AIStudy.Admin.PasswordCards.Create")]
    public async Task<PasswordCardsCreateResponseDto> InsertAsync(PasswordCardsCreateDto input)
    {
        return await _passwordCardsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// The target id comes from the route segment and the changes from the request body, and the
    /// two are passed to the service in that order.
    /// </summary>
    [HttpPut]
    [Authorize("AIStudy.Admin.PasswordCards.Update")]
    [Route("{id}")]
    public async Task<PasswordCardsUpdateResponseDto> UpdateAsync(Guid id, PasswordCardsUpdateDto input)
    {
        return await _passwordCardsAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

}
