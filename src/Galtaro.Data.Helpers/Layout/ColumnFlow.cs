namespace Galtaro.Data.Helpers.Layout;

/// <summary>
/// Multicol-style distribution engine: items flow down a column until it
/// reaches its fair share of the total height, then wrap to the next column;
/// the first item in a column always stays in it.
/// </summary>
/// <remarks>
/// One shared implementation for every column layout, so layout does not
/// drift between platforms.
/// </remarks>
public static class ColumnFlow
{
    /// <summary>
    /// Distributes weighted items into ordered column bins.
    /// </summary>
    /// <param name="weights">Each item's vertical weight (e.g. estimated card height).</param>
    /// <param name="columns">The maximum column count to produce.</param>
    /// <returns>
    /// Ordered column bins, each holding ascending indices into
    /// <paramref name="weights"/>; empty when there are no items. Padding empty
    /// columns is the caller's job.
    /// </returns>
    public static List<List<int>> Distribute(IReadOnlyList<int> weights, int columns)
    {
        var bins = new List<List<int>>();
        if (weights.Count == 0)
        {
            return bins;
        }

        columns = Math.Max(1, columns);
        bins.Add(new List<int>());
        // Summed as int before widening, so a very large total can overflow.
        double total = weights.Sum();
        double height = 0;
        for (var i = 0; i < weights.Count; i++)
        {
            var column = bins[^1];
            // Column k (1-based) wraps once cumulative height passes k/columns of the total; for
            // total 300 and 3 columns the targets are 100, 200, 300.
            var target = total * bins.Count / columns;
            // Wrap only with room to wrap into and items already placed —
            // the first item always stays.
            if (bins.Count < columns && column.Count > 0 && height + weights[i] / 2d > target)
            {
                column = new List<int>();
                bins.Add(column);
            }
            column.Add(i);
            // Height is cumulative across all columns, matching the cumulative targets.
            height += weights[i];
        }

        return bins;
    }
}
