using Azure.Messaging.ServiceBus;

namespace Galtaro.Common.ServiceBus;

/// <summary>
/// Wraps one or more <see cref="ServiceBusSender"/> instances behind the
/// <see cref="IMessageBusService"/> abstraction consumers depend on. The set of
/// senders is fixed at construction (the queues are configured once at startup),
/// and each send resolves the sender for its queue by name.
/// </summary>
public class MessageBusService : IMessageBusService, IAsyncDisposable
{
    private readonly Dictionary<string, ServiceBusSender> _serviceBusSenders;
    // Senders sharing a connection string share one ServiceBusClient; we keep
    // them so the client is disposed once instead of leaking one per sender.
    private readonly List<ServiceBusClient> _clients;

    /// <summary>
    /// Clients are keyed by the exact connection string, so two spellings of the same namespace get
    /// separate clients.
    /// </summary>
    public MessageBusService(IEnumerable<QueueConfiguration> queueConfigurations)
    {
        _serviceBusSenders = new Dictionary<string, ServiceBusSender>();
        var clientsByConnectionString = new Dictionary<string, ServiceBusClient>();

        foreach (var queueConfiguration in queueConfigurations)
        {
            if (!clientsByConnectionString.TryGetValue(queueConfiguration.ConnectionString, out var client))
            {
                client = new ServiceBusClient(queueConfiguration.ConnectionString);
                clientsByConnectionString[queueConfiguration.ConnectionString] = client;
            }

            // Queue names are matched case-sensitively here and in every later lookup.
            _serviceBusSenders[queueConfiguration.QueueName] = client.CreateSender(queueConfiguration.QueueName);
        }

        _clients = new List<ServiceBusClient>(clientsByConnectionString.Values);
    }

    public async Task<long> SendMessageAsync(string queueName, string message, DateTimeOffset? scheduledTime)
    {
        // An unknown queue throws before any message is built, so nothing is sent or scheduled.
        if (!_serviceBusSenders.TryGetValue(queueName, out var sender))
        {
            throw new InvalidOperationException(
                $"No Service Bus sender is registered for queue '{queueName}'. " +
                "Add it to the QueueConfiguration set (Program.cs) — the message was NOT sent.");
        }

        var serviceBusMessage = new ServiceBusMessage(System.Text.Encoding.UTF8.GetBytes(message));
        if (scheduledTime.HasValue)
        {
            // The returned sequence number is the id CancelScheduledMessageAsync takes to cancel
            // this message.
            return await sender.ScheduleMessageAsync(serviceBusMessage, scheduledTime.Value);
        }

        await sender.SendMessageAsync(serviceBusMessage);
        // No sequence number is assigned for non-scheduled sends.
        return -1;
    }

    public async Task CancelScheduledMessageAsync(string queueName, long messageId)
    {
        if (!_serviceBusSenders.TryGetValue(queueName, out var sender))
        {
            throw new InvalidOperationException(
                $"No Service Bus sender is registered for queue '{queueName}'; " +
                $"cannot cancel scheduled message {messageId} (BE-04).");
        }

        // messageId must be a sequence number returned from a scheduled send.
        await sender.CancelScheduledMessageAsync(messageId);
    }

    public async ValueTask DisposeAsync()
    {
        // Senders are created from the clients, so they are disposed first and the clients after.
        foreach (var sender in _serviceBusSenders.Values)
        {
            await sender.DisposeAsync();
        }

        foreach (var client in _clients)
        {
            await client.DisposeAsync();
        }
    }
}

public class QueueConfiguration
{
    public string ConnectionString { get; set; } = string.Empty;
    public string QueueName { get; set; } = string.Empty;
}
