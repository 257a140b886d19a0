/*
 * Contracts for the signed-in user: paging their user tests and submitting answers for scoring.
 */
using QuaviNia.XTime.AIStudy.Test.App.Dtos;

namespace QuaviNia.XTime.AIStudy.Test;

public interface IUserTestsAppService : IPageAppService<UserTestsPageResponseDto, UserTestsPageRequestDto>;

public interface ITestResultAppService : IApplicationService
{
    Task InsertAsync(UserTestAnswerDto input);
}
