// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the feed, state and command contracts
// that the project uses.
using System.Collections.Immutable;
using System.ComponentModel;
using System.Windows.Input;
using Uno.Extensions.Reactive.Events;

namespace Uno.Extensions.Reactive;

/// <summary>A source of messages (the project only names it in casts).</summary>
public interface ISignal<out T>
{
}

/// <summary>An asynchronous, observable value.</summary>
/// <remarks>Covariant, so that a feed of a collection can be used where a feed of one of its interfaces is expected.</remarks>
public interface IFeed<out T>
{
	/// <summary>Observes the feed; the current snapshot is delivered at once. Disposing the result stops observing.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	IDisposable Subscribe(IFeedObserver<T> observer);

	/// <summary>Loads the feed again (re-runs its loader or asks its sources to).</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	void Refresh();
}

/// <summary>A feed that holds a value which can be changed.</summary>
public interface IState<T> : IFeed<T>, IAsyncDisposable
{
	/// <summary>Replaces the value by the result of <paramref name="updater"/> (given the current value, default when none) and tells the observers.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	ValueTask Update(Func<T?, T?> updater, CancellationToken ct);
}

/// <summary>A feed of a list of items.</summary>
public interface IListFeed<T> : IFeed<IImmutableList<T>>
{
}

/// <summary>A state of a list of items.</summary>
public interface IListState<T> : IListFeed<T>, IState<IImmutableList<T>>
{
}

/// <summary>An <see cref="ICommand"/> that runs an asynchronous handler.</summary>
public interface IAsyncCommand : ICommand
{
}

/// <summary>One update of a feed.</summary>
public interface IMessage
{
	/// <summary>Whether the feed has a value.</summary>
	bool HasValue { get; }

	/// <summary>The value (default when <see cref="HasValue"/> is false).</summary>
	object? Value { get; }

	/// <summary>Whether the feed is loading.</summary>
	bool IsLoading { get; }

	/// <summary>The error of the last load, if any.</summary>
	Exception? Error { get; }
}

/// <summary>One update of a feed of <typeparamref name="T"/>.</summary>
public sealed class Message<T> : IMessage
{
	internal Message(bool hasValue, T value, bool isLoading, Exception? error)
	{
		HasValue = hasValue;
		Current = value;
		IsLoading = isLoading;
		Error = error;
	}

	/// <inheritdoc />
	public bool HasValue { get; }

	/// <summary>The value (default when <see cref="HasValue"/> is false).</summary>
	public T Current { get; }

	/// <inheritdoc />
	public bool IsLoading { get; }

	/// <inheritdoc />
	public Exception? Error { get; }

	object? IMessage.Value => Current;
}

/// <summary>Marks a record whose generated bindable view model is wanted (<c>[ReactiveBindable(false)]</c> opts out).</summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false)]
public sealed class ReactiveBindableAttribute : Attribute
{
	public ReactiveBindableAttribute(bool isEnabled = true) => IsEnabled = isEnabled;

	public bool IsEnabled { get; }
}
