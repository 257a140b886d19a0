/*
 * DTOs for questions: the content, the expected answer that submissions must match exactly, and
 * the score earned for a match. Paging takes no filter.
 */
namespace QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

public class QuestionsCreateDto
{
    public string Content { get; set; } = "";
    public string Answer { get; set; } = "";
    public int Score { get; set; }
}

public class QuestionsUpdateDto : QuestionsCreateDto;

public class QuestionsDto : QuestionsCreateDto
{
    public Guid Id { get; set; }
}

public class QuestionsCreateResponseDto : QuestionsDto;

public class QuestionsUpdateResponseDto : QuestionsDto;

public class QuestionsPageResponseDto : QuestionsDto;

public class QuestionsPageRequestDto : PagedResultRequestDto;
