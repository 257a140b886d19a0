using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class UserTestStatisticsPageResponseDto
{
    public Guid UserId { get; set; }
    public int TestCount { get; set; }
    public int TotalScore { get; set; }
}

public class UserTestStatisticsPageRequestDto : PagedResultRequestDto;

public class UserTestCategoryStatisticsPageResponseDto : UserTestStatisticsPageResponseDto
{
    public Guid CategoryId { get; set; }
}

public class UserTestCategoryStatisticsPageRequestDto : PagedResultRequestDto;

public class UserTestCategoryWeekStatisticsPageResponseDto : UserTestCategoryStatisticsPageResponseDto
{
    public DateTime WeekStart { get; set; }
}

public class UserTestCategoryWeekStatisticsPageRequestDto : PagedResultRequestDto;
