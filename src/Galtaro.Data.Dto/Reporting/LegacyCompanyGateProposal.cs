/*
 * Init-only record tying a tenant key and company id to a label; both strings default to empty.
 */
namespace Galtaro.Data.Dto.Reporting;

public sealed record LegacyCompanyGateProposal
{
	public string TenantKey { get; init; } = string.Empty;

	public int CompanyId { get; init; }

	public string Label { get; init; } = string.Empty;
}
