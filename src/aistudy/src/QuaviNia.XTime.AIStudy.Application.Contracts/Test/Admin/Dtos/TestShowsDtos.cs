/*
 * DTOs for test shows, which give a test a title and a Sort position; create and update share one
 * shape and responses add the Id.
 */
namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class TestShowsCreateDto
{
    public Guid TestId { get; set; }
    public string Title { get; set; } = "";
    public int Sort { get; set; }
}

public class TestShowsUpdateDto : TestShowsCreateDto;

public class TestShowsDto : TestShowsCreateDto
{
    public Guid Id { get; set; }
}

public class TestShowsCreateResponseDto : TestShowsDto;

public class TestShowsUpdateResponseDto : TestShowsDto;

public class TestShowsPageResponseDto : TestShowsDto;

public class TestShowsPageRequestDto : PagedResultRequestDto;
