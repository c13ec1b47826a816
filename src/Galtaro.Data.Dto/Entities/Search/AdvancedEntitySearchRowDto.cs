namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>
/// One matched entity. Every list defaults to a shared empty array, so an entity with nothing in a
/// list needs no null check.
/// </summary>
public class AdvancedEntitySearchRowDto
{
    // Top-level projection fields
    public int Id { get; set; }
    public int EntityTypeId { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// FileAs is the display name; both strings default to empty rather than null.
    /// </summary>
    public string FileAs { get; set; } = string.Empty;

    // Single-table or legacy-alias-join lookups
    public string? Territory { get; set; }
    public string? County { get; set; }
    public string? Source { get; set; }

    /// <summary>Raw source code for the row's source; formatting is left to the caller.</summary>
    public string? SourceCode { get; set; }

    /// <summary>Raw company short name for the row's company; formatting is left to the caller.</summary>
    public string? CompanyShortName { get; set; }

    // Native CSV lists
    public IReadOnlyList<string> PetNames { get; set; } = Array.Empty<string>();
    public IReadOnlyList<int> TagIds { get; set; } = Array.Empty<int>();

    /// <summary>Matching contact rows for @Contact — populated only when @Contact was requested.</summary>
    public IReadOnlyList<AdvancedEntityContactDto> Contacts { get; set; } = Array.Empty<AdvancedEntityContactDto>();

    /// <summary>Matching address rows for @Contact — populated only when @Contact was requested.
    /// </summary>
    public IReadOnlyList<AdvancedEntityAddressDto> Addresses { get; set; } = Array.Empty<AdvancedEntityAddressDto>();

    /// <summary>Matching person rows for @Contact — populated only when @Contact was requested.</summary>
    public IReadOnlyList<AdvancedEntityPersonDto> Persons { get; set; } = Array.Empty<AdvancedEntityPersonDto>();
}
