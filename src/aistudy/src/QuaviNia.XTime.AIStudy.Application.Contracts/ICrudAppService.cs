/*
 * Generic service contracts: a page query, and for full CRUD a select, insert, update and delete
 * keyed by a Guid, each with its own DTO type parameter.
 */
namespace QuaviNia.XTime.AIStudy;

public interface IPageAppService<TPageResponseDto, TPageRequestDto> : IApplicationService
{
    Task<PagedResultDto<TPageResponseDto>> GetPageAsync(TPageRequestDto input);
}

public interface ICrudAppService<TDto, TCreateDto, TCreateResponseDto, TUpdateDto, TUpdateResponseDto, TPageResponseDto, TPageRequestDto>
    : IPageAppService<TPageResponseDto, TPageRequestDto>
{
    Task<TDto> SelectAsync(Guid id);

    Task<TCreateResponseDto> InsertAsync(TCreateDto input);

    Task<TUpdateResponseDto> UpdateAsync(Guid id, TUpdateDto input);

    Task DeleteAsync(Guid id);
}
