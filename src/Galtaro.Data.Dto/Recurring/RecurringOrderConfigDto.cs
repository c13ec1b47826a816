/*
 * Groups an order type and an inventory location, each given by id and display name, with a list
 * of line items and a list of entities that each carry an order role. Strings and lists start
 * empty, but Entity and Notes have no default.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// Checkout sales-order configuration of a recurring event.
/// </summary>
public class RecurringOrderConfigDto
{
    public int OrderTypeId { get; set; }
    public int InventoryLocationId { get; set; }
    public string OrderTypeName { get; set; } = string.Empty;
    public string InventoryLocationName { get; set; } = string.Empty;
    public List<RecurringOrderItemDto> Items { get; set; } = new();
    public List<RecurringOrderEntityDto> Entities { get; set; } = new();
}

/// <summary>
/// One order line with product, quantity, price, discount and description, using decimals to keep
/// money amounts exact.
/// </summary>
public class RecurringOrderItemDto
{
    public int Id { get; set; }
    public int ParentId { get; set; }
    public int ProductId { get; set; }
    public decimal Quantity { get; set; }
    public decimal Price { get; set; }
    public decimal Discount { get; set; }
    public string Description { get; set; } = string.Empty;
}

/// <summary>
/// Ties one entity to the order under a role, and Entity and Notes may be null because they are
/// never initialized.
/// </summary>
public class RecurringOrderEntityDto
{
    public int Id { get; set; }
    public int OrderRoleId { get; set; }
    public string OrderRoleName { get; set; } = string.Empty;
    public EntityLiteDto Entity { get; set; }
    public string Notes { get; set; }
}
