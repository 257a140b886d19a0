// Stand-in for the ABP Framework (Volo.Abp), which no registry here serves: not ABP's code, only the
// members this project calls, doing that work on plain ASP.NET Core.
namespace Volo.Abp
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class RemoteServiceAttribute : Attribute
    {
        public string? Name { get; set; }
        public bool IsEnabled { get; set; } = true;
    }

    public class UserFriendlyException(string message) : Exception(message);
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        public TKey Id { get; set; } = default!;
    }

    public class EntityNotFoundException(Type entityType, object? id) : Exception($"{entityType.Name} {id} is not found.");
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService;
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; } = 10;
    }

    public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items)
    {
        public long TotalCount { get; } = totalCount;
        public IReadOnlyList<T> Items { get; } = items;
    }
}

namespace Volo.Abp.Users
{
    public interface ICurrentUser
    {
        Guid? Id { get; }
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Get<TResource>() =>
            TryGetValue(typeof(TResource), out var resource) ? resource : this[typeof(TResource)] = new LocalizationResource();
    }

    public class LocalizationResource
    {
        public List<Type> BaseResourceTypes { get; } = [];

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}
