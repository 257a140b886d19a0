/*
 * Lets an authenticated user redeem a password card and read back the end date of their card, with
 * both calls handled by the injected app service. No policy beyond sign-in is required.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using QuaviNia.XTime.AIStudy.VipCard.App.Dtos;


namespace QuaviNia.XTime.AIStudy.VipCard;

[Area("aIStudy")]
[RemoteService(Name = "AIStudy")]
[Route("api/ai-study/app/password-cards")]
[Authorize]
public class PasswordCardsAppController : AIStudyController
{

    private readonly IPasswordCardsAppService _passwordCardsAppService;

    public PasswordCardsAppController(IPasswordCardsAppService passwordCardsAppService)
    {
        _passwordCardsAppService = passwordCardsAppService;
    }

    [HttpPost]
    [Route("use")]
    public async Task UsePasswordCardAsync(UsePasswordCardRequestDto input)
    {
        await _passwordCardsAppService.UsePasswordCardAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// The service's nullable date is returned unchanged, so a null result reaches the client as
    /// null.
    /// </summary>
    [HttpGet]
    [Route("card-end-date")]
    public async Task<DateTime?> GetUserPasswordCardEndDateAsync()
    {
        return await _passwordCardsAppService.GetUserPasswordCardEndDateAsync().ConfigureAwait(false);
    }

}
