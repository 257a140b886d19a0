/*
 * Binds each admin-side entity to the shared CRUD or page-only contracts by fixing the type
 * parameters to that entity's DTO set. Tests, questions, test items, shows and user tests get full
 * CRUD by Guid. Category levels and evaluate links allow only insert and paging. Results and the
 * three statistics views are read-only pages.
 */
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

namespace QuaviNia.XTime.AIStudy.Test;

public interface ITestsAdminAppService : ICrudAppService<TestsDto, TestsCreateDto, TestsCreateResponseDto,
    TestsUpdateDto, TestsUpdateResponseDto, TestsPageResponseDto, TestsPageRequestDto>;

public interface IQuestionsAdminAppService : ICrudAppService<QuestionsDto, QuestionsCreateDto, QuestionsCreateResponseDto,
    QuestionsUpdateDto, QuestionsUpdateResponseDto, QuestionsPageResponseDto, QuestionsPageRequestDto>;

public interface ITestItemsAdminAppService : ICrudAppService<TestItemsDto, TestItemsCreateDto, TestItemsCreateResponseDto,
    TestItemsUpdateDto, TestItemsUpdateResponseDto, TestItemsPageResponseDto, TestItemsPageRequestDto>;

public interface ITestShowsAdminAppService : ICrudAppService<TestShowsDto, TestShowsCreateDto, TestShowsCreateResponseDto,
    TestShowsUpdateDto, TestShowsUpdateResponseDto, TestShowsPageResponseDto, TestShowsPageRequestDto>;

public interface IUserTestsAdminAppService : ICrudAppService<UserTestsDto, UserTestsCreateDto, UserTestsCreateResponseDto,
    UserTestsUpdateDto, UserTestsUpdateResponseDto, UserTestsPageResponseDto, UserTestsPageRequestDto>;

/// <summary>
/// No select, update or delete; levels are only added and listed.
/// </summary>
public interface ICategoryLevelsAdminAppService : IPageAppService<CategoryLevelsPageResponseDto, CategoryLevelsPageRequestDto>
{
    Task InsertAsync(CategoryLevelsCreateDto input);
}

/// <summary>
/// Links are removed by their CategoryLevelId and TestId pair rather than by Id.
/// </summary>
public interface IEvaluateTestsAdminAppService : IPageAppService<EvaluateTestsPageResponseDto, EvaluateTestsPageRequestDto>
{
    Task InsertAsync(EvaluateTestsCreateDto input);

    Task DeleteAsync(EvaluateTestsDeleteDto input);
}

public interface ITestResultAdminAppService : IPageAppService<TestResultPageResponseDto, TestResultPageRequestDto>;

/// <summary>
/// Statistics pages are computed from stored results; there is nothing to insert or edit.
/// </summary>
public interface IUserTestStatisticsAdminAppService : IPageAppService<UserTestStatisticsPageResponseDto, UserTestStatisticsPageRequestDto>;

public interface IUserTestCategoryStatisticsAdminAppService : IPageAppService<UserTestCategoryStatisticsPageResponseDto, UserTestCategoryStatisticsPageRequestDto>;

public interface IUserTestCategoryWeekStatisticsAdminAppService : IPageAppService<UserTestCategoryWeekStatisticsPageResponseDto, UserTestCategoryWeekStatisticsPageRequestDto>;
