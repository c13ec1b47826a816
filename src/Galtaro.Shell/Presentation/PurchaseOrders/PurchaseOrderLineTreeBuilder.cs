/*
 * Links rows into a forest by matching each DTO's parent id to another row's TreeKey, returning
 * top-level rows in input order.
 */
namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Maps line <c>ParentId</c> values into nested grid rows, keyed by each
/// row's <c>TreeKey</c> and collected in its <c>Children</c>.
/// </summary>
public static class PurchaseOrderLineTreeBuilder
{
    public static List<PurchaseOrderLineRow> Build<TDto>(
        IReadOnlyList<TDto> items,
        Func<TDto, int> getParentId,
        Func<TDto, PurchaseOrderLineRow> createRow)
    {
        var rows = new List<(TDto Dto, PurchaseOrderLineRow Row)>(items.Count);
        // Every row is registered before any lookup, so a child listed before its parent still
        // attaches; on a duplicate key the later row wins.
        var byKey = new Dictionary<int, PurchaseOrderLineRow>();

        foreach (var dto in items)
        {
            var row = createRow(dto);
            rows.Add((dto, row));
            byKey[row.TreeKey] = row;
        }

        var roots = new List<PurchaseOrderLineRow>();
        foreach (var (dto, row) in rows)
        {
            var parentId = getParentId(dto);
            // A parent id of 0, one with no matching row, or one naming the row itself makes the
            // row a root.
            if (parentId != 0 && byKey.TryGetValue(parentId, out var parent) && !ReferenceEquals(parent, row))
                parent.Children.Add(row);
            else
                roots.Add(row);
        }

        return roots;
    }
}
