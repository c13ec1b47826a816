namespace Galtaro.Data.Dto.Capabilities;

/// <summary>
/// One variant of a capability editor.
/// </summary>
public class CapabilityVariantDto
{
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public List<CapabilityFieldDescriptorDto> Fields { get; set; } = new();
}
