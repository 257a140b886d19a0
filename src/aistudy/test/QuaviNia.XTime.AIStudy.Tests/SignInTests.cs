namespace QuaviNia.XTime.AIStudy;

public class SignInTests
{
    [Fact]
    public async Task Authorize_needs_a_user_then_the_permission()
    {
        await using var factory = new AIStudyFactory();

        var anonymous = await factory.CreateClient().GetAsync("api/ai-study/admin/tests/page");
        var withoutPermission = await factory.CreateClient(Guid.NewGuid(), "AIStudy.Admin.Questions").GetAsync("api/ai-study/admin/tests/page");

        Assert.Equal(HttpStatusCode.Unauthorized, anonymous.StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, withoutPermission.StatusCode);
    }
}
