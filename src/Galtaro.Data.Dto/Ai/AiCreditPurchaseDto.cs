using System;

namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// One top-up or refund row on the usage summary. Refunds carry negative credits and a false
/// IsPurchase.
/// </summary>
public class AiCreditPurchaseDto
{
	/// <summary>
	/// When the credits or refund was recorded.
	/// </summary>
	public DateTime CreateTime { get; set; }


	/// <summary>
	/// Credits granted. Positive for purchases; negative for Stripe refunds.
	/// </summary>
	public int Credits { get; set; }


	/// <summary>
	/// False for Stripe refund rows, which must not be described to customers as purchases.
	/// </summary>
	public bool IsPurchase { get; set; }
}
