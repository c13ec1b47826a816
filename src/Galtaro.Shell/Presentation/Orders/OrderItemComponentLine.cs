using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Flat descendant line under an expanded package row (SIXTEEN-371).
/// </summary>
public sealed class OrderItemComponentLine
{
    private const double IndentStep = 16;

    public OrderItemComponentLine(OrderItemRow row, int depth)
    {
        Row = row;
        Depth = depth;
    }

    public OrderItemRow Row { get; }

    public int Depth { get; }

    /// <summary>
    /// Each depth level indents by 16, so depth 2 gets a left margin of 32.
    /// </summary>
    public Thickness IndentMargin => new(Depth * IndentStep, 0, 0, 0);
}
