using System.Text.Json;
using System.Text.Json.Serialization;
using Azure.Messaging.ServiceBus;

namespace Galtaro.Common.Documents;

/// <summary>
/// Service Bus queue message for the blob-backfill workers: the tenant, the entity and
/// the ids of its documents to backfill. The message carries only identity.
/// </summary>
public record DocumentBackfillMessage(
    string TenantKey,
    int EntityId,
    IReadOnlyList<int> DocumentIds);
