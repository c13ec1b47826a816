namespace Galtaro.Data.Dto.Webhook;

/// <summary>Result of a webhook intake match (EntityMatch.Process).</summary>
public sealed record WebhookIntakeResultDto
{
    /// <summary>
    /// IsNew is about the entity. IsRepeat below is about the opportunity, so the two flags vary
    /// independently.
    /// </summary>
    public int EntityId { get; init; }
    public bool IsNew { get; init; }
    public string? Error { get; init; }

    /// <summary>Echo of the partner's GUid (EntityMatch.GetGuid) — their per-call ID. Empty when no Guid mapped.</summary>
    public string? ExternalId { get; init; }

    /// <summary>True when the payload existed and no new opportunity was created (fresh-lead unfulfilled count bumped instead).</summary>
    public bool IsRepeat { get; init; }

    /// <summary>OpportunityStatusUpdate.Opportunities.Id of the created opportunity. Null for repeats.</summary>
    public int? OpportunityId { get; init; }

    /// <summary>On repeats: the source row's unfulfilled count after the bump (0 = SIMPLE repeat, &gt;0 = WORKFLOW repeat outcome).</summary>
    public int OpportunityMoves { get; init; }
}
