/*
 * Mutable request object for an entity search. It can carry single nullable ids, id lists to
 * include or exclude, an active flag, and a text filter with a search type and a result cap.
 */
namespace Galtaro.Data.Dto.Entities;

public class EntitySearchRequestDto
{
    public int? EntityTypeId { get; set; }
    public int? EntityTagId { get; set; }
    public int? EntityGroupId { get; set; }
    public int? CompanyId { get; set; }
    public int? EntityFilterId { get; set; }
    public int? EventRoleId { get; set; }
    public List<int>? EntityTypeIds { get; set; }
    public List<int>? EntityTagIds { get; set; }
    public List<int>? EntityGroupIds { get; set; }
    public List<int>? EntityFilterIds { get; set; }
    public List<int>? EntityTypeExcludeIds { get; set; }
    public List<int>? EntityTagExcludeIds { get; set; }
    public List<int>? EntityGroupExcludeIds { get; set; }
    /// <summary>
    /// Nullable, so it has an unset state besides true and false; IncludeInactive is a separate
    /// flag that is never null.
    /// </summary>
    public bool? Active { get; set; }
    public bool IncludeInactive { get; set; }
    public int SearchType { get; set; }
    public int MaxResults { get; set; }
    public string Filter { get; set; } = string.Empty;
}
