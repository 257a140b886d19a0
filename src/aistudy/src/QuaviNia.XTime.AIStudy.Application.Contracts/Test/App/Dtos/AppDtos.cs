/*
 * DTOs for the signed-in user's list of user tests and for submitting their answers.
 */
namespace QuaviNia.XTime.AIStudy.Test.App.Dtos;

public class UserTestsPageResponseDto : Admin.Dtos.UserTestsPageResponseDto;

public class UserTestsPageRequestDto : PagedResultRequestDto;

public class UserTestAnswerDto
{
    public Guid UserTestId { get; set; }
    /// <summary>
    /// Keys are question ids, values the submitted answer text.
    /// </summary>
    public Dictionary<Guid, string> Answers { get; set; } = [];
}
