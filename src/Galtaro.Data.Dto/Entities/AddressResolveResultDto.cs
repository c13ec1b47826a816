namespace Galtaro.Data.Dto.Entities;

using System;
using System.Collections.Generic;

/// <summary>Resolve outcome from POST /api/addresses/{id}/resolve.</summary>
public record AddressResolveResultDto
{
    /// <summary>Address the call was for (echoed back so a pending response can identify the row).</summary>
    public int AddressId { get; init; }

    /// <summary>Suggestions, keyed first when the postal code resolved. Empty when the
    /// call was skipped or when both sources returned zero matches.</summary>
    public IReadOnlyList<AddressCandidateDto> Candidates { get; init; } = Array.Empty<AddressCandidateDto>();

    /// <summary>True when at least one keyed candidate was returned and Google was skipped.</summary>
    public bool MatchesKeyed { get; init; }

    /// <summary>Set when the call was skipped — see <see cref="AddressResolveSkipReasonEnum"/>.
    /// Null when the call ran (Google was hit OR keyed had a match).</summary>
    public AddressResolveSkipReasonEnum? SkipReason { get; init; }

    /// <summary>Optional caller-facing message. Set when the call failed in a non-skip way
    /// (missing API key, auth failure, rate limit, network). Null on success.</summary>
    public string? ErrorMessage { get; init; }

    /// <summary>True when the response carries usable suggestions — either keyed, Google,
    /// or both. The dialog uses this to decide whether to show "Suggestions" + Confirm.</summary>
    public bool HasSuggestion => SkipReason is null && ErrorMessage is null && Candidates.Count > 0;
}
