namespace Galtaro.Data.Dto.Navigation;

/// <summary>
/// One group of the Maintenance hub: its title, key, description and tiles.
/// </summary>
public sealed record MaintenanceGroupSlot(string Title, string Key, string Description, IReadOnlyList<MaintenanceTileSlot> Tiles);

/// <summary>
/// One Maintenance tile: the control key it opens, its description and the words it is found by.
/// </summary>
public sealed record MaintenanceTileSlot(string Key, string Description, IReadOnlyList<string> SearchWords);
