/*
 * Services for the signed-in user: paging their own user tests, and submitting answers that are
 * scored into a TestResult. Both match rows on ICurrentUser.Id, so only the caller's own user
 * tests are paged or scored.
 */
using QuaviNia.XTime.AIStudy.Test.App.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Users;

namespace QuaviNia.XTime.AIStudy.Test;

public class UserTestsAppService(AIStudyDbContext dbContext, ICurrentUser currentUser) : IUserTestsAppService
{
    public Task<PagedResultDto<UserTestsPageResponseDto>> GetPageAsync(UserTestsPageRequestDto input) =>
        dbContext.UserTests.Where(userTest => userTest.UserId == currentUser.Id).ToPageAsync<UserTests, UserTestsPageResponseDto>(input);
}

public class TestResultAppService(AIStudyDbContext dbContext, ICurrentUser currentUser) : ITestResultAppService
{
    public async Task InsertAsync(UserTestAnswerDto input)
    {
        // A user test that exists but belongs to another user gives the same not-found error as a
        // missing one.
        var userTest = await dbContext.UserTests.FirstOrDefaultAsync(u => u.Id == input.UserTestId && u.UserId == currentUser.Id).ConfigureAwait(false)
            ?? throw new EntityNotFoundException(typeof(UserTests), input.UserTestId);
        var test = await dbContext.Tests.FindAsync(userTest.TestId).ConfigureAwait(false)
            ?? throw new EntityNotFoundException(typeof(Tests), userTest.TestId);
        // Inner join: items whose question row is missing drop out, and a question listed twice in
        // the test is scored twice.
        var questions = await dbContext.TestItems.Where(item => item.TestId == test.Id)
            .Join(dbContext.Questions, item => item.QuestionId, question => question.Id, (_, question) => question).ToListAsync().ConfigureAwait(false);
        // Uses exact string equality against the stored answer; an unanswered question yields null
        // and is counted wrong whenever the stored answer is non-null. Example: questions worth 2,
        // 3 and 5 with the first and third right give Score 7, CorrectCount 2, QuestionCount 3.
        var correct = questions.Where(question => input.Answers.GetValueOrDefault(question.Id) == question.Answer).ToList();
        // CategoryId is copied from the test at submission time, and each call inserts a new
        // result row.
        await dbContext.InsertAsync(new TestResult
        {
            UserTestId = userTest.Id, UserId = userTest.UserId, TestId = test.Id, CategoryId = test.CategoryId,
            Score = correct.Sum(question => question.Score), CorrectCount = correct.Count, QuestionCount = questions.Count
        }).ConfigureAwait(false);
    }
}
