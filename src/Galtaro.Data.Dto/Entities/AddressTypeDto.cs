namespace Galtaro.Data.Dto.Entities;

/// <summary>Address type metadata - distinguishes hospitals from other address categories.</summary>
/// <remarks>Declared as <c>record</c> for structural equality;
/// the <c>{ get; set; }</c> accessors reflect mutability of the underlying state.</remarks>
public sealed record AddressTypeDto : IHasIntId
{
    /// <summary>Primary key.</summary>
    public int Id { get; set; }

    /// <summary>Display name (e.g. "Hospital", "Base", "Station").</summary>
    public required string Name { get; set; }

    /// <summary>Free-form description; null when not recorded.</summary>
    public string? Description { get; set; }

    /// <summary>FK to the server-owned <c>AddressSystemType</c> enum.</summary>
    public int AddressSystemTypeId { get; set; }
}
