/*
 * Holds immutable configuration records for webhook integrations: outbound credentials,
 * opportunity and external-key mapping, IME adapter settings, notification, inbound auth and event
 * settings. Most are plain data with init-only properties and non-null defaults. Only the outbound
 * record has logic, where MatchCancelReason relies on EffectiveCancelReasons, which uses the
 * tenant's cancel-reason list or the shared built-in default.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Galtaro.Data.Dto.Webhook;

/// <summary>
/// Outbound Adaptix integration configuration.
/// </summary>
public sealed record AdaptixOutboundConfigDto
{
    public string BaseUrl { get; init; } = string.Empty;
    public string ClientId { get; init; } = string.Empty;
    public string ClientSecret { get; init; } = string.Empty;
    public string PVendorNumber { get; init; } = string.Empty;
    public string MVendorNumber { get; init; } = string.Empty;
    public bool Enabled { get; init; } = true;
    public List<int> AppointmentEventTypeIds { get; init; } = new();
    /// <summary>
    /// Optional cancel-reason allow-list. Empty falls back to <see cref="DefaultCancelReasons"/>.
    /// </summary>
    public List<string> CancelReasons { get; init; } = new();

    /// <summary>The effective allow-list — per-tenant overrides, else the built-in default.</summary>
    public IReadOnlyList<string> EffectiveCancelReasons()
    {
        // Whitespace-only entries are dropped and the rest are trimmed, so a list such as ["", "
        // "] counts as empty and falls back to the default. The list is rebuilt on every call.
        var list = CancelReasons.Where(r => !string.IsNullOrWhiteSpace(r)).Select(r => r.Trim()).ToList();
        // The fallback returns the shared static instance itself, not a copy.
        return list.Count > 0 ? list : DefaultCancelReasons;
    }

    /// <summary>Matches a cancelation reason to an allowed value (case-insensitive), or null.</summary>
    public string? MatchCancelReason(string? reason)
    {
        if (string.IsNullOrWhiteSpace(reason)) return null;
        // Returns the allow-list's own spelling rather than the caller's text, so " price " yields
        // "Price". A reason that is null, empty or whitespace-only never matches, even against an
        // allow-list entry.
        return EffectiveCancelReasons()
            .FirstOrDefault(r => string.Equals(r, reason.Trim(), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Every instance shares this list and EffectiveCancelReasons returns it directly, so it is
    /// backed by an ImmutableArray that can't be changed.
    /// </summary>
    public static readonly IReadOnlyList<string> DefaultCancelReasons = ImmutableArray.Create(
        "Already Purchased", "Bad Phone Number", "No Contact Made", "Credit Reject",
        "No Longer Interested", "Do not Call", "Duplicate", "Wrong Service/Out of Scope",
        "Price", "Sit/No Sell");
}

public sealed record WebhookOpportunityDto
{
    public int PipelineId { get; init; }
    public string Provider { get; init; } = string.Empty;
    public string StatusSource { get; init; } = string.Empty;
    public string NotificationIdSource { get; init; } = string.Empty;
}

public static class WebhookAdapters
{
    public const string Ime = "ime";

    /// <summary>
    /// Holds every adapter constant declared in this class, which is only Ime.
    /// </summary>
    public static readonly IReadOnlyList<string> All = ImmutableArray.Create(Ime);
}

public sealed record WebhookExternalKeyDto
{
    public string Source { get; init; } = string.Empty;
    public int CustomFieldId { get; init; }
}

/// <summary>
/// IME adapter configuration: credentials and routing filter.
/// </summary>
public sealed record ImeAdapterConfigDto
{
    public string BaseUrl { get; init; } = string.Empty;
    public string Username { get; init; } = string.Empty;
    public string Password { get; init; } = string.Empty;
    public List<int> AffiliateIds { get; init; } = new();
    public List<string> IgnoreTypes { get; init; } = new();
}

public sealed record WebhookNotifyDto
{
    public List<string> To { get; init; } = new();
    public string Subject { get; init; } = string.Empty;
    public string? From { get; init; }
}

public sealed record WebhookInboundAuthDto
{
    public string Type { get; init; } = "hmacJwt";
    public string Header { get; init; } = "Authorization";
    public string Subject { get; init; } = string.Empty;
    public string ActiveKey { get; init; } = string.Empty;
    public string FutureKey { get; init; } = string.Empty;
}

public sealed record WebhookEventConfigDto
{
    public int EventTypeId { get; init; }
    public int EventRoleId { get; init; }
    public string NameTemplate { get; init; } = "Webhook Submission - {FirstName} {LastName}";
}
