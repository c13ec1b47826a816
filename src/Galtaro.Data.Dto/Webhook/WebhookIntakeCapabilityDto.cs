using System.Collections.Generic;

namespace Galtaro.Data.Dto.Webhook
{
    /// <summary>
    /// Intake configuration, per provider.
    /// </summary>
    public sealed record WebhookIntakeCapabilityDto()
    {
        /// <summary>
        /// Keyed by provider name with the default comparer, so lookups are case-sensitive.
        /// </summary>
        public Dictionary<string, WebhookIntakeConfigDto> Providers { get; init; } = new();
    }
}
