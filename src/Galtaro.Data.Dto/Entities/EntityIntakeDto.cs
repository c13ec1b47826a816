using System.ComponentModel.DataAnnotations;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Full-shape request body for entity intake: persons, addresses, contacts, tags, promotions,
/// custom fields and pets, together with the match and merge settings applied against existing entities.
/// </summary>
public sealed record EntityIntakeDto
{
	/// <summary>Entity type ID — classification entity type</summary>
	public int EntityTypeId { get; init; }

	/// <summary>Company ID — the company the entity is associated with (nullable)</summary>
	public int? CompanyId { get; init; }

	/// <summary>Entity name — display name for the entity (optional)</summary>
	public string? Name { get; init; }

	/// <summary>List of persons associated with this entity (optional)</summary>
	public IReadOnlyList<EntityPersonDto> Persons { get; init; } = Array.Empty<EntityPersonDto>();

	/// <summary>List of addresses associated with this entity (optional; merge strategy applied against existing)</summary>
	public IReadOnlyList<EntityAddressDto> Addresses { get; init; } = Array.Empty<EntityAddressDto>();

	/// <summary>List of contact channels (phone, email, etc.) associated with this entity (optional; merge strategy applied against existing)</summary>
	public IReadOnlyList<EntityContactDto> Contacts { get; init; } = Array.Empty<EntityContactDto>();

	/// <summary>List of tag IDs to apply to this entity (optional)</summary>
	public IReadOnlyList<int> Tags { get; init; } = Array.Empty<int>();

	/// <summary>List of promotion assignments for this entity (optional)</summary>
	public IReadOnlyList<CustomerPromotionDto> Promotions { get; init; } = Array.Empty<CustomerPromotionDto>();

	/// <summary>Custom field values for this entity (optional)</summary>
	public IReadOnlyList<EntityCustomFieldDto> CustomFields { get; init; } = Array.Empty<EntityCustomFieldDto>();

	/// <summary>Pet details associated with this entity (optional)</summary>
	public IReadOnlyList<PetDetailDto> Pets { get; init; } = Array.Empty<PetDetailDto>();

	/// <summary>Match comparison properties — controls which fields are used to dedupe against existing entities</summary>
	public required EntityMatchProperties MatchProperties { get; init; }

	/// <summary>Address type ID — classification for the address (defaults to 1)</summary>
	public int AddressTypeId { get; init; } = 1;

	/// <summary>Address merge strategy — controls what happens when the intake matches an existing entity</summary>
	public string AddressMergeStrategy { get; init; } = "skipIfExists";

	/// <summary>Contacts merge strategy — controls what happens when the intake matches an existing entity</summary>
	public string ContactsMergeStrategy { get; init; } = "appendNew";

	/// <summary>Custom fields merge strategy — controls what happens for custom field values when the intake matches an existing entity</summary>
	public string CustomFieldsMergeStrategy { get; init; } = "overwrite";

	/// <summary>Match within tags — when true, only entities sharing the same tag set as the intake payload are eligible for match-merge</summary>
	public bool MatchWithinTags { get; init; }

	/// <summary>Tag on create only — when true, tags from the payload are applied only if a new entity is created (not re-applied on match-merge into an existing entity)</summary>
	public bool TagOnCreateOnly { get; init; }

	/// <summary>Company on create only — when true, the CompanyId from the payload is applied only on new entity creation, never overwritten on match-merge</summary>
	public bool CompanyOnCreateOnly { get; init; }

	/// <summary>Match entity ID — optional ID of the existing entity to match against.</summary>
	public int? MatchEntityId { get; init; }
}
