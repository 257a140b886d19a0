using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class TestResultPageResponseDto
{
    public Guid Id { get; set; }
    public Guid UserTestId { get; set; }
    public Guid UserId { get; set; }
    public Guid TestId { get; set; }
    public Guid CategoryId { get; set; }
    public int Score { get; set; }
    public int CorrectCount { get; set; }
    public int QuestionCount { get; set; }
    public DateTime CreationTime { get; set; }
}

public class TestResultPageRequestDto : PagedResultRequestDto
{
    public Guid? UserId { get; set; }
    public Guid? TestId { get; set; }
}
