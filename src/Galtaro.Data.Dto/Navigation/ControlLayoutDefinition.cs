namespace Galtaro.Data.Dto.Navigation;

/// <summary>
/// Where a control sits: its column, its order within that column and its
/// minimum height.
/// </summary>
public record ControlLayoutDefinition(int ColumnIndex, int Sort, int MinHeight);
