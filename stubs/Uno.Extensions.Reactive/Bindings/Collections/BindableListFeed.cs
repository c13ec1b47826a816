// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: a list state that bindings see as a collection.
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using Uno.Extensions.Reactive.Dispatching;
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Sources;

namespace Uno.Extensions.Reactive.Bindings.Collections;

/// <summary>
/// An <see cref="ObservableCollection{T}"/> (what an ItemsControl binds to) that mirrors a list state, on the UI
/// thread of its creator; it is also the list state itself, so the view model's list property can hold it.
/// </summary>
public sealed class BindableListFeed<T> : ObservableCollection<T>, IListState<T>
{
	private readonly IListState<T> _state;
	private readonly UiDispatcher _dispatcher = UiDispatcher.ForCurrentThread();
	private readonly IDisposable _subscription;

	internal BindableListFeed(string propertyName, IListFeed<T> source)
	{
		PropertyName = propertyName;
		_state = source as IListState<T> ?? ListStateSource<T>.FromFeed(source);
		_subscription = _state.Subscribe(new Mirror(this));
	}

	internal string PropertyName { get; }

	public IDisposable Subscribe(IFeedObserver<IImmutableList<T>> observer) => _state.Subscribe(observer);

	public void Refresh() => _state.Refresh();

	public ValueTask Update(Func<IImmutableList<T>?, IImmutableList<T>?> updater, CancellationToken ct) => _state.Update(updater, ct);

	public ValueTask DisposeAsync()
	{
		_subscription.Dispose();
		return ValueTask.CompletedTask;
	}

	private void Sync(IImmutableList<T> items)
	{
		var comparer = EqualityComparer<T>.Default;
		var common = Math.Min(Count, items.Count);
		for (var i = 0; i < common; i++)
		{
			if (!comparer.Equals(this[i], items[i]))
			{
				this[i] = items[i];
			}
		}
		while (Count > items.Count)
		{
			RemoveAt(Count - 1);
		}
		for (var i = Count; i < items.Count; i++)
		{
			Add(items[i]);
		}
	}

	private sealed class Mirror(BindableListFeed<T> owner) : IFeedObserver<IImmutableList<T>>
	{
		public void OnUpdate(bool hasValue, IImmutableList<T> value, bool isLoading, Exception? error)
		{
			if (isLoading || error is not null)
			{
				return;
			}
			var items = hasValue && value is not null ? value : ImmutableList<T>.Empty;
			owner._dispatcher.Run(() => owner.Sync(items));
		}
	}
}
