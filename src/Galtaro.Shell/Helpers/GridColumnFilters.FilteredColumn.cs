namespace Galtaro.Shell.Helpers;

public sealed partial class GridColumnFilters
{
    private sealed partial class FilteredColumn
    {
        /// <summary>Whether the column holds a condition of its kind; <see cref="Clear"/> drops it.</summary>
        public bool IsActive => Kind switch
        {
            GridFilterKind.Bool => BoolValue != null,
            GridFilterKind.Choice => Choices != null,
            _ => Operator != null
        };
    }
}
