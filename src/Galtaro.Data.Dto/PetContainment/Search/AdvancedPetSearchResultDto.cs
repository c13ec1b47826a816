using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.PetContainment.Search;

/// <summary>Pet analog of AdvancedEntitySearchResultDto: the newly created work table's rows.</summary>
public class AdvancedPetSearchResultDto : IAdvancedSearchResult
{
    /// <summary>
    /// Stored, not derived from Rows.Count, so the two can differ.
    /// </summary>
    public int TotalCount { get; set; }
    /// <summary>
    /// The Array.Empty default keeps Rows non-null when the JSON omits it.
    /// </summary>
    public IReadOnlyList<AdvancedPetSearchRowDto> Rows { get; set; } = Array.Empty<AdvancedPetSearchRowDto>();
}

/// <summary>
/// One row of the pets search work table, in work-table column order with the card's
/// <c>&lt;Column Index&gt;</c> mapping (0 Pet Name, 1 Owner, 2 Breed, 3 Territory, 4 County, 5 Tags).
/// </summary>
public class AdvancedPetSearchRowDto
{
    public int PetId { get; set; }
    public string PetName { get; set; } = string.Empty;
    public string OwnerFileAs { get; set; } = string.Empty;
    public int BreedId { get; set; }
    public int EntityId { get; set; }
    public string? Territory { get; set; }
    public string? County { get; set; }
    /// <summary>
    /// Ids only, like BreedId; the row carries no tag or breed names.
    /// </summary>
    public IReadOnlyList<int> TagIds { get; set; } = Array.Empty<int>();
}
