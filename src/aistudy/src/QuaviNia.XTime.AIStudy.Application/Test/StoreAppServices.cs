/*
 * Store services, all scoped to a channel. Each method that takes a test id first passes it
 * through ChannelTestIdAsync, which throws when the test is not in the channel, then calls the
 * unscoped base method with the same id. Paging restricts tests, results and statistics to the
 * channel's tests.
 */
using QuaviNia.XTime.AIStudy.Enum;
using QuaviNia.XTime.AIStudy.Test.Store.Dtos;

namespace QuaviNia.XTime.AIStudy.Test;

public class TestsStoreAppService(AIStudyDbContext dbContext) : CrudAppService<Tests, TestsDto, TestsCreateDto, TestsCreateResponseDto,
    TestsUpdateDto, TestsUpdateResponseDto, TestsPageResponseDto, TestsPageRequestDto>(dbContext), ITestsStoreAppService
{
    /// <summary>
    /// Overload of the inherited SelectAsync(Guid); the guard must run first because the base
    /// lookup ignores the channel.
    /// </summary>
    public async Task<TestsDto> SelectAsync(Guid id, Guid channelId) =>
        await SelectAsync(await DbContext.ChannelTestIdAsync(id, channelId).ConfigureAwait(false)).ConfigureAwait(false);

    /// <summary>
    /// The channel is checked against the stored test before the base copies the DTO, ChannelId
    /// included, onto it.
    /// </summary>
    public override async Task<TestsUpdateResponseDto> UpdateAsync(Guid id, TestsUpdateDto input) =>
        await base.UpdateAsync(await DbContext.ChannelTestIdAsync(id, input.ChannelId).ConfigureAwait(false), input).ConfigureAwait(false);

    public async Task DeleteAsync(Guid id, Guid channelId) =>
        await DeleteAsync(await DbContext.ChannelTestIdAsync(id, channelId).ConfigureAwait(false)).ConfigureAwait(false);

    /// <summary>
    /// Only the requested channel's tests are counted and paged.
    /// </summary>
    protected override IQueryable<Tests> Filter(IQueryable<Tests> query, TestsPageRequestDto input) =>
        query.Where(test => test.ChannelId == input.ChannelId);
}

public class UserTestsStoreAppService(AIStudyDbContext dbContext) : IUserTestsStoreAppService
{
    public async Task InsertAsync(UserTestsCreateDto input)
    {
        // Confirms the test belongs to the channel; the user id is taken from the input as given,
        // not from a signed-in user.
        var testId = await dbContext.ChannelTestIdAsync(input.TestId, input.ChannelId).ConfigureAwait(false);
        // CreationTime is set when the entity is constructed.
        await dbContext.InsertAsync(new UserTests { UserId = input.UserId, TestId = testId, Type = UserTestType.ActualTest }).ConfigureAwait(false);
    }
}

public class TestResultStoreAppService(AIStudyDbContext dbContext) : ITestResultStoreAppService
{
    public Task<PagedResultDto<TestResultPageResponseDto>> GetPageAsync(TestResultPageRequestDto input) =>
        dbContext.ChannelTestResults(input.ChannelId).ToPageAsync<TestResult, TestResultPageResponseDto>(input);
}

public class UserTestStatisticsStoreAppService(AIStudyDbContext dbContext) : IUserTestStatisticsStoreAppService
{
    /// <summary>
    /// Per-user totals over only the results of this channel's tests.
    /// </summary>
    public Task<PagedResultDto<UserTestStatisticsPageResponseDto>> GetPageAsync(UserTestStatisticsPageRequestDto input) =>
        dbContext.ChannelTestResults(input.ChannelId).ToStatisticsPageAsync(input, r => new UserTestStatisticsPageResponseDto { UserId = r.UserId });
}
