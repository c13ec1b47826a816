namespace Galtaro.Shell.Services.Tenancy;

public sealed record LinkedTenant
{
	public required string TenantKey { get; init; }

	public required string DisplayName { get; init; }

	/// <summary>
	/// Defaults to 0 if not set, unlike the required key and name.
	/// </summary>
	public int TenantUserId { get; init; }

	/// <summary>The tenant's numeric id; an in-app link names its tenant by it.</summary>
	public int TenantId { get; init; }

	public string? AvatarPath { get; init; }

	public string? AvatarColor { get; init; }

	public int? LastEntityId { get; init; }

	public string? LastEntityLabel { get; init; }

	public DateTimeOffset? LastActiveUtc { get; init; }
}
