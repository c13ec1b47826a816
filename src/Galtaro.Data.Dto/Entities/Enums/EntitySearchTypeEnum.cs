namespace Galtaro.Data.Dto.Entities.Enums;

/// <summary>
/// The fields an entity search looks in, combined as flags into
/// <see cref="EntitySearchRequestDto.SearchType"/> by the entity search pane.
/// </summary>
[Flags]
public enum EntitySearchTypeEnum
{
    None = 0,
    Id = 1,
    Name = 2,
    Contact = 4,
    Address = 8,
}
