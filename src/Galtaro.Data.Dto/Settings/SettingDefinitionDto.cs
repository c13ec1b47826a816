using Galtaro.Data.Dto.Settings.Enums;

namespace Galtaro.Data.Dto.Settings;

/// <summary>
/// One setting: what it is, where it applies and how it is edited.
/// </summary>
public class SettingDefinitionDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public string? Description { get; set; }
    public int SettingTypeId { get; set; }
    public string? SettingTypeName { get; set; }
    public SettingScopeEnum Scope { get; set; }
    public string? DefaultValue { get; set; }
    public bool IsSensitive { get; set; }
    public SettingEditorConfigDto Editor { get; set; }
    public string? Source { get; set; }
    public bool IsEditable { get; set; }
    public string? ReadOnlyReason { get; set; }
}
