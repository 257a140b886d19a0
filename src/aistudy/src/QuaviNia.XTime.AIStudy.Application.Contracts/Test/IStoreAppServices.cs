/*
 * Store contracts where tests are selected and deleted by id plus channel, user tests are created
 * for a channel's test, and results and per-user statistics are paged within one channel.
 */
using QuaviNia.XTime.AIStudy.Test.Store.Dtos;

namespace QuaviNia.XTime.AIStudy.Test;

public interface ITestsStoreAppService : IPageAppService<TestsPageResponseDto, TestsPageRequestDto>
{
    Task<TestsDto> SelectAsync(Guid id, Guid channelId);

    Task<TestsCreateResponseDto> InsertAsync(TestsCreateDto input);

    /// <summary>
    /// The channel to check is read from the DTO rather than from a separate argument.
    /// </summary>
    Task<TestsUpdateResponseDto> UpdateAsync(Guid id, TestsUpdateDto input);

    Task DeleteAsync(Guid id, Guid channelId);
}

public interface IUserTestsStoreAppService : IApplicationService
{
    Task InsertAsync(UserTestsCreateDto input);
}

public interface ITestResultStoreAppService : IPageAppService<TestResultPageResponseDto, TestResultPageRequestDto>;

public interface IUserTestStatisticsStoreAppService : IPageAppService<UserTestStatisticsPageResponseDto, UserTestStatisticsPageRequestDto>;
