// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: State.Value / Empty / Async / FromFeed and
// ListState.FromFeed.
using System.Collections.Immutable;
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Utils;

namespace Uno.Extensions.Reactive.Sources;

/// <summary>
/// A settable feed. Its first value comes from a provider, an async loader, a source feed (which it then follows:
/// each new value of the source replaces the state's value), or nothing (empty).
/// A local update wins over a load still running.
/// </summary>
internal class StateSource<T> : FeedSource<T>, IState<T>, IFeedObserver<T>
{
	private readonly object _gate = new();
	private Func<T>? _initial;
	private readonly AsyncLoad<T>? _load;
	private readonly IFeed<T>? _source;
	private IDisposable? _sourceSubscription;
	private bool _disposed;

	protected StateSource(Func<T>? initial, AsyncFunc<T>? loader, IFeed<T>? source)
	{
		_initial = initial;
		_load = loader is null ? null : new AsyncLoad<T>(loader);
		_source = source;
		if (_load is not null)
		{
			_load.Run(PublishLoading, PublishValue, e => PublishError(e));
		}
	}

	public static StateSource<T> Value(Func<T> valueProvider) => new(valueProvider, null, null);

	public static StateSource<T> Empty() => new(null, null, null);

	public static StateSource<T> Async(AsyncFunc<T> loader) => new(null, loader, null);

	public static StateSource<T> FromFeed(IFeed<T> source) => new(null, null, source);

	protected override void Activate()
	{
		EnsureInitialValue();
		if (_source is not null)
		{
			var subscription = _source.Subscribe(this);
			lock (_gate)
			{
				if (_disposed)
				{
					subscription.Dispose();
					return;
				}
				_sourceSubscription = subscription;
			}
		}
	}

	protected override void Deactivate()
	{
		IDisposable? subscription;
		lock (_gate)
		{
			subscription = _sourceSubscription;
			_sourceSubscription = null;
		}
		subscription?.Dispose();
	}

	public override void Refresh() => _source?.Refresh();

	public ValueTask Update(Func<T?, T?> updater, CancellationToken ct)
	{
		ct.ThrowIfCancellationRequested();
		EnsureInitialValue();
		_load?.Cancel();
		PublishUpdate(updater);
		return ValueTask.CompletedTask;
	}

	void IFeedObserver<T>.OnUpdate(bool hasValue, T value, bool isLoading, Exception? error)
	{
		if (error is not null)
		{
			PublishError(error, fromSource: true);
		}
		else if (isLoading)
		{
			PublishLoading();
		}
		else if (hasValue)
		{
			PublishValue(value);
		}
		else
		{
			PublishNone();
		}
	}

	public ValueTask DisposeAsync()
	{
		lock (_gate)
		{
			_disposed = true;
		}
		_load?.Cancel();
		Deactivate();
		return ValueTask.CompletedTask;
	}

	private void EnsureInitialValue()
	{
		Func<T>? initial;
		lock (_gate)
		{
			initial = _initial;
			_initial = null;
		}
		if (initial is not null)
		{
			PublishValue(initial());
		}
	}
}

/// <summary>A state of a list.</summary>
internal sealed class ListStateSource<T> : StateSource<IImmutableList<T>>, IListState<T>
{
	private ListStateSource(IFeed<IImmutableList<T>> source)
		: base(null, null, source)
	{
	}

	public static ListStateSource<T> FromFeed(IListFeed<T> source) => new(source);
}

/// <summary>Exposes a feed of lists as a list feed.</summary>
internal sealed class ListFeedAdapter<T>(IFeed<IImmutableList<T>> source) : IListFeed<T>, ISignal<Message<IImmutableList<T>>>
{
	public IDisposable Subscribe(IFeedObserver<IImmutableList<T>> observer) => source.Subscribe(observer);

	public void Refresh() => source.Refresh();
}
