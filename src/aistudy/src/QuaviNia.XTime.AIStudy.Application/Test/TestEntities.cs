/*
 * Entity classes that inherit their columns from the matching DTOs, so Mapster maps between them
 * by identical property names.
 */
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

namespace QuaviNia.XTime.AIStudy.Test;

public class Tests : TestsDto;

public class Questions : QuestionsDto;

public class TestItems : TestItemsDto;

public class TestShows : TestShowsDto;

public class CategoryLevels : CategoryLevelsPageResponseDto;

public class EvaluateTests : EvaluateTestsPageResponseDto;

public class UserTests : UserTestsDto;

public class TestResult : TestResultPageResponseDto
{
    /// <summary>
    /// Midnight on the Monday of the CreationTime week: Sunday (0) gives (0+6)%7 = 6 days back, and
    /// Wednesday (3) gives 2.
    /// </summary>
    public DateTime WeekStart => CreationTime.Date.AddDays(-(((int)CreationTime.DayOfWeek + 6) % 7));
}
