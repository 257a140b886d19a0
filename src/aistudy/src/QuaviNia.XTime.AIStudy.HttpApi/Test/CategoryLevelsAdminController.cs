/*
 * Exposes category-level administration over HTTP under api/ai-study/admin/category-levels: one
 * action creates a level and one returns a page of levels. Each action forwards its DTO to the
 * injected ICategoryLevelsAdminAppService and passes the result back, adding only routing and
 * authorization. Every call must satisfy the class-level AIStudy.Admin.CategoryLevels policy.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
namespace QuaviNia.XTime.AIStudy.Test;

[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/category-levels")]
[Authorize("AIStudy.Admin.CategoryLevels")]
[Area("aIStudy")]
public class CategoryLevelsAdminController : AIStudyController
{
    private readonly ICategoryLevelsAdminAppService _categoryLevelsAdminAppService;

    public CategoryLevelsAdminController(ICategoryLevelsAdminAppService categoryLevelsAdminAppService)
    {
        _categoryLevelsAdminAppService = categoryLevelsAdminAppService;
    }
    /// <summary>
    /// POST to the base route; ASP.NET Core requires every Authorize policy that applies, so the
    /// caller needs both the class policy and AIStudy.Admin.CategoryLevels.Create.
    /// </summary>
    [HttpPost]//新增
    [Authorize("AIStudy.Admin.CategoryLevels.Create")]
    public async Task InsertAsync(CategoryLevelsCreateDto input)
    {
        await _categoryLevelsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<CategoryLevelsPageResponseDto>> GetPageAsync(CategoryLevelsPageRequestDto input)
    {
        return await _categoryLevelsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }





}
