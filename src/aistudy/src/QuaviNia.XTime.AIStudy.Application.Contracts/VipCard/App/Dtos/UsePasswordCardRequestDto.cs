/*
 * Request carrying the password of the card a user redeems.
 */
namespace QuaviNia.XTime.AIStudy.VipCard.App.Dtos;

public class UsePasswordCardRequestDto
{
    public string Password { get; set; } = "";
}
