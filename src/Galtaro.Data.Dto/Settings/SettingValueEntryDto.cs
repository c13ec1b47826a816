namespace Galtaro.Data.Dto.Settings;

/// <summary>
/// A setting value at one scope (environment, company or user).
/// </summary>
public class SettingValueEntryDto
{
    public int? CompanyId { get; set; }
    public int? UserId { get; set; }
    public string? ScopeTargetName { get; set; }
    public bool HasValue { get; set; }
    public string? Value { get; set; }
}
