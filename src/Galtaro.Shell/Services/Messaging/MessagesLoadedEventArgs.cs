namespace Galtaro.Shell.Services.Messaging;

/// <summary>A page of messages was loaded; <see cref="Reason"/> tells the message view how to scroll.</summary>
public sealed class MessagesLoadedEventArgs(MessageScrollReason reason) : EventArgs
{
    public MessageScrollReason Reason { get; } = reason;
}
