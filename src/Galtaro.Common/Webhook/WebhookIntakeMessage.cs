namespace Galtaro.Common.Webhook;

/// <summary>
/// Queued inbound webhook: the tenant key it was posted under, the provider
/// name and the raw request body.
/// </summary>
public record WebhookIntakeMessage(string TenantKey, string Provider, string RawBody);
