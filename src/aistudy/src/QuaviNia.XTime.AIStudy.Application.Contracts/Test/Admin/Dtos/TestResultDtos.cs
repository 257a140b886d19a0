/*
 * DTOs for scored test results and for the per-user, per-category and per-week statistics built
 * from them.
 */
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
    /// <summary>
    /// Defaults to the local time when an instance is built, so a newly constructed result takes
    /// its creation time from here.
    /// </summary>
    public DateTime CreationTime { get; set; } = DateTime.Now;
}

public class TestResultPageRequestDto : PagedResultRequestDto
{
    public Guid? UserId { get; set; }
    public Guid? TestId { get; set; }
}

/// <summary>
/// A record, so keys with equal fields compare equal; ToStatisticsPageAsync relies on this to group
/// results by UserId (and by CategoryId and WeekStart in the derived records), then fills TestCount
/// and TotalScore afterwards.
/// </summary>
public record UserTestStatisticsPageResponseDto
{
    public Guid UserId { get; set; }
    public int TestCount { get; set; }
    public int TotalScore { get; set; }
}

public class UserTestStatisticsPageRequestDto : PagedResultRequestDto;

public record UserTestCategoryStatisticsPageResponseDto : UserTestStatisticsPageResponseDto
{
    public Guid CategoryId { get; set; }
}

public class UserTestCategoryStatisticsPageRequestDto : PagedResultRequestDto;

public record UserTestCategoryWeekStatisticsPageResponseDto : UserTestCategoryStatisticsPageResponseDto
{
    public DateTime WeekStart { get; set; }
}

public class UserTestCategoryWeekStatisticsPageRequestDto : PagedResultRequestDto;
