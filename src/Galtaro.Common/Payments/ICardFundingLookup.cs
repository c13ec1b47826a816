namespace Galtaro.Common.Payments;

/// <summary>
/// Looks up the issuer-reported funding type (credit / debit / prepaid) for a card
/// from a TRUNCATED BIN only. A surcharge is an issuer policy decision: credit may be
/// surcharged; a DEBIT MUST NOT be. Callers pass only the 8-digit BIN
/// (<see cref="Galtaro.Data.Helpers.PaymentHelper.Bin6Length"/> is the legacy fallback)
/// — never a full PAN.
/// </summary>
public interface ICardFundingLookup
{
    /// <summary>
    /// Funding type reported by the issuer for the BIN, or <see cref="CardFundingType.Unknown"/>
    /// when the BIN is unrecognized (caller falls back to static card-type defaulting).
    /// </summary>
    /// <param name="bin8">The 8-digit BIN (BIN8) or its 6-digit legacy fallback.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>The funding type, or <c>null</c> when this provider cannot answer (no
    /// backing data): the caller keeps the prior static/heuristic result — NEVER a
    /// fabricated no-surcharge.</returns>
    Task<CardFundingType?> LookupCardFundingAsync(string bin8, CancellationToken cancellationToken = default);

    /// <summary>
    /// Whether this provider has backing data / a live feed. False for a provider with
    /// nothing to decide from (a stub) — callers keep the prior process-level gate.
    /// </summary>
    bool CanLookupCardFunding { get; }
}

/// <summary>
/// Issuer-reported funding type for a card, keyed by BIN. Kept to the values the
/// app's surcharge policy needs to distinguish (credit vs debit) plus the values the
/// static card-type fallback already models.
/// </summary>
public enum CardFundingType
{
    /// <summary>Unrecognized BIN — caller falls back to static defaulting.</summary>
    Unknown = 0,

    /// <summary>Credit card — eligible for the processing surcharge.</summary>
    Credit = 1,

    /// <summary>Debit card/check card — surcharge PROHIBITED regardless of the static card type.</summary>
    Debit = 2,

    /// <summary>Prepaid card.</summary>
    Prepaid = 3,

    /// <summary>Charge card.</summary>
    Charge = 4,

    /// <summary>Deferred-debit card.</summary>
    DeferredDebit = 5
}
