/*
 * Immutable tenant search result with an optional tenant key and display name, plus a success
 * flag.
 */
namespace Galtaro.Shell.Services.Tenancy;

public sealed record TenantSearchStatus(
	string? TenantKey,
	string? TenantDisplayName,
	bool Succeeded);
