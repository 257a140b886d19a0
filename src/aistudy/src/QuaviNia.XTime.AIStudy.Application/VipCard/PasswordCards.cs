using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy.VipCard;

public class PasswordCards : Entity<Guid>
{
    public string Password { get; set; } = "";
    public int Days { get; set; }
    public Guid? UserId { get; set; }
    public DateTime? UsedTime { get; set; }
    public DateTime? EndDate { get; set; }
}
