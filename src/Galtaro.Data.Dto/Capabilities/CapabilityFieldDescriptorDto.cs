namespace Galtaro.Data.Dto.Capabilities;

// One editable field within a capability/profile pair: type, label, options,
// secret flag, required, current value.
public class CapabilityFieldDescriptorDto
{
    public string Key { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    /// <summary>
    /// Type decides whether CurrentValue or CurrentValues carries the saved value, which is
    /// CurrentValues for MultiPicklist.
    /// </summary>
    public CapabilityFieldType Type { get; set; }

    // True for API keys / tokens.
    public bool IsSecret { get; set; }

    /// <summary>
    /// Metadata only; nothing in this class enforces it.
    /// </summary>
    public bool Required { get; set; }

    // Choices for Picklist and MultiPicklist fields.
    public List<CapabilityFieldOptionDto> Options { get; set; } = new();

    // ----- Populated when editing an existing row -----

    // The saved value as text.
    public string? CurrentValue { get; set; }

    // Saved values for MultiPicklist fields.
    public List<string> CurrentValues { get; set; } = new();
}
