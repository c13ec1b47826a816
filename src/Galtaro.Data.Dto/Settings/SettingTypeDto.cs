/*
 * Describes one settings group, with its parent group id and how many settings it holds.
 */
namespace Galtaro.Data.Dto.Settings;

/// <summary>
/// A group of settings.
/// </summary>
public class SettingTypeDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public int ParentId { get; set; }
    public int SettingCount { get; set; }
}
