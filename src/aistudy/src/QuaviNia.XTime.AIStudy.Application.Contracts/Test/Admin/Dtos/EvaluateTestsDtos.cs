using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class EvaluateTestsCreateDto
{
    public Guid CategoryLevelId { get; set; }
    public Guid TestId { get; set; }
}

public class EvaluateTestsDeleteDto : EvaluateTestsCreateDto;

public class EvaluateTestsPageResponseDto : EvaluateTestsCreateDto
{
    public Guid Id { get; set; }
}

public class EvaluateTestsPageRequestDto : PagedResultRequestDto
{
    public Guid? CategoryLevelId { get; set; }
}
