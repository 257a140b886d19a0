/*
 * DTOs for category levels, each a named integer level within a category, and for evaluate links
 * that pair a test with a category level. A null page filter lists everything.
 */
namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class CategoryLevelsCreateDto
{
    public Guid CategoryId { get; set; }
    public string Name { get; set; } = "";
    public int Level { get; set; }
}

public class CategoryLevelsPageResponseDto : CategoryLevelsCreateDto
{
    public Guid Id { get; set; }
}

public class CategoryLevelsPageRequestDto : PagedResultRequestDto
{
    public Guid? CategoryId { get; set; }
}

public class EvaluateTestsCreateDto
{
    public Guid CategoryLevelId { get; set; }
    public Guid TestId { get; set; }
}

/// <summary>
/// Deletion matches on the two IDs, not on the link's own Id.
/// </summary>
public class EvaluateTestsDeleteDto : EvaluateTestsCreateDto;

public class EvaluateTestsPageResponseDto : EvaluateTestsCreateDto
{
    public Guid Id { get; set; }
}

public class EvaluateTestsPageRequestDto : PagedResultRequestDto
{
    public Guid? CategoryLevelId { get; set; }
}
