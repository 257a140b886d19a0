/*
 * Maps question administration onto HTTP: read one question by Guid, create, update, delete, and
 * list a page. Each action passes straight through to IQuestionsAdminAppService and is awaited
 * with ConfigureAwait(false), so its continuation does not have to resume on the request's
 * context. Reads need only the class-level AIStudy.Admin.Questions policy. Create, update and
 * delete each also require their own Create, Update or Delete policy.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.AIStudy.Test.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
namespace QuaviNia.XTime.AIStudy.Test;

[RemoteService(IsEnabled = true, Name = "AIStudy")]
[Route("api/ai-study/admin/questions")]
[Authorize("AIStudy.Admin.Questions")]
[Area("aIStudy")]
public class QuestionsAdminController : AIStudyController
{
    private readonly IQuestionsAdminAppService _questionsAdminAppService;

    public QuestionsAdminController(IQuestionsAdminAppService questionsAdminAppService)
    {
        _questionsAdminAppService = questionsAdminAppService;
    }



    /// <summary>
    /// Handles GET api/ai-study/admin/questions/{id}; the route segment binds to the Guid parameter
    /// by its matching name.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public async Task<QuestionsDto> SelectAsync(Guid id)
    {
        return await _questionsAdminAppService.SelectAsync(id).ConfigureAwait(false);
    }

    [HttpPost]//新增
    [Authorize("AIStudy.Admin.Questions.Create")]
    public async Task<QuestionsCreateResponseDto> InsertAsync(QuestionsCreateDto input)
    {
        return await _questionsAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    [HttpPut]//编辑
    [Route("{id}")]
    [Authorize("AIStudy.Admin.Questions.Update")]
    public async Task<QuestionsUpdateResponseDto> UpdateAsync(Guid id, QuestionsUpdateDto input)
    {
        return await _questionsAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("{id}")]
    [Authorize("AIStudy.Admin.Questions.Delete")]
    public async Task DeleteAsync(Guid id)
    {
        await _questionsAdminAppService.DeleteAsync(id).ConfigureAwait(false);
    }
    /// <summary>
    /// Both this action and SelectAsync are GET, but ASP.NET Core routing ranks a literal segment
    /// above a parameter. A request for .../questions/page therefore reaches this action and is not
    /// bound to {id}.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<QuestionsPageResponseDto>> GetPageAsync(QuestionsPageRequestDto input)
    {
        return await _questionsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
