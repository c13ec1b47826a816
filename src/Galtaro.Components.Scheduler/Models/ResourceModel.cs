using Windows.UI;

namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// A scheduler resource (a row or column).
/// </summary>
public sealed class ResourceModel
{
    /// <summary>
    /// The default id is a boxed zero. Resource matching compares ids by value, so a distinct id is
    /// needed for each resource.
    /// </summary>
    public object Id { get; set; } = 0;

    public string Name { get; set; } = string.Empty;

    /// <summary>Color of the resource.</summary>
    public Color? Color { get; set; }

    /// <summary>
    /// IANA time zone of this resource, or <c>null</c> to follow the application default.
    /// </summary>
    public string? TimeZoneId { get; set; }
}
