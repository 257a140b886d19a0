using QuaviNia.XTime.AIStudy.Test.Store.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.XTime.AIStudy.Test;

public interface ITestsStoreAppService : IApplicationService
{
    Task<TestsDto> SelectAsync(Guid id, Guid channelId);

    Task<TestsCreateResponseDto> InsertAsync(TestsCreateDto input);

    Task<TestsUpdateResponseDto> UpdateAsync(Guid id, TestsUpdateDto input);

    Task DeleteAsync(Guid id, Guid channelId);

    Task<PagedResultDto<TestsPageResponseDto>> GetPageAsync(TestsPageRequestDto input);
}

public interface IUserTestsStoreAppService : IApplicationService
{
    Task InsertAsync(UserTestsCreateDto input);
}

public interface ITestResultStoreAppService : IApplicationService
{
    Task<PagedResultDto<TestResultPageResponseDto>> GetPageAsync(TestResultPageRequestDto input);
}

public interface IUserTestStatisticsStoreAppService : IApplicationService
{
    Task<PagedResultDto<UserTestStatisticsPageResponseDto>> GetPageAsync(UserTestStatisticsPageRequestDto input);
}
