using Windows.UI;

namespace Uno.Scheduler.Models;

/// <summary>
/// Resource column model.
/// </summary>
public sealed class ResourceModel
{
    /// <summary>
    /// The default Id is a boxed int 0, so Equals matches only another boxed int 0, not a 0L or
    /// string id.
    /// </summary>
    public object Id { get; set; } = 0;

    public string Name { get; set; } = string.Empty;

    /// <summary>Optional accent colour.</summary>
    public Color? Color { get; set; }

    /// <summary>Time zone id of the resource, if any.</summary>
    public string? TimeZoneId { get; set; }
}
