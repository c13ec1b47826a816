namespace Galtaro.Data.Dto.Capabilities;

/// <summary>
/// One choice of a capability field or lookup.
/// </summary>
public class CapabilityFieldOptionDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
