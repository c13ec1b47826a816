using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

/// <summary>
/// Data for the buy-AI-credits model shown on the consumer's subscription page.
/// When <see cref="IsAvailable"/> is <c>false</c> the plan has <c>CaEnable = false</c> (or
/// the AI credits bundle is otherwise unavailable) and the caller MUST NOT offer a
/// purchase flow — the server surface 400s on such a POST.
/// </summary>
public record BuyAiCreditsModelDto
{
    /// <summary>False when the plan has CaEnable=false; UI hides the buy flow.</summary>
    public bool IsAvailable { get; init; }

    /// <summary>
    /// Helper text shown when the buy flow is unavailable (e.g. "AI credits are not
    /// available on this plan."). Empty when the flow is offered.
    /// </summary>
    public string UnavailableReason { get; init; } = string.Empty;

    /// <summary>The customer's tenant id; posted back on the buy request.</summary>
    public int TenantId { get; init; }

    /// <summary>Tenant display name shown on the storefront header + receipts.</summary>
    public string TenantName { get; init; } = string.Empty;

    /// <summary>Tenant legal name on printed receipts (may differ from display).</summary>
    public string CompanyName { get; init; } = string.Empty;

    /// <summary>The customer (consumer) entity id; pairs with <see cref="TenantId"/>.</summary>
    public int EntityId { get; init; }

    /// <summary>The consumer's display name (person name or organization DBA).</summary>
    public string ConsumerName { get; init; } = string.Empty;

    /// <summary>Display name of the customer's current plan (informational).</summary>
    public string PlanName { get; init; } = string.Empty;

    /// <summary>The plan's monthly free credit allowance (informational).</summary>
    public int PlanCredits { get; init; }

    /// <summary>AI credits granted per block (informational; matches the bundle price config).</summary>
    public int BlockCredits { get; init; }

    /// <summary>Per-block purchase price; total = Blocks × BlockPrice (informational).</summary>
    public decimal BlockPrice { get; init; }

    /// <summary>The current period id (YYYYMM); pairs with <see cref="CreditsBoughtThisPeriod"/>.</summary>
    public string Period { get; init; } = string.Empty;

    /// <summary>Credits already purchased this period; drives the server-side block cap.</summary>
    public int CreditsBoughtThisPeriod { get; init; }

    /// <summary>True when the customer's account is on HOLD; the UI shows a notice instead of the buy button.</summary>
    public bool IsHeld { get; init; }

    /// <summary>Tenant tax rate; affects the displayed total preview (informational).</summary>
    public decimal TaxRate { get; init; }

    /// <summary>Credit-card surcharge fraction; drives the payment-method UI marker (the server applies the actual fee).</summary>
    public decimal CCFeePercent { get; init; }

    /// <summary>The customer's stored payment accounts scoped to (Tenant, Entity); empty when none on file.</summary>
    public System.Collections.Generic.IReadOnlyList<CustomerPaymentAccountDto> PaymentAccounts { get; init; } = System.Array.Empty<CustomerPaymentAccountDto>();
}
