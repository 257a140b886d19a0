/*
 * DTOs for user tests, which record that a user takes a test. Page filters are optional, and
 * CreationTime defaults to the local time when an instance is built.
 */
using QuaviNia.XTime.AIStudy.Enum;

namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class UserTestsCreateDto
{
    public Guid UserId { get; set; }
    public Guid TestId { get; set; }
    public UserTestType Type { get; set; }
}

public class UserTestsUpdateDto : UserTestsCreateDto;

public class UserTestsDto : UserTestsCreateDto
{
    public Guid Id { get; set; }
    public DateTime CreationTime { get; set; } = DateTime.Now;
}

public class UserTestsCreateResponseDto : UserTestsDto;

public class UserTestsUpdateResponseDto : UserTestsDto;

public class UserTestsPageResponseDto : UserTestsDto;

public class UserTestsPageRequestDto : PagedResultRequestDto
{
    public Guid? UserId { get; set; }
    public Guid? TestId { get; set; }
}
