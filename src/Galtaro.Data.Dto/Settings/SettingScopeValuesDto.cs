using Galtaro.Data.Dto.Settings.Enums;

namespace Galtaro.Data.Dto.Settings;

/// <summary>
/// A setting's values at every scope, and the one in effect.
/// </summary>
public class SettingScopeValuesDto
{
    public int SettingId { get; set; }
    public SettingValueEntryDto? Environment { get; set; }
    public List<SettingValueEntryDto> Companies { get; set; } = new();
    public List<SettingValueEntryDto> Users { get; set; } = new();
    public string? EffectiveValue { get; set; }
    public SettingScopeEnum EffectiveScope { get; set; }
}
