/*
 * Holds one editable person row's name parts and its prefix and suffix ids, and maps the row to an
 * EntityPersonDto.
 */
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Editors;

public sealed class EntityPersonRow
{
    public int PrefixId { get; set; }

    public string FirstName { get; set; }

    public string? MiddleName { get; set; }

    public string LastName { get; set; } = string.Empty;

    public int SuffixId { get; set; }

    /// <summary>
    /// Blank when first and last name are both null, empty or whitespace, even if a middle name or
    /// ids are set.
    /// </summary>
    public bool IsBlank()
    {
        return string.IsNullOrWhiteSpace(FirstName) && string.IsNullOrWhiteSpace(LastName);
    }

    public EntityPersonDto ToDto()
    {
        return new EntityPersonDto
        {
            PrefixId = PrefixId,
            FirstName = FirstName,
            MiddleName = MiddleName,
            LastName = LastName,
            SuffixId = SuffixId
        };
    }
}
