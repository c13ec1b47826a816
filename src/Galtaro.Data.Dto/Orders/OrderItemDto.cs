/*
 * Carries one order line with its product, pricing, inventory location, return and replacement
 * settings, configuration states and an optional upsell entity.
 */
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders.Enums;
using Galtaro.Data.Dto.Products;

namespace Galtaro.Data.Dto.Orders;

public class OrderItemDto
{
    public int Id { get; set; }

    public int OrderId { get; set; }

    public int ParentId { get; set; }

    public int ProductId { get; set; }

    /// <summary>
    /// Starts as a new empty ProductDto, so a fresh item has a non-null Product, unlike the
    /// nullable related objects here.
    /// </summary>
    public ProductDto Product { get; set; } = new();

    public int InventoryLocationId { get; set; }

    public InventoryLocationDto? InventoryLocation { get; set; }

    public int ReturnReasonId { get; set; }

    public int ReturnToInventoryTypeId { get; set; }

    public int ReplacementTypeId { get; set; }

    public int ReplaceWithId { get; set; }

    public bool IsTaxable { get; set; }

    public bool IsSerialized { get; set; }

    public bool IsIncoming { get; set; }

    public bool IsOutgoing { get; set; }

    public bool IsDeleted { get; set; }

    public decimal Discount { get; set; }

    public decimal Price { get; set; }

    /// <summary>
    /// A decimal, so fractional quantities can be held.
    /// </summary>
    public decimal Quantity { get; set; }

    public string? Description { get; set; }

    public string? Notes { get; set; }

    /// <summary>
    /// Starts empty. Each entry pairs a configuration type with whether it is configured.
    /// </summary>
    public List<OrderItemConfigStatusDto> Configurations { get; set; } = [];

    public string? SerialNumber { get; set; }

    public bool Show { get; set; }

    public int UpsellEntityId { get; set; }

    /// <summary>
    /// Nullable even though UpsellEntityId is a plain int.
    /// </summary>
    public EntityLiteDto? UpsellEntity { get; set; }
}
