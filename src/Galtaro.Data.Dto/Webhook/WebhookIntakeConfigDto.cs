/*
 * Describes how one webhook provider is handled, as a record that extends the shared entity intake
 * base: its event, field mappings, company skip conditions, inbound auth, notification, adapter
 * name and adapter-specific settings.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.Webhook
{
    /// <summary>
    /// Typed shape of a webhook provider's config.
    /// </summary>
    public sealed record WebhookIntakeConfigDto : EntityIntakeConfigBase
    {
        /// <summary>
        /// Event has no default, so it is null unless set.
        /// </summary>
        public WebhookEventConfigDto Event { get; init; }
        /// <summary>
        /// Mappings and CompanySkipWhen default to empty lists, so they can be iterated without a
        /// null check.
        /// </summary>
        public List<WebhookFieldMappingDto> Mappings { get; init; } = new();
        public List<WebhookPayloadConditionDto> CompanySkipWhen { get; init; } = new();
        public WebhookInboundAuthDto? Auth { get; init; }
        public WebhookNotifyDto? Notify { get; init; }
        public string? Adapter { get; init; }
        public ImeAdapterConfigDto? Ime { get; init; }
        public WebhookExternalKeyDto? ExternalKey { get; init; }
        public WebhookOpportunityDto? Opportunity { get; init; }
        public AdaptixOutboundConfigDto? Adaptix { get; init; }
    }
}
