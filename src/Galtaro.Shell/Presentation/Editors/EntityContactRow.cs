namespace Galtaro.Shell.Presentation.Editors;

/// <summary>A single contact row in the person/entity editor — the raw contact text as
/// entered.</summary>
public sealed class EntityContactRow
{
    public int ContactTypeId { get; set; }

    public string Contact { get; set; }

    /// <summary>The display-format mask of the row's contact type.</summary>
    public string? MaskHint { get; set; }

    public EntityContactRow()
    {
    }

    public EntityContactRow(int contactTypeId)
    {
        ContactTypeId = contactTypeId;
    }

    /// <summary>
    /// Null, empty and whitespace-only text all count as blank, so a row holding only spaces
    /// reports itself as left empty.
    /// </summary>
    public bool IsBlank() => string.IsNullOrWhiteSpace(Contact);

    /// <summary>
    /// The text is copied unchanged, without trimming.
    /// </summary>
    public Data.Dto.Entities.EntityContactDto ToDto() => new()
    {
        ContactTypeId = ContactTypeId,
        Contact = Contact,
    };
}
