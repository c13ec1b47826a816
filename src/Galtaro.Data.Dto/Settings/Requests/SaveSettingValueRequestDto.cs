namespace Galtaro.Data.Dto.Settings.Requests;

/// <summary>
/// One setting value to save at a scope.
/// </summary>
public class SaveSettingValueRequestDto
{
    public int SettingId { get; set; }
    public int? CompanyId { get; set; }
    public int? UserId { get; set; }
    public string? Value { get; set; }
}
