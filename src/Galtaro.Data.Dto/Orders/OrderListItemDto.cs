using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Lightweight order entry for the Quotes and Sales Orders list pages. The shared
/// <see cref="OrderInformationDto"/> drags the full order graph (items, payments,
/// entities, tax, accounting) into every list row even though the list pages
/// only ever need a handful of columns.
/// </summary>
public class OrderListItemDto
{
    public int Id { get; set; }

    public int EntityId { get; set; }

    public int CompanyId { get; set; }

    /// <summary>
    /// Status id (<c>OrderStatusEnum</c>). Never persisted; used to drive row highlighting.
    /// </summary>
    public int OrderStatusId { get; set; }

    /// <summary>
    /// Names travel with the ids so a row shows status and type without the nested objects
    /// OrderInformationDto carries.
    /// </summary>
    public string? OrderStatusName { get; set; }

    public int OrderTypeId { get; set; }

    public string? OrderTypeName { get; set; }

    public DateOnly OrderDate { get; set; }

    public DateOnly? InstalledDate { get; set; }

    public DateTime? PostedDate { get; set; }

    /// <summary>
    /// Named Total as on OrderInformationDto, not OrderTotal as on OrderInfoLiteDto.
    /// </summary>
    public decimal Total { get; set; }

    public decimal Balance { get; set; }
}
