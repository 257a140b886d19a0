using QuaviNia.XTime.AIStudy.Test.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.XTime.AIStudy.Test;

public interface IUserTestsAppService : IApplicationService
{
    Task<PagedResultDto<UserTestsPageResponseDto>> GetPageAsync(UserTestsPageRequestDto input);
}

public interface ITestResultAppService : IApplicationService
{
    Task InsertAsync(UserTestAnswerDto input);
}
