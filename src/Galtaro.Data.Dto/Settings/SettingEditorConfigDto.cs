using Galtaro.Data.Dto.Settings.Enums;

namespace Galtaro.Data.Dto.Settings;

/// <summary>
/// How a setting value is edited.
/// </summary>
public class SettingEditorConfigDto
{
    public SettingEditorTypeEnum EditorType { get; set; }
    public int? MaxLength { get; set; }
    public decimal? MinValue { get; set; }
    public decimal? MaxValue { get; set; }
    public List<SettingOptionDto> Options { get; set; } = new();
}
