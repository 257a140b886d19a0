/*
 * Admin services for the test domain. Five of them reuse CrudAppService and override Filter only
 * where paging takes optional filters. Category levels and evaluate links are written straight to
 * the context with insert and page only, and evaluate links are bulk-deleted by their pair of IDs.
 * Result paging filters by optional user and test. The three statistics services pass all results
 * to ToStatisticsPageAsync with a row factory that picks the grouping key: user; user and
 * category; or user, category and week.
 */
using Mapster;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;

namespace QuaviNia.XTime.AIStudy.Test;

public class TestsAdminAppService(AIStudyDbContext dbContext) : CrudAppService<Tests, TestsDto, TestsCreateDto, TestsCreateResponseDto,
    TestsUpdateDto, TestsUpdateResponseDto, TestsPageResponseDto, TestsPageRequestDto>(dbContext), ITestsAdminAppService;

public class QuestionsAdminAppService(AIStudyDbContext dbContext) : CrudAppService<Questions, QuestionsDto, QuestionsCreateDto, QuestionsCreateResponseDto,
    QuestionsUpdateDto, QuestionsUpdateResponseDto, QuestionsPageResponseDto, QuestionsPageRequestDto>(dbContext), IQuestionsAdminAppService;

public class TestItemsAdminAppService(AIStudyDbContext dbContext) : CrudAppService<TestItems, TestItemsDto, TestItemsCreateDto, TestItemsCreateResponseDto,
    TestItemsUpdateDto, TestItemsUpdateResponseDto, TestItemsPageResponseDto, TestItemsPageRequestDto>(dbContext), ITestItemsAdminAppService
{
    /// <summary>
    /// A null TestId returns items of all tests; ordering by Sort makes each page follow the test's
    /// question order.
    /// </summary>
    protected override IQueryable<TestItems> Filter(IQueryable<TestItems> query, TestItemsPageRequestDto input) =>
        query.Where(item => input.TestId == null || item.TestId == input.TestId).OrderBy(item => item.Sort);
}

public class TestShowsAdminAppService(AIStudyDbContext dbContext) : CrudAppService<TestShows, TestShowsDto, TestShowsCreateDto, TestShowsCreateResponseDto,
    TestShowsUpdateDto, TestShowsUpdateResponseDto, TestShowsPageResponseDto, TestShowsPageRequestDto>(dbContext), ITestShowsAdminAppService;

public class CategoryLevelsAdminAppService(AIStudyDbContext dbContext) : ICategoryLevelsAdminAppService
{
    /// <summary>
    /// Returns the insert task directly; the created level is not handed back to the caller.
    /// </summary>
    public Task InsertAsync(CategoryLevelsCreateDto input) => dbContext.InsertAsync(input.Adapt<CategoryLevels>());

    public Task<PagedResultDto<CategoryLevelsPageResponseDto>> GetPageAsync(CategoryLevelsPageRequestDto input) =>
        dbContext.CategoryLevels.Where(level => input.CategoryId == null || level.CategoryId == input.CategoryId)
            .ToPageAsync<CategoryLevels, CategoryLevelsPageResponseDto>(input);
}

public class EvaluateTestsAdminAppService(AIStudyDbContext dbContext) : IEvaluateTestsAdminAppService
{
    public Task InsertAsync(EvaluateTestsCreateDto input) => dbContext.InsertAsync(input.Adapt<EvaluateTests>());

    /// <summary>
    /// Runs one delete in the database without loading entities and removes every link with both
    /// IDs; with no match it deletes nothing and raises no error.
    /// </summary>
    public Task DeleteAsync(EvaluateTestsDeleteDto input) =>
        dbContext.EvaluateTests.Where(e => e.CategoryLevelId == input.CategoryLevelId && e.TestId == input.TestId).ExecuteDeleteAsync();

    public Task<PagedResultDto<EvaluateTestsPageResponseDto>> GetPageAsync(EvaluateTestsPageRequestDto input) =>
        dbContext.EvaluateTests.Where(e => input.CategoryLevelId == null || e.CategoryLevelId == input.CategoryLevelId)
            .ToPageAsync<EvaluateTests, EvaluateTestsPageResponseDto>(input);
}

public class UserTestsAdminAppService(AIStudyDbContext dbContext) : CrudAppService<UserTests, UserTestsDto, UserTestsCreateDto, UserTestsCreateResponseDto,
    UserTestsUpdateDto, UserTestsUpdateResponseDto, UserTestsPageResponseDto, UserTestsPageRequestDto>(dbContext), IUserTestsAdminAppService
{
    /// <summary>
    /// Each filter applies only when set, and both must match when both are given; with neither,
    /// every user test is paged.
    /// </summary>
    protected override IQueryable<UserTests> Filter(IQueryable<UserTests> query, UserTestsPageRequestDto input) =>
        query.Where(u => (input.UserId == null || u.UserId == input.UserId) && (input.TestId == null || u.TestId == input.TestId));
}

public class TestResultAdminAppService(AIStudyDbContext dbContext) : ITestResultAdminAppService
{
    /// <summary>
    /// Same optional filters as user tests: a null UserId or TestId leaves that field unfiltered.
    /// </summary>
    public Task<PagedResultDto<TestResultPageResponseDto>> GetPageAsync(TestResultPageRequestDto input) =>
        dbContext.TestResult.Where(r => (input.UserId == null || r.UserId == input.UserId) && (input.TestId == null || r.TestId == input.TestId))
            .ToPageAsync<TestResult, TestResultPageResponseDto>(input);
}

public class UserTestStatisticsAdminAppService(AIStudyDbContext dbContext) : IUserTestStatisticsAdminAppService
{
    /// <summary>
    /// Groups every result by user. Example: a user with results scoring 5, 7 and 0 gets TestCount
    /// 3 and TotalScore 12. TestCount counts results, so two results for the same test count twice.
    /// </summary>
    public Task<PagedResultDto<UserTestStatisticsPageResponseDto>> GetPageAsync(UserTestStatisticsPageRequestDto input) =>
        dbContext.TestResult.ToStatisticsPageAsync(input, r => new UserTestStatisticsPageResponseDto { UserId = r.UserId });
}

public class UserTestCategoryStatisticsAdminAppService(AIStudyDbContext dbContext) : IUserTestCategoryStatisticsAdminAppService
{
    /// <summary>
    /// The key holds user and category, so one user gets a row for each category they have results
    /// in.
    /// </summary>
    public Task<PagedResultDto<UserTestCategoryStatisticsPageResponseDto>> GetPageAsync(UserTestCategoryStatisticsPageRequestDto input) =>
        dbContext.TestResult.ToStatisticsPageAsync(input, r => new UserTestCategoryStatisticsPageResponseDto { UserId = r.UserId, CategoryId = r.CategoryId });
}

public class UserTestCategoryWeekStatisticsAdminAppService(AIStudyDbContext dbContext) : IUserTestCategoryWeekStatisticsAdminAppService
{
    /// <summary>
    /// WeekStart is the Monday of each result's CreationTime, read on the loaded rows, so results
    /// sharing user, category and week share a row.
    /// </summary>
    public Task<PagedResultDto<UserTestCategoryWeekStatisticsPageResponseDto>> GetPageAsync(UserTestCategoryWeekStatisticsPageRequestDto input) =>
        dbContext.TestResult.ToStatisticsPageAsync(input,
            r => new UserTestCategoryWeekStatisticsPageResponseDto { UserId = r.UserId, CategoryId = r.CategoryId, WeekStart = r.WeekStart });
}
