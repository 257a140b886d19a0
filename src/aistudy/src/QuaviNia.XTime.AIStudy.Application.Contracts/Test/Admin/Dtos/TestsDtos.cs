/*
 * DTOs for tests, each named and placed in a category. ChannelId is nullable and appears only on
 * read shapes, since the create and update DTOs lack it.
 */
namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class TestsCreateDto
{
    public string Name { get; set; } = "";
    public Guid CategoryId { get; set; }
}

public class TestsUpdateDto : TestsCreateDto;

public class TestsDto : TestsCreateDto
{
    public Guid Id { get; set; }
    public Guid? ChannelId { get; set; }
}

public class TestsCreateResponseDto : TestsDto;

public class TestsUpdateResponseDto : TestsDto;

public class TestsPageResponseDto : TestsDto;

public class TestsPageRequestDto : PagedResultRequestDto;
