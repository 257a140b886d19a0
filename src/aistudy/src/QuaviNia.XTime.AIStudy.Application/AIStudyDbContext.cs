/*
 * EF Core context holding every AIStudy table plus helpers shared by the services. InsertAsync
 * adds an entity and saves at once. ChannelTestIdAsync and ChannelTestResults scope tests and
 * results to a channel through the test's ChannelId.
 */
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.VipCard;
using Volo.Abp.Domain.Entities;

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

    public async Task<TEntity> InsertAsync<TEntity>(TEntity entity) where TEntity : class
    {
        Add(entity);
        // Saves every pending change on this context, not only the added entity.
        await SaveChangesAsync().ConfigureAwait(false);
        return entity;
    }

    /// <summary>
    /// Returns testId unchanged when the test belongs to the channel, so callers can pass the
    /// result straight into unscoped methods; otherwise throws not found.
    /// </summary>
    public async Task<Guid> ChannelTestIdAsync(Guid testId, Guid channelId) =>
        await Tests.AnyAsync(test => test.Id == testId && test.ChannelId == channelId).ConfigureAwait(false)
            ? testId
            : throw new EntityNotFoundException(typeof(Tests), testId);

    /// <summary>
    /// Stays a query: the channel check becomes a subquery on Tests, and the caller adds paging or
    /// grouping.
    /// </summary>
    public IQueryable<TestResult> ChannelTestResults(Guid channelId) =>
        TestResult.Where(result => Tests.Any(test => test.Id == result.TestId && test.ChannelId == channelId));
}
