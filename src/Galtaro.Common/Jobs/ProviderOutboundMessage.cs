namespace Galtaro.Common.Jobs;

/// <summary>
/// Service Bus message that asks the provider service to reconcile pending outbound provider keys.
/// Sent to the provider-outbound queue.
/// </summary>
/// <param name="TenantKey">Tenant that owns the outbound provider reconciliation work.</param>
public sealed record ProviderOutboundMessage(string TenantKey)
{
}
