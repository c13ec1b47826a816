/*
 * Carries the criteria of an advanced pet search together with its paging and column filters. Each
 * criterion is optional: the nullable fields start null and the id lists start empty, so a new
 * request holds no criteria until a caller sets them.
 */
using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.PetContainment.Search;

/// <summary>
/// An advanced pet search.
/// </summary>
public class AdvancedPetSearchRequestDto : IPagedSearchRequest
{
    public AdvancedSearchPaging Paging { get; set; }
    public List<SearchColumnFilter> ColumnFilters { get; set; } = new();
    public int? CompanyId { get; set; }
    public string? PetName { get; set; }
    public string? Owner { get; set; }
    public string? OwnerName { get; set; }
    public int? BreedId { get; set; }
    public string? Territory { get; set; }
    public string? County { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    /// <summary>
    /// False unless set, since it is a plain bool.
    /// </summary>
    public bool IncludeInactive { get; set; }
    /// <summary>
    /// These id lists start empty rather than null, so callers can add ids without a null check.
    /// </summary>
    public List<int> EntityTypeIds { get; set; } = new();
    public List<int> EntityTagIds { get; set; } = new();
    public List<int> EntityGroupIds { get; set; } = new();
    public List<int> PromotionIds { get; set; } = new();
}
