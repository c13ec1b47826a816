using System.Linq;

namespace Galtaro.Data.Dto.Custom.Dorrodex;

/// <summary>
/// Represents a DORRODEX-specific service packet definition. This is the catalog
/// entry that defines the service template (e.g., "DORRODEX A-Service",
/// "DORRODEX D-Service").
///
/// Mapped from: ServiceService (DORRODEX → DLR_INFO_DB)
/// </summary>
public sealed record DorrodexServiceDto
{
    /// <summary>
    /// The product identifier in the DORRODEX service catalog.
    /// </summary>
    public int ProductId { get; init; }

    /// <summary>
    /// The display name of the service (e.g., "DORRODEX A-Service Comprehensive").
    /// </summary>
    public string ServiceName { get; init; } = string.Empty;

    /// <summary>
    /// The service description (e.g., "Includes check of .......").
    /// </summary>
    public string Description { get; init; } = string.Empty;

    /// <summary>
    /// The price of the service packet.
    /// </summary>
    public decimal Price { get; init; }
}
