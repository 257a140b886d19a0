using Volo.Abp.Application.Dtos;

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
