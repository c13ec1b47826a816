/*
 * Describes one SMS credit purchase submission: tenant, entity, block count, attempt id, expected
 * total and payment payload.
 */
using System;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public record BuySmsCreditsPostRequestDto
{
    public int TenantId
    {
        get;
        init;
    }

    public int EntityId
    {
        get;
        init;
    }

    public int Blocks
    {
        get;
        init;
    }

    public Guid AttemptId
    {
        get;
        init;
    }

    public decimal Total
    {
        get;
        init;
    }

    /// <summary>
    /// The property has an interface type, so PaymentPayloadConverter handles its JSON; when unset
    /// it holds a PaymentProcessCash.
    /// </summary>
    [JsonConverter(typeof(PaymentPayloadConverter))]
    public IPaymentPayload PaymentPayload
    {
        get; set;
    } = new PaymentProcessCash();
}
