/*
 * DTOs for test items, which link a question to a test with a Sort position. Paging may filter by
 * TestId; null lists items of all tests.
 */
namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class TestItemsCreateDto
{
    public Guid TestId { get; set; }
    public Guid QuestionId { get; set; }
    public int Sort { get; set; }
}

public class TestItemsUpdateDto : TestItemsCreateDto;

public class TestItemsDto : TestItemsCreateDto
{
    public Guid Id { get; set; }
}

public class TestItemsCreateResponseDto : TestItemsDto;

public class TestItemsUpdateResponseDto : TestItemsDto;

public class TestItemsPageResponseDto : TestItemsDto;

public class TestItemsPageRequestDto : PagedResultRequestDto
{
    public Guid? TestId { get; set; }
}
