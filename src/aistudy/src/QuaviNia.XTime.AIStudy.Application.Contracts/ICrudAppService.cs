using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.XTime.AIStudy;

public interface ICrudAppService<TDto, TCreateDto, TCreateResponseDto, TUpdateDto, TUpdateResponseDto, TPageResponseDto, TPageRequestDto>
    : IApplicationService
{
    Task<TDto> SelectAsync(Guid id);

    Task<TCreateResponseDto> InsertAsync(TCreateDto input);

    Task<TUpdateResponseDto> UpdateAsync(Guid id, TUpdateDto input);

    Task DeleteAsync(Guid id);

    Task<PagedResultDto<TPageResponseDto>> GetPageAsync(TPageRequestDto input);
}
