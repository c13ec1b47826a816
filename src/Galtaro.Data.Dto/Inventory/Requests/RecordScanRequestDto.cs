namespace Galtaro.Data.Dto.Inventory.Requests;

public class RecordScanRequestDto
{
	/// <summary>
	/// ProductId and Quantity may be omitted, leaving them null.
	/// </summary>
	public string Code { get; set; } = string.Empty;
	/// <summary>The product identified by the scan.</summary>
	public int? ProductId { get; set; }
	/// <summary>How many were scanned.</summary>
	public decimal? Quantity { get; set; }
}
