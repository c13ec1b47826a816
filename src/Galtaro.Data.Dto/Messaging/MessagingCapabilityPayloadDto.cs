using System;

namespace Galtaro.Data.Dto.Messaging;

public class MessagingCapabilityPayloadDto
{
	public const string SimulatedProvider = "Simulated";

	public string Provider { get; set; } = "Twilio";
	public string AccountSid { get; set; } = string.Empty;
	public string AuthToken { get; set; } = string.Empty;
	public string CountryCode { get; set; } = "1"; // default for US
	public string AdminAlertEmail { get; set; } = string.Empty;

	/// <summary>
	/// Trimmed and case-insensitive, so " simulated " matches; a null Provider compares false.
	/// </summary>
	public bool IsSimulated() => string.Equals(Provider?.Trim(), SimulatedProvider, StringComparison.OrdinalIgnoreCase);

	// --- subscription ---------------------------------------------------
	//
	// The level decides the plan; MonthlyAllowanceUsd overrides the level's allowance when it is
	// set to a positive amount.
	public SmsSubscriptionLevelEnum SubscriptionLevel { get; set; }
	/// <summary>
	/// Zero or negative counts as unset: 0 falls back to the level's allowance, while 25 replaces
	/// it.
	/// </summary>
	public decimal? MonthlyAllowanceUsd { get; set; }

	// --- billing assignment --------------------------------------------
	//
	// Which tenant's billing this account's usage rolls up to. Null (the default) means
	// self-billing: the account's own tenant settles its own spend.
	public int? BillingEntityId { get; set; }

	/// <summary>
	/// The allowance in effect: the explicit value when a positive one was saved, otherwise whatever
	/// allowance the level carries.
	/// </summary>
	public decimal? ResolveMonthlyAllowanceUsd()
		=> MonthlyAllowanceUsd is > 0 ? MonthlyAllowanceUsd : SmsSubscriptionLevel.MonthlyAllowanceUsd(SubscriptionLevel);

	// --- overage --------------------------------------------------------
	//
	// Top-up pricing comes straight off the plan table for the current level; TopUpAvailable is
	// true whenever the level has a plan.
	public decimal? TopUpBlockPriceUsd => SmsPlan.For(SubscriptionLevel)?.TopUpBlockPriceUsd;
	/// <summary>
	/// Each read looks the plan up again; a level without a plan gives a null block price and false
	/// here.
	/// </summary>
	public bool TopUpAvailable => SmsPlan.For(SubscriptionLevel) is not null;
}
