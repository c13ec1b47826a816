using System;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

/// <summary>
/// POST request DTO for buying additional AI credits on the customer's subscription.
/// </summary>
public record BuyAiCreditsPostRequestDto
{
    /// <summary>The customer's tenant; pairs with <see cref="EntityId"/>.</summary>
    public int TenantId { get; init; }

    /// <summary>The customer's entity id; pairs with <see cref="TenantId"/>.</summary>
    public int EntityId { get; init; }

    /// <summary>How many AI-credit blocks the customer is buying (1..cap-checked per period).</summary>
    public int Blocks { get; init; }

    /// <summary>Client-generated idempotency key; a duplicate press returns the prior tranxid instead of double-charging.</summary>
    public Guid AttemptId { get; init; }

    /// <summary>The total the customer agreed to pay; must match the server's computed total or the request is rejected.</summary>
    public decimal Total { get; init; }

    /// <summary>The structured card info / stored payment account pick collected by the checkout modal.</summary>
    [JsonConverter(typeof(PaymentPayloadConverter))]
    public IPaymentPayload PaymentPayload { get; set; } = new PaymentProcessCash();
}
