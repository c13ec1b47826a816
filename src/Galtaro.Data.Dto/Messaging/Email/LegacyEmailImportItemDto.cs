namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// One persisted import-log row, projected for the read-only UI.
/// </summary>
/// <param name="Address">The mail address this row evaluated.</param>
/// <param name="Host">The resolved host, or a sentinel like <c>deferred/system</c>.</param>
/// <param name="OwnerUserId">The personal channel's user, when one was attributed.</param>
/// <param name="Outcome">The evaluation outcome.</param>
/// <param name="ChannelId">The channel written or found; <c>null</c> for skips/deferrals.</param>
/// <param name="Scope">The import scope the row was evaluated under — <c>"all"</c> or <c>"system"</c>.</param>
/// <param name="CompanyId">The creating company; <c>null</c> for the system channel.</param>
/// <param name="OwnerEmail">The resolved owner account's email address — <c>null</c> for the system channel.</param>
public sealed record LegacyEmailImportItemDto(
    string Address,
    string? Host,
    int? OwnerUserId,
    string Outcome,
    int? ChannelId = null,
    string? Scope = null,
    int? CompanyId = null,
    string? OwnerEmail = null);
