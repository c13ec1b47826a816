/*
 * Holds one editable pet entry, treats it as blank when it has no usable name, and converts it to
 * a PetDetailDto with the name trimmed and whitespace-only notes sent as null.
 */
using System;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Shell.Presentation.Editors;

public sealed class EntityPetRow
{
    public string? Name { get; set; }
    public int PrimaryBreedId { get; set; }
    public int MixedBreedId { get; set; }
    public int GenderId { get; set; }
    public bool? SpayNeuter { get; set; }
    public string? Notes { get; set; }

    /// <summary>
    /// Only Name decides blankness, so a row with breed, gender or notes set but no name still
    /// counts as blank.
    /// </summary>
    public bool IsBlank() => string.IsNullOrWhiteSpace(Name);

    public PetDetailDto ToDto() => new()
    {
        Name = Name?.Trim() ?? string.Empty,
        PrimaryBreedId = PrimaryBreedId,
        MixedBreedId = MixedBreedId,
        GenderId = GenderId,
        SpayNeuter = SpayNeuter,
        Notes = string.IsNullOrWhiteSpace(Notes) ? null : Notes,
    };
}
