namespace Galtaro.Data.Dto.Settings.Requests;

/// <summary>
/// Setting values to save and to clear.
/// </summary>
public class SaveSettingValuesRequestDto
{
    public int SettingId { get; set; }
    public List<SaveSettingValueRequestDto> Values { get; set; } = new();
    public List<SaveSettingValueRequestDto> Cleared { get; set; } = new();
}
