using System;

namespace Galtaro.Data.Dto.ESignature;

/// <summary>
/// Request body that fills the event-level e-signature document tokens:
/// the shared event fields, the arrival customer's stored name, plus the
/// signer's recipient details and today's date (ESignatureHandling.md §4.6).
/// These are passed as document prefill fields sent with the existing
/// ESignature send flow (SigningState.PrefillFields); the provider creates
/// the document from its stored template and applies the prefill before
/// distribution.
/// </summary>
public record EventDocumentFields(
    string EventName,
    DateTime StartDate,
    DateTime EndDate,
    string EntityName,
    string RecipientName,
    string RecipientEmail,
    DateOnly Today);
