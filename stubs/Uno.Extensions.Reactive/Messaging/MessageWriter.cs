// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: turns the updates of a feed into messages.
using System.Threading.Channels;
using Uno.Extensions.Reactive.Events;

namespace Uno.Extensions.Reactive.Messaging;

/// <summary>Writes each update of a feed as a <see cref="Message{T}"/>.</summary>
internal sealed class MessageWriter<T>(ChannelWriter<Message<T>> writer) : IFeedObserver<T>
{
	public void OnUpdate(bool hasValue, T value, bool isLoading, Exception? error)
		=> writer.TryWrite(new Message<T>(hasValue, value, isLoading, error));
}
