/*
 * Holds one pet row for a list as plain settable properties with no logic; breeds are given only
 * by id.
 */
namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// A pet as listed.
/// </summary>
public class PetListItemDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int PrimaryBreedId { get; set; }
    public int MixedBreedId { get; set; }
    /// <summary>
    /// Null when no receiver serial is set.
    /// </summary>
    public string? ReceiverSerialNumber { get; set; }
    public string? ReceiverSku { get; set; }
    public bool IsInactive { get; set; }
}
