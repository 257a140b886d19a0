using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.VipCard;

namespace QuaviNia.XTime.AIStudy;

public class AIStudyDbContext(DbContextOptions<AIStudyDbContext> options) : DbContext(options)
{
    public DbSet<Tests> Tests => Set<Tests>();
    public DbSet<Questions> Questions => Set<Questions>();
    public DbSet<TestItems> TestItems => Set<TestItems>();
    public DbSet<TestShows> TestShows => Set<TestShows>();
    public DbSet<CategoryLevels> CategoryLevels => Set<CategoryLevels>();
    public DbSet<EvaluateTests> EvaluateTests => Set<EvaluateTests>();
    public DbSet<UserTests> UserTests => Set<UserTests>();
    public DbSet<TestResult> TestResult => Set<TestResult>();
    public DbSet<PasswordCards> PasswordCards => Set<PasswordCards>();

    public IQueryable<TestResult> ChannelTestResults(Guid channelId) =>
        TestResult.Where(result => Tests.Any(test => test.Id == result.TestId && test.ChannelId == channelId));
}
