using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.AIStudy.Test.Store.Dtos;

public class ChannelPageRequestDto : PagedResultRequestDto
{
    public Guid ChannelId { get; set; }
}

public class UserTestsCreateDto
{
    public Guid UserId { get; set; }
    public Guid TestId { get; set; }
    public Guid ChannelId { get; set; }
}

public class TestResultPageResponseDto : Admin.Dtos.TestResultPageResponseDto;

public class TestResultPageRequestDto : ChannelPageRequestDto;

public class UserTestStatisticsPageResponseDto : Admin.Dtos.UserTestStatisticsPageResponseDto;

public class UserTestStatisticsPageRequestDto : ChannelPageRequestDto;
