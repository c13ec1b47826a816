using System;

namespace Galtaro.Data.Dto.ESignature;

/// <summary>
/// Request body that fills the entity-level e-signature document tokens: the
/// entity's stored name plus the signer's recipient details and today's date,
/// the entity-slice sibling of <see cref="EventDocumentFields"/> (ENT-012).
/// These are passed as document prefill fields sent with the existing
/// ESignature send flow (SigningState.PrefillFields); the provider creates the
/// document from its stored template and applies the prefill before
/// distribution.
/// </summary>
public record EntityDocumentFields(string EntityName, string RecipientName, string RecipientEmail, DateOnly Today);
