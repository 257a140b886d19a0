/*
 * Shared base for full-CRUD services over one entity type, plus paging helpers used by every
 * service. Each call maps DTOs to and from entities with Mapster by property name and saves at
 * once. Reads go through FindAsync, which throws EntityNotFoundException for a missing Guid key.
 * Subclasses narrow paging by overriding Filter. ToPageAsync pages in the database, while
 * ToStatisticsPageAsync groups results in memory.
 */
using Mapster;
using QuaviNia.XTime.AIStudy.Test;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.AIStudy;

public abstract class CrudAppService<TEntity, TDto, TCreateDto, TCreateResponseDto, TUpdateDto, TUpdateResponseDto, TPageResponseDto, TPageRequestDto>(
    AIStudyDbContext dbContext)
    : ICrudAppService<TDto, TCreateDto, TCreateResponseDto, TUpdateDto, TUpdateResponseDto, TPageResponseDto, TPageRequestDto>
    where TEntity : class
    where TPageRequestDto : PagedResultRequestDto
{
    protected AIStudyDbContext DbContext { get; } = dbContext;

    public virtual async Task<TDto> SelectAsync(Guid id) => (await FindAsync(id).ConfigureAwait(false)).Adapt<TDto>();

    /// <summary>
    /// The entity is mapped from the create DTO, saved, and mapped back, so the response reflects
    /// the entity as saved.
    /// </summary>
    public virtual async Task<TCreateResponseDto> InsertAsync(TCreateDto input) =>
        (await DbContext.InsertAsync(input!.Adapt<TEntity>()).ConfigureAwait(false)).Adapt<TCreateResponseDto>();

    public virtual async Task<TUpdateResponseDto> UpdateAsync(Guid id, TUpdateDto input)
    {
        // Copies the DTO's members onto the tracked entity in place so SaveChanges persists them;
        // members the DTO lacks, such as Id, keep their stored values.
        var entity = input.Adapt(await FindAsync(id).ConfigureAwait(false));
        await DbContext.SaveChangesAsync().ConfigureAwait(false);
        return entity.Adapt<TUpdateResponseDto>();
    }

    public virtual async Task DeleteAsync(Guid id)
    {
        // Loads the row first, so a missing id throws instead of deleting nothing.
        DbContext.Remove(await FindAsync(id).ConfigureAwait(false));
        await DbContext.SaveChangesAsync().ConfigureAwait(false);
    }

    public virtual Task<PagedResultDto<TPageResponseDto>> GetPageAsync(TPageRequestDto input) =>
        Filter(DbContext.Set<TEntity>(), input).ToPageAsync<TEntity, TPageResponseDto>(input);

    /// <summary>
    /// The default adds no filter and no ordering.
    /// </summary>
    protected virtual IQueryable<TEntity> Filter(IQueryable<TEntity> query, TPageRequestDto input) => query;

    private async Task<TEntity> FindAsync(Guid id) =>
        await DbContext.FindAsync<TEntity>(id).ConfigureAwait(false) ?? throw new EntityNotFoundException(typeof(TEntity), id);
}

public static class PagedResultExtensions
{
    /// <summary>
    /// Counts the whole filtered query before paging, then projects only one page in the query.
    /// Example: 45 rows with SkipCount 20 and MaxResultCount 10 give TotalCount 45 and rows 21 to
    /// 30 in the query's order.
    /// </summary>
    public static async Task<PagedResultDto<TDto>> ToPageAsync<TEntity, TDto>(this IQueryable<TEntity> query, PagedResultRequestDto input) =>
        new(await query.CountAsync().ConfigureAwait(false),
            await query.Skip(input.SkipCount).Take(input.MaxResultCount).ProjectToType<TDto>().ToListAsync().ConfigureAwait(false));

    public static async Task<PagedResultDto<TRow>> ToStatisticsPageAsync<TRow>(this IQueryable<TestResult> results, PagedResultRequestDto input,
        Func<TestResult, TRow> groupRow) where TRow : UserTestStatisticsPageResponseDto
    {
        // Loads every result into memory, then groups by the record built by groupRow, so results
        // whose key fields are equal share one group.
        var rows = (await results.ToListAsync().ConfigureAwait(false)).GroupBy(groupRow).ToList();
        // Totals are written onto each key after grouping is finished, so the changed fields do
        // not move results between groups. TestCount is the number of results and TotalScore their
        // summed Score.
        rows.ForEach(group => (group.Key.TestCount, group.Key.TotalScore) = (group.Count(), group.Sum(result => result.Score)));
        // Paging applies to groups in first-seen order, and the total is the number of groups.
        return new(rows.Count, rows.Skip(input.SkipCount).Take(input.MaxResultCount).Select(group => group.Key).ToList());
    }
}
