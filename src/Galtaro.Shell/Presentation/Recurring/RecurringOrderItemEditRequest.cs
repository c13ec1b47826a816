/*
 * Pairs a recurring order item row with the edited field and converts implicitly back to the row.
 */
using Galtaro.Shell.Presentation.Orders;

namespace Galtaro.Shell.Presentation.Recurring;

public readonly record struct RecurringOrderItemEditRequest(RecurringOrderItemRow Row, OrderItemEditField Field)
{
    public static implicit operator RecurringOrderItemRow(RecurringOrderItemEditRequest r) => r.Row;
}
