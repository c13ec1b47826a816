/*
 * Positional record of an entity's id and file-as value.
 */
namespace Galtaro.Data.Dto.Entities;

public record CurrentEntityDto(int Id, string FileAs)
{

    /// <summary>
    /// Empty by default, not null.
    /// </summary>
    public int[] CompanyIds { get; init; } = [];

}
