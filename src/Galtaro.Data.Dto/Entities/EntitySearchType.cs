using Galtaro.Data.Dto.Entities.Enums;

namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Search modes sent in <see cref="EntitySearchRequestDto.SearchType"/> by the entity picker and
/// the person suggest box, as values of the <see cref="EntitySearchTypeEnum"/> field flags that the
/// entity search pane sends in the same field. The flags have no person-only bit, so a person
/// search looks in names like the picker does.
/// </summary>
public static class EntitySearchType
{
    /// <summary>Names that begin with the typed text.</summary>
    public const int MemberBeginsCaseInsensitive = (int)EntitySearchTypeEnum.Name;

    /// <summary>A person by name.</summary>
    public const int Person = (int)EntitySearchTypeEnum.Name;
}
