namespace Galtaro.Data.Dto.Custom.Dorrodex;

/// <summary>
/// Write payload for the CF responses on the target company's
/// EntityOrganization profile.
/// </summary>
public sealed record DorrodexCapabilityPayloadDto
{
	/// <summary>
	/// Target company (= EntityOrganization.Id) that owns the profile to update.
	/// </summary>
	public int CompanyId { get; init; }

	/// <summary>
	/// Which address type to read address data from.
	/// </summary>
	public int AddressTypeId { get; init; } = 1;

	/// <summary>
	/// Days-window start for the Pest Control summary.
	/// </summary>
	public int DueStart { get; init; }

	/// <summary>
	/// Days-window end for the Pest Control summary.
	/// </summary>
	public int DueEnd { get; init; }

	/// <summary>
	/// ProductIds classified as "membership" for the summary card.
	/// </summary>
	public List<int> MembershipProductIds { get; init; } = [];

	/// <summary>
	/// EntityContact.ContactTypeId for email.
	/// </summary>
	public int EmailContactTypeId { get; init; }

	/// <summary>
	/// EntityContact.ContactTypeId for mobile.
	/// </summary>
	public int MobileContactTypeId { get; init; }
}
