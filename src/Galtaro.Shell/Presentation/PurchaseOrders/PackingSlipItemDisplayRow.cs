/*
 * Turns one packing-slip item into read-only display strings computed once in the constructor: a
 * product label, quantity, unit price, discounted extended total and an optional serial-number
 * line.
 */
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed class PackingSlipItemDisplayRow
{
	public PackingSlipItemDisplayRow(PurchaseOrderPackingSlipItemDto dto)
	{
		ProductDisplay = dto.Product?.Description
						 ?? dto.Product?.SKU
						 ?? dto.Description
						 ?? $"Product {dto.ProductId}";
		QuantityDisplay = dto.Quantity.ToString("0.##");
		PriceDisplay = dto.Price.ToString("C");
		var quantity = dto.Quantity;
		var price = dto.Price;
		var discount = dto.Discount;
		// Discount is a fraction: quantity 2, price 10, discount 0.25 gives 15.
		var extended = quantity * price * (1 - discount);
		ExtendedDisplay = extended.ToString("C");
		// Null or empty serials leave SerialsDisplay empty.
		HasSerials = dto.Serials is { Count: > 0 };
		SerialsDisplay = HasSerials
			? "S/N: " + string.Join(", ", dto.Serials!)
			: string.Empty;
	}

	public string ProductDisplay { get; }
	public string QuantityDisplay { get; }
	public string PriceDisplay { get; }
	public string ExtendedDisplay { get; }
	public bool HasSerials { get; }
	public string SerialsDisplay { get; }
}
