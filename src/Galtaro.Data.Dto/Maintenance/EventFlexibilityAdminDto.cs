/*
 * Admin row for an event flexibility level with an integer color and an optional optimizer rule.
 */
using System.Text.Json.Serialization;using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Data.Dto.Maintenance;

public class EventFlexibilityAdminDto : IHasIntId
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public int Color { get; set; }
	public FlexibilityOptimizerRule? OptimizerRule { get; set; }

	/// <summary>
	/// Display label from FlexibilityOptimizerRules.Label; not written to JSON.
	/// </summary>
	[JsonIgnore]
	public string? OptimizerRuleText => FlexibilityOptimizerRules.Label(OptimizerRule);
}
