using System.Collections.Generic;

namespace Galtaro.Shell.Presentation.Maintenance;

/// <summary>
/// Represents a single Data Maintenance category for the Maintenance View.
/// </summary>
/// <param name="title">The name of the Data Maintenance category.</param>
/// <param name="items">The Data Maintenance controls that belong to the category.</param>
public sealed class MaintenanceGroupVm(string title, IReadOnlyList<MaintenanceTileVm> items)
{
    public string Title { get; } = title;
    /// <summary>
    /// The list is kept as passed, not copied, so later changes by its owner show here.
    /// </summary>
    public IReadOnlyList<MaintenanceTileVm> Items { get; } = items;
}
