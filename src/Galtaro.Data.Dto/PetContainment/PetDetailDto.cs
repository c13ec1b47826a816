using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// A pet's full profile row plus its EntityName, for the Pet record / Edit Pet page.
/// </summary>
public class PetDetailDto
{
    public int Id { get; set; }
    public int EntityId { get; set; }
    /// <summary>Display name: EntityName, falling back to EntityAssumedName.</summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Breeds are referenced by id; MixedBreedId is a plain int, not nullable.
    /// </summary>
    public int PrimaryBreedId { get; set; }
    public int MixedBreedId { get; set; }
    public int GenderId { get; set; }
    /// <summary>
    /// Nullable bool: null is a third state, distinct from false.
    /// </summary>
    public bool? SpayNeuter { get; set; }
    public DateTime? InactiveDate { get; set; }
    public string? Notes { get; set; }

    /// <summary>RX.OrderItemId — the receiver pinned to this pet via its battery plan (0/None when unassigned).</summary>
    public int ReceiverOrderItemId { get; set; }
    /// <summary>
    /// Serial and Sku may both be null, as for an unassigned receiver.
    /// </summary>
    public string? ReceiverSerialNumber { get; set; }
    public string? ReceiverSku { get; set; }

    /// <summary>
    /// The audit fields are all nullable, so a row without audit data still maps.
    /// </summary>
    public DateTime? CreateTime { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime? ModifyTime { get; set; }
    public string? ModifiedBy { get; set; }
}

/// <summary>
/// Lite pet reference (id + display name) for pickers (continuation, receiver) and the pet profile.
/// Hydrate a full <see cref="PetDetailDto"/> by id before use as an entity.
/// </summary>
public class PetLiteDto
{
    public int Id { get; set; }
    /// <summary>Display name: EntityName, falling back to EntityAssumedName.</summary>
    public string Name { get; set; } = string.Empty;
}
