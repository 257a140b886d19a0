/*
 * Contracts for password cards: admin CRUD keyed by card Id, plus user-facing redemption and a
 * query of the caller's access end date.
 */
using QuaviNia.XTime.AIStudy.VipCard.Admin.Dtos;
using QuaviNia.XTime.AIStudy.VipCard.App.Dtos;

namespace QuaviNia.XTime.AIStudy.VipCard;

public interface IPasswordCardsAdminAppService : ICrudAppService<PasswordCardsDto, PasswordCardsCreateDto, PasswordCardsCreateResponseDto,
    PasswordCardsUpdateDto, PasswordCardsUpdateResponseDto, PasswordCardsPageResponseDto, PasswordCardsPageRequestDto>;

public interface IPasswordCardsAppService : IApplicationService
{
    Task UsePasswordCardAsync(UsePasswordCardRequestDto input);

    Task<DateTime?> GetUserPasswordCardEndDateAsync();
}
