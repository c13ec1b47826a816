namespace PetContainment.Presentation.AdvancedSearch;

/// <summary>
/// One row of Advanced Search results: the pet search result with its Breed and tag names resolved for display.
/// </summary>
[System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class PetSearchRow
{
    public int EntityId => Source.EntityId;

    public string Owner => Source.OwnerFileAs;

    public string Territory => Source.Territory ?? string.Empty;

    public string County => Source.County ?? string.Empty;

    public string PetName => Source.PetName;

    /// <summary>Builds a row, resolving the pet's Breed and joining its tag names.</summary>
    public static PetSearchRow From(
        Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto dto,
        System.Func<string, int, string> resolveName)
    {
        var row = new PetSearchRow
        {
            Source = dto,
            Breed = resolveName(nameof(Galtaro.Data.Dto.PetContainment.BreedDto), dto.BreedId),
        };
        // Tags whose names resolve blank are dropped, so TagsDisplay never has empty lines.
        var tagNames = dto.TagIds
            .Select(id => resolveName(nameof(Galtaro.Data.Dto.Entities.EntityTagDto), id))
            .Where(s => !string.IsNullOrWhiteSpace(s))
            .ToList();
        (row.TagsDisplay, row.Tags) = Join(tagNames);
        return row;
    }

    /// <summary>
    /// The second element is only the first value, not a full join.
    /// </summary>
    private static (string display, string joined) Join(IReadOnlyList<string> values) =>
        values.Count == 0 ? (string.Empty, string.Empty) : (string.Join(System.Environment.NewLine, values), values[0]);

    /// <summary>
    /// Defaults to a fresh DTO so the pass-through properties have a source even before From
    /// assigns one.
    /// </summary>
    public Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRowDto Source { get; private init; } = new();

    /// <summary>The owner's name, used as the row's jump text.</summary>
    public string EntityJumpText => Owner;

    /// <summary>The pet's Breed (display name).</summary>
    public string Breed { get; private set; } = string.Empty;

    /// <summary>Newline-joined tag names for the multi-line supporting cell.</summary>
    public string TagsDisplay { get; private set; } = string.Empty;

    /// <summary>The first tag name.</summary>
    public string Tags { get; private set; } = string.Empty;
}
