namespace Galtaro.Data.Dto.Capabilities;

/// <summary>
/// One variant of a capability editor.
/// </summary>
public class CapabilityVariantDto
{
}
