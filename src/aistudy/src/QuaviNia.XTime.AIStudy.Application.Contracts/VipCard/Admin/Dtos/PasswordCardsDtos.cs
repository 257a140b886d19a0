/*
 * DTOs for password cards: admins set Password and Days, while UserId, UsedTime and EndDate are
 * filled when a user redeems the card.
 */
namespace QuaviNia.XTime.AIStudy.VipCard.Admin.Dtos;

public class PasswordCardsCreateDto
{
    public string Password { get; set; } = "";
    public int Days { get; set; }
}

public class PasswordCardsUpdateDto : PasswordCardsCreateDto;

public class PasswordCardsDto : PasswordCardsCreateDto
{
    public Guid Id { get; set; }
    public Guid? UserId { get; set; }
    public DateTime? UsedTime { get; set; }
    public DateTime? EndDate { get; set; }
}

public class PasswordCardsCreateResponseDto : PasswordCardsDto;

public class PasswordCardsUpdateResponseDto : PasswordCardsDto;

public class PasswordCardsPageResponseDto : PasswordCardsDto;

public class PasswordCardsPageRequestDto : PagedResultRequestDto;
