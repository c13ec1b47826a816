namespace Galtaro.Common.ServiceBus;

/// <summary>
/// Service for scheduling and canceling messages on Azure Service Bus queues.
/// Used for scheduled job execution (e.g., sales task reminders).
/// </summary>
public interface IMessageBusService
{
    /// <summary>
    /// Sends a message to a queue, optionally scheduled for future delivery.
    /// </summary>
    /// <param name="queueName">The target queue name.</param>
    /// <param name="message">JSON message body.</param>
    /// <param name="scheduledTime">When to deliver (null for immediate delivery).</param>
    /// <returns>The Service Bus sequence number (save this to cancel the message later).</returns>
    Task<long> SendMessageAsync(string queueName, string message, DateTimeOffset? scheduledTime);

    /// <summary>
    /// Cancels a previously scheduled message by its sequence number.
    /// </summary>
    /// <param name="queueName">The queue name.</param>
    /// <param name="messageId">The Service Bus sequence number from SendMessageAsync.</param>
    Task CancelScheduledMessageAsync(string queueName, long messageId);
}
