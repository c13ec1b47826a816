namespace Galtaro.Data.Dto.Settings;

/// <summary>
/// One choice of a setting editor.
/// </summary>
public class SettingOptionDto
{
    public string Value { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
