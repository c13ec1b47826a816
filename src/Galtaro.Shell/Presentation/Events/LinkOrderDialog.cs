/*
 * Defines LinkOrderParticipant, an entity id paired with a label, and LinkableOrderRow, which
 * turns an order list item into ready-made display strings. The dates and amounts are formatted
 * with the current culture.
 */
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Shell.Presentation.Events;

public sealed record LinkOrderParticipant(int EntityId, string Label);

public sealed class LinkableOrderRow
{
    public LinkableOrderRow(OrderListItemDto dto)
    {
        Order = dto;
        Title = string.IsNullOrWhiteSpace(dto.OrderTypeName)
            ? $"#{dto.Id}"
            : $"#{dto.Id} · {dto.OrderTypeName}";
        Subtitle = string.IsNullOrWhiteSpace(dto.OrderStatusName)
            ? dto.OrderDate.ToString("d")
            : $"{dto.OrderDate:d} · {dto.OrderStatusName}";
        TotalText = dto.Total.ToString("C");
        // Only a balance of exactly zero reads "Paid". A negative balance is shown as a currency
        // amount.
        BalanceText = dto.Balance == 0
            ? "Paid"
            : $"Balance {dto.Balance:C}";
    }

    public OrderListItemDto Order { get; }
    public string Title { get; }
    public string Subtitle { get; }
    public string TotalText { get; }
    public string BalanceText { get; }
}
