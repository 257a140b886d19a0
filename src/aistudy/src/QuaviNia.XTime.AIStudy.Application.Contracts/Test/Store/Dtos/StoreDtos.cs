/*
 * Store-side DTOs that add a ChannelId to the admin shapes. Page requests inherit
 * ChannelPageRequestDto, whose ChannelId is not nullable and always filters; store tests carry a
 * non-null ChannelId where the admin DTO has a nullable one.
 */
namespace QuaviNia.XTime.AIStudy.Test.Store.Dtos;

public class ChannelPageRequestDto : PagedResultRequestDto
{
    public Guid ChannelId { get; set; }
}

/// <summary>
/// Unlike the admin version it has no Type; the store service sets ActualTest itself.
/// </summary>
public class UserTestsCreateDto
{
    public Guid UserId { get; set; }
    public Guid TestId { get; set; }
    public Guid ChannelId { get; set; }
}

public class TestResultPageResponseDto : Admin.Dtos.TestResultPageResponseDto;

public class TestResultPageRequestDto : ChannelPageRequestDto;

public record UserTestStatisticsPageResponseDto : Admin.Dtos.UserTestStatisticsPageResponseDto;

public class UserTestStatisticsPageRequestDto : ChannelPageRequestDto;

public class TestsCreateDto : Admin.Dtos.TestsCreateDto
{
    public Guid ChannelId { get; set; }
}

public class TestsUpdateDto : TestsCreateDto;

public class TestsDto : TestsCreateDto
{
    public Guid Id { get; set; }
}

public class TestsCreateResponseDto : TestsDto;

public class TestsUpdateResponseDto : TestsDto;

public class TestsPageResponseDto : TestsDto;

public class TestsPageRequestDto : ChannelPageRequestDto;
