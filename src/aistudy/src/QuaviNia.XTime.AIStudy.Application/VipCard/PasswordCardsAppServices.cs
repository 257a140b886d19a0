/*
 * Password cards grant days of access. Admins manage cards through the generic CRUD service. A
 * user redeems an unused card by password, which binds it to them and sets its end date from
 * whichever is later, now or the latest end date among their cards.
 */
using QuaviNia.XTime.AIStudy.VipCard.Admin.Dtos;
using QuaviNia.XTime.AIStudy.VipCard.App.Dtos;
using Volo.Abp;
using Volo.Abp.Users;

namespace QuaviNia.XTime.AIStudy.VipCard;

public class PasswordCards : PasswordCardsDto;

public class PasswordCardsAdminAppService(AIStudyDbContext dbContext) : CrudAppService<PasswordCards, PasswordCardsDto, PasswordCardsCreateDto,
    PasswordCardsCreateResponseDto, PasswordCardsUpdateDto, PasswordCardsUpdateResponseDto, PasswordCardsPageResponseDto, PasswordCardsPageRequestDto>(dbContext),
    IPasswordCardsAdminAppService;

public class PasswordCardsAppService(AIStudyDbContext dbContext, ICurrentUser currentUser) : IPasswordCardsAppService
{
    public async Task UsePasswordCardAsync(UsePasswordCardRequestDto input)
    {
        // Only cards with no user yet can match, and the password is compared exactly.
        var card = await dbContext.PasswordCards.FirstOrDefaultAsync(c => c.Password == input.Password && c.UserId == null).ConfigureAwait(false)
            ?? throw new UserFriendlyException("No unused card has this password.");
        var now = DateTime.Now;
        // Read before this card is assigned, so it reflects only the user's earlier cards.
        var endDate = await GetUserPasswordCardEndDateAsync().ConfigureAwait(false);
        card.UserId = currentUser.Id;
        card.UsedTime = now;
        // Example: a latest end date 10 days ahead with a 30-day card gives an end 40 days from
        // now; with no cards or an expired one, the null or past date loses and the end is now
        // plus 30.
        card.EndDate = (endDate > now ? endDate.Value : now).AddDays(card.Days);
        await dbContext.SaveChangesAsync().ConfigureAwait(false);
    }

    public async Task<DateTime?> GetUserPasswordCardEndDateAsync() =>
        await dbContext.PasswordCards.Where(c => c.UserId == currentUser.Id).MaxAsync(c => c.EndDate).ConfigureAwait(false);
}
