using Galtaro.Data.Dto.Documents;

namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Represents a document association for an entity.
/// </summary>
public class EntityDocumentDto
{
    /// <summary>
    /// Gets or sets the entity-document identifier.
    /// </summary>
    public int EntityDocumentId { get; set; }

    /// <summary>
    /// Gets or sets the entity identifier.
    /// </summary>
    public int EntityId { get; set; }

    /// <summary>
    /// Gets or sets the document identifier.
    /// </summary>
    public int DocumentId { get; set; }

    /// <summary>
    /// Gets or sets the document payload associated with the entity.
    /// </summary>
    public DocumentDto Document { get; set; } = new();
}
