using Uno.Extensions.Equality;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// Selectable resource.
/// Key equality is defined on <see cref="Id"/> only, so reactive collections can
/// locate the same resource independent of its selection state.
/// </summary>
public sealed partial record SelectableResource
{
    /// <summary>
    /// Key comes from Resource.Id, so wrappers around different ResourceDto instances with equal
    /// ids match.
    /// </summary>
    [Key]
    public int Id => Resource.Id;

    public string? FileAs => Resource.FileAs;

    public required ResourceDto Resource { get; init; }
    /// <summary>
    /// Outside the key, so toggling it keeps the resource matching.
    /// </summary>
    public bool IsSelected { get; set; }
}
