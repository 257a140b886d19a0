using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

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

public interface ICategoryLevelsAdminAppService : IApplicationService
{
    Task InsertAsync(CategoryLevelsCreateDto input);

    Task<PagedResultDto<CategoryLevelsPageResponseDto>> GetPageAsync(CategoryLevelsPageRequestDto input);
}

public interface IEvaluateTestsAdminAppService : IApplicationService
{
    Task InsertAsync(EvaluateTestsCreateDto input);

    Task DeleteAsync(EvaluateTestsDeleteDto input);

    Task<PagedResultDto<EvaluateTestsPageResponseDto>> GetPageAsync(EvaluateTestsPageRequestDto input);
}

public interface ITestResultAdminAppService : IApplicationService
{
    Task<PagedResultDto<TestResultPageResponseDto>> GetPageAsync(TestResultPageRequestDto input);
}

public interface IUserTestStatisticsAdminAppService : IApplicationService
{
    Task<PagedResultDto<UserTestStatisticsPageResponseDto>> GetPageAsync(UserTestStatisticsPageRequestDto input);
}

public interface IUserTestCategoryStatisticsAdminAppService : IApplicationService
{
    Task<PagedResultDto<UserTestCategoryStatisticsPageResponseDto>> GetPageAsync(UserTestCategoryStatisticsPageRequestDto input);
}

public interface IUserTestCategoryWeekStatisticsAdminAppService : IApplicationService
{
    Task<PagedResultDto<UserTestCategoryWeekStatisticsPageResponseDto>> GetPageAsync(UserTestCategoryWeekStatisticsPageRequestDto input);
}
