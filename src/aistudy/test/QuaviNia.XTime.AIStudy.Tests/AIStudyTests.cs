/*
 * Drives the HTTP API end to end through AIStudyFactory, with a new factory, and so a new database
 * file, in every test. The tests cover permission checks, admin CRUD, filtered paging, channel
 * scoping of store endpoints, per-user scoping of sittings and results, score sums and password
 * card redemption. One test writes entities straight to the DbContext. Page results are compared
 * as the sorted strings that RowsAsync builds, so row order does not matter.
 */
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.AIStudy.Test;

namespace QuaviNia.XTime.AIStudy;

public class AIStudyTests
{
    [Fact]
    public async Task Authorize_needs_the_permission()
    {
        await using var factory = new AIStudyFactory();

        // Only the questions permission is granted, so the client does not fall back to all
        // policies, and the tests page must answer 403 Forbidden.
        var withoutPermission = await factory.CreateClient(Guid.NewGuid(), "AIStudy.Admin.Questions").GetAsync("admin/tests/page");

        Assert.Equal(HttpStatusCode.Forbidden, withoutPermission.StatusCode);
    }

    /// <summary>
    /// Each row gives a resource, the one field sent and the create and update values. Every
    /// created value sorts before its updated one, and the fixed order expected from the page
    /// relies on that.
    /// </summary>
    [Theory]
    [InlineData("tests", "name", "A", "B")]
    [InlineData("questions", "content", "A", "B")]
    [InlineData("test-items", "sort", "1", "2")]
    [InlineData("test-shows", "title", "A", "B")]
    [InlineData("user-tests", "userId", "0b7c3c4e-4f2a-4d8e-9a51-1f6f0c2d3e4a", "1d2e3f40-5a6b-4c7d-8e9f-a0b1c2d3e4f5")]
    public async Task Admin_crud_creates_pages_reads_updates_and_deletes(string resource, string field, string created, string updated)
    {
        await using var factory = new AIStudyFactory();
        var client = factory.CreateClient(Guid.NewGuid());
        var url = $"admin/{resource}";
        Dictionary<string, string> Body(string value) => new() { [field] = value };

        var id = await client.PostForIdAsync(url, Body(created));
        // A second record that keeps the created value makes the page hold one created row and one
        // updated row, for example "A;B" for tests.
        await client.PostForIdAsync(url, Body(created));
        // ReadJsonAsync here only makes the test fail on a non-success status.
        await client.PutAsJsonAsync($"{url}/{id}", Body(updated)).ReadJsonAsync();

        Assert.Equal(updated, (await client.GetAsync($"{url}/{id}").ReadJsonAsync())[field]!.ToString());
        Assert.Equal($"{created};{updated}", await client.RowsAsync($"{url}/page", field));
        await client.DeleteAsync($"{url}/{id}").ReadJsonAsync();
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"{url}/{id}")).StatusCode);
    }

    [Fact]
    public async Task Category_levels_evaluate_tests_and_test_items_are_paged_by_their_filter()
    {
        await using var factory = new AIStudyFactory();
        var client = factory.CreateClient(Guid.NewGuid());
        var id = Guid.NewGuid();
        // Each resource gets one record with every filter field set to id and sort 1, and one
        // record with only sort 2, so each filtered page should list just the first record.
        foreach (var body in new object[] { new { categoryId = id, categoryLevelId = id, testId = id, sort = 1 }, new { sort = 2 } })
        {
            foreach (var url in new[] { "admin/category-levels", "admin/evaluate-tests", "admin/test-items" })
            {
                await client.PostAsJsonAsync(url, body).ReadJsonAsync();
            }
        }

        Assert.Equal($"{id}", await client.RowsAsync($"admin/category-levels/page?categoryId={id}", "categoryId"));
        Assert.Equal($"{id}", await client.RowsAsync($"admin/evaluate-tests/page?categoryLevelId={id}", "categoryLevelId"));
        Assert.Equal("1", await client.RowsAsync($"admin/test-items/page?testId={id}", "sort"));
        // Deletes the evaluate-test by its category-level and test pair. The record posted without
        // categoryLevelId remains and reads back as Guid.Empty.
        await client.DeleteAsync($"admin/evaluate-tests?categoryLevelId={id}&testId={id}").ReadJsonAsync();
        Assert.Equal($"{Guid.Empty}", await client.RowsAsync("admin/evaluate-tests/page", "categoryLevelId"));
    }

    [Fact]
    public async Task Store_manages_its_channel_tests_and_reaches_no_other()
    {
        await using var factory = new AIStudyFactory();
        var store = factory.CreateClient(Guid.NewGuid());
        var (channelId, other) = (Guid.NewGuid(), Guid.NewGuid());
        var id = await store.PostForIdAsync("store/tests", new { name = "A1", channelId });
        await store.PostForIdAsync("store/tests", new { name = "A2", channelId });
        await store.PostForIdAsync("store/tests", new { name = "B1", channelId = other });

        // Reading, updating or deleting A1 under the other channel must each give 404, as though
        // the test did not exist there.
        Assert.Equal(HttpStatusCode.NotFound, (await store.GetAsync($"store/tests/{id}?channelId={other}")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await store.PutAsJsonAsync($"store/tests/{id}", new { channelId = other })).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await store.DeleteAsync($"store/tests/{id}?channelId={other}")).StatusCode);
        await store.PutAsJsonAsync($"store/tests/{id}", new { name = "A1b", channelId }).ReadJsonAsync();
        Assert.Equal("A1b", (await store.GetAsync($"store/tests/{id}?channelId={channelId}").ReadJsonAsync())["name"]!.ToString());
        await store.DeleteAsync($"store/tests/{id}?channelId={channelId}").ReadJsonAsync();
        // With A1 renamed and then deleted, only A2 is left in channelId; B1 belongs to the other
        // channel.
        Assert.Equal("A2", await store.RowsAsync($"store/tests/page?channelId={channelId}", "name"));
    }

    [Fact]
    public async Task Sittings_made_by_admin_store_and_the_user_are_paged_per_user()
    {
        await using var factory = new AIStudyFactory();
        var (alice, bob, channelId) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
        var client = factory.CreateClient(alice);
        var testId = await client.PostForIdAsync("store/tests", new { name = "A", channelId });

        // Alice makes three sittings on one test: one for herself through current-user, and two
        // for bob, through admin and through store.
        await client.PostForIdAsync($"admin/user-tests/current-user?testId={testId}", new { });
        await client.PostForIdAsync("admin/user-tests", new { userId = bob, testId });
        await client.PostAsJsonAsync("store/user-tests", new { userId = bob, testId, channelId }).ReadJsonAsync();

        // testId passed as the channel does not match the test's channel, so the store sitting is
        // refused with 404.
        Assert.Equal(HttpStatusCode.NotFound, (await client.PostAsJsonAsync("store/user-tests", new { userId = bob, testId, channelId = testId })).StatusCode);
        // The app page lists only the caller's sittings: one for alice and two for bob.
        Assert.Equal($"{alice}", await client.RowsAsync("app/user-tests/page", "userId"));
        Assert.Equal($"{bob};{bob}", await factory.CreateClient(bob).RowsAsync("app/user-tests/page", "userId"));
        Assert.Equal($"{testId};{testId}", await client.RowsAsync($"admin/user-tests/page?userId={bob}", "testId"));
    }

    [Fact]
    public async Task Answers_to_the_own_sitting_are_scored_and_paged_by_admin_and_channel()
    {
        await using var factory = new AIStudyFactory();
        var (userId, channelId) = (Guid.NewGuid(), Guid.NewGuid());
        var client = factory.CreateClient(userId);
        var testId = await client.PostForIdAsync("store/tests", new { name = "T", channelId });
        var answers = new Dictionary<Guid, string>();
        foreach (var score in new[] { 1, 2, 3 })
        {
            var questionId = await client.PostForIdAsync("admin/questions", new { answer = "yes", score });
            await client.PostForIdAsync("admin/test-items", new { testId, questionId });
            // Three questions are scored 1, 2 and 3, all with the answer yes. The one scored 1 is
            // answered no, so two of the three are right.
            answers[questionId] = score == 1 ? "no" : "yes";
        }

        var userTestId = await client.PostForIdAsync($"admin/user-tests/current-user?testId={testId}", new { });
        // A client signed in with channelId as its user id is a different user, so its submission
        // to this sitting must give 404.
        var otherUser = await factory.CreateClient(channelId).PostAsJsonAsync("app/test-result", new { userTestId, answers });
        await client.PostAsJsonAsync("app/test-result", new { userTestId, answers }).ReadJsonAsync();

        Assert.Equal(HttpStatusCode.NotFound, otherUser.StatusCode);
        // In 5/2/3, 5 is the score 2 + 3 of the right answers, 2 is the correct count and 3 is the
        // number of questions.
        Assert.Equal("5/2/3", await client.RowsAsync($"admin/test-result/page?userId={userId}&testId={testId}", "score", "correctCount", "questionCount"));
        // A testId that matches no test gives no rows, and joining no rows gives the empty string.
        Assert.Equal("", await client.RowsAsync($"admin/test-result/page?testId={channelId}", "score"));
        Assert.Equal($"{userId}", await client.RowsAsync($"store/test-result/page?channelId={channelId}", "userId"));
        Assert.Equal("", await client.RowsAsync($"store/test-result/page?channelId={testId}", "userId"));
    }

    [Fact]
    public async Task Results_are_summed_per_user_category_and_week_and_the_store_sees_its_channel_only()
    {
        await using var factory = new AIStudyFactory();
        var (alice, bob, math, art) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
        using (var scope = factory.Services.CreateScope())
        {
            var dbContext = scope.ServiceProvider.GetRequiredService<AIStudyDbContext>();
            var storeTest = await dbContext.InsertAsync(new Tests { ChannelId = art });
            // Only alice's results point at storeTest, whose channel is art, so art serves as both
            // a category and the store's channel; bob's results have no test.
            TestResult Result(Guid userId, Guid categoryId, int score, int day) =>
                new() { UserId = userId, CategoryId = categoryId, Score = score, CreationTime = new DateTime(2026, 12, 7 + day, 9, 0, 0),
                    TestId = userId == alice ? storeTest.Id : default };
            // Day offsets 0 and 6 fall in one Monday-to-Sunday week, and offset 7 starts the next
            // week, as the week rows expect.
            dbContext.AddRange(Result(alice, math, 5, 0), Result(alice, math, 3, 6), Result(alice, math, 2, 7), Result(alice, art, 1, 0), Result(bob, art, 4, 0));
            await dbContext.SaveChangesAsync();
        }

        var client = factory.CreateClient(alice);

        // Per user, alice has 4 results summing 5+3+2+1 = 11 and bob has 1 result of 4; sorted,
        // that is "1/4;4/11".
        Assert.Equal("1/4;4/11", await client.RowsAsync("admin/user-test-statistics/page", "testCount", "totalScore"));
        Assert.Equal("4/11", await client.RowsAsync($"store/user-test-statistics/page?channelId={art}", "testCount", "totalScore"));
        // Per user and category, alice math has 3 results totalling 10, alice art has 1 and bob
        // art has 4, sorted as text.
        Assert.Equal("1/1;1/4;3/10", await client.RowsAsync("admin/user-test-category-statistics/page", "testCount", "totalScore"));
        // Alice math has 5 + 3 = 8 in the first week and 2 in the next; both art results fall in
        // the first week.
        Assert.Equal("1/1/2026-12-07T00:00:00;1/2/2026-12-14T00:00:00;1/4/2026-12-07T00:00:00;2/8/2026-12-07T00:00:00",
            await client.RowsAsync("admin/user-test-category-week-statistics/page", "testCount", "totalScore", "weekStart"));
    }

    [Fact]
    public async Task Redeemed_cards_stack_and_a_used_password_is_refused()
    {
        await using var factory = new AIStudyFactory();
        var userId = Guid.NewGuid();
        var (admin, user) = (factory.CreateClient(Guid.NewGuid()), factory.CreateClient(userId));
        var cardId = await admin.PostForIdAsync("admin/password-cards", new { password = "A", days = 30 });
        await admin.PutAsJsonAsync($"admin/password-cards/{cardId}", new { password = "B", days = 30 }).ReadJsonAsync();
        // Card A was renamed to B before use, so the page later lists only B and C.
        await admin.PostForIdAsync("admin/password-cards", new { password = "C", days = 10 });

        await user.PostAsJsonAsync("app/password-cards/use", new { password = "B" }).ReadJsonAsync();
        // Redeeming both cards stacks their durations: 30 + 10 = 40 days from now.
        await user.PostAsJsonAsync("app/password-cards/use", new { password = "C" }).ReadJsonAsync();

        var left = (await user.GetAsync("app/password-cards/card-end-date").ReadJsonAsync()).GetValue<DateTime>() - DateTime.Now;
        // The lower bound leaves room for the time that passes between redeeming and reading the
        // end date.
        Assert.InRange(left.TotalDays, 39.9, 40);
        Assert.Equal(HttpStatusCode.Forbidden, (await user.PostAsJsonAsync("app/password-cards/use", new { password = "B" })).StatusCode);
        // The admin's user has redeemed no card, so the end date comes back as 204 No Content.
        Assert.Equal(HttpStatusCode.NoContent, (await admin.GetAsync("app/password-cards/card-end-date")).StatusCode);
        Assert.Equal($"{userId}/B;{userId}/C", await admin.RowsAsync("admin/password-cards/page", "userId", "password"));
    }
}
