using System.Collections.Generic;
using System.Text.Json;

namespace Galtaro.Data.Dto.Webhook;

/// <summary>JSON-serializable match source ↔ EntityMatch target.</summary>
public sealed record WebhookFieldMappingDto
{
    /// <summary>
    /// Empty defaults keep Source and Target non-null when the JSON omits them.
    /// </summary>
    public string Source { get; init; } = string.Empty;
    public string Target { get; init; } = string.Empty;

    public int Id { get; init; }

    /// <summary>Optional translation of inbound source values → mapped id.</summary>
    public Dictionary<string, int>? Values { get; init; }
}

/// <summary>JSON-serializable static filter: field matching a value runs the intake (MappingEntities.Payload).</summary>
public sealed record WebhookPayloadConditionDto
{
    /// <summary>
    /// Empty defaults keep both fields non-null when the JSON omits them.
    /// </summary>
    public string Source { get; init; } = string.Empty;
    public string Value { get; init; } = string.Empty;
}

/// <summary>Targets + searchable-list sources for the integration settings editor (brand-scoped lookups).</summary>
public static class WebhookIntakeEditorLookups
{
    /// <summary>
    /// ContactTypes and CustomFields are also named in Targets as the lookup source for their
    /// target.
    /// </summary>
    public const string Companies = "companies";
    public const string EntityTags = "entityTags";
    public const string AddressTypes = "addressTypes";
    public const string ContactTypes = "contactTypes";
    public const string CustomFields = "customFields";
    public const string EventTypes = "eventTypes";
    public const string EventRoles = "eventRoles";
    /// <summary>
    /// Targets uses this constant, so the Company target name is spelled only once.
    /// </summary>
    public const string CompanyTarget = "Company";

    // Single source for intake target names. Searchable ones carry
    // their lookup key; others map blind into MappingEntity.
    public static readonly IReadOnlyList<(string Target, string? Searchable)> Targets =
    [
        ("FirstName", null),
        ("LastName", null),
        ("MiddleName", null),
        ("Address.Street", null),
        ("Address.SubStreet", null),
        ("Address.City", null),
        ("Address.State", null),
        ("Address.PostalCode", null),
        ("Contact", ContactTypes),
        ("CustomField", CustomFields),
        ("Promotion", null),
        (CompanyTarget, null),
    ];

    public static readonly IReadOnlyList<string> MatchOnOptions =
        ["Name", "Phone", "Email", "Address", "PostalCode"];

    /// <summary>
    /// The merge lists share "overwrite" but differ in members and order: contacts have no
    /// "skipIfExists", and addresses and custom fields have no "appendNew".
    /// </summary>
    public static readonly IReadOnlyList<string> AddressMergeStrategies =
        ["skipIfExists", "overwrite"];

    public static readonly IReadOnlyList<string> ContactsMergeStrategies =
        ["appendNew", "overwrite"];

    public static readonly IReadOnlyList<string> CustomFieldsMergeStrategies =
        ["overwrite", "skipIfExists"];

    /// <summary>
    /// These are plain strings, so renaming one changes what the editor offers.
    /// </summary>
    public static readonly IReadOnlyList<string> AuthTypes =
        ["hmacJwt", "sharedSecret"];
}
