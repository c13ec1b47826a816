using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.PetContainment;

/// <summary>One active receiver (a line of an order of the active receiver product) for the pet forms' receiver dropdown.</summary>
public class ReceiverOptionDto
{
    public int OrderItemId { get; set; }
    public string? SerialNumber { get; set; }
    public string? Sku { get; set; }

    /// <summary>The pet the receiver is currently pinned to (null when unassigned).</summary>
    public string? AssignedPetName { get; set; }
    /// <summary>
    /// Feeds SerialLabel, which is never serialized: an inactive receiver with no serial and Sku R1
    /// shows "R1 (no serial) (inactive)"; a null Sku gives " (no serial)".
    /// </summary>
    public bool IsInactive { get; set; }

    /// <summary>SerialNumber, falling back to the Sku when the receiver has no serial yet.</summary>
    [JsonIgnore]
    public string SerialLabel => (string.IsNullOrWhiteSpace(SerialNumber) ? Sku + " (no serial)" : SerialNumber) + (IsInactive ? " (inactive)" : "");
}
