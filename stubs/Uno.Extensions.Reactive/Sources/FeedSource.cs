// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the common core of the stand-in's feeds.
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Logging;

namespace Uno.Extensions.Reactive.Sources;

/// <summary>
/// Holds the current snapshot of a feed (value / loading / error) and tells its observers of each change.
/// The feed starts (<see cref="Activate"/>) when first observed and stops (<see cref="Deactivate"/>) when the last
/// observer leaves, so derived feeds of a dead view model stop following their sources.
/// </summary>
internal abstract class FeedSource<T> : IFeed<T>, ISignal<Message<T>>
{
	private readonly object _gate = new();
	private readonly List<Observer> _observers = new();
	private long _version;
	private bool _hasValue;
	private T _value = default!;
	private bool _isLoading;
	private Exception? _error;
	private bool _active;

	internal (long Version, bool HasValue, T Value, bool IsLoading, Exception? Error) Snapshot
	{
		get
		{
			lock (_gate)
			{
				return (_version, _hasValue, _value, _isLoading, _error);
			}
		}
	}

	public IDisposable Subscribe(IFeedObserver<T> observer)
	{
		bool activate;
		lock (_gate)
		{
			activate = !_active;
			_active = true;
		}
		if (activate)
		{
			Activate();
		}

		var entry = new Observer(observer);
		(long, bool, T, bool, Exception?) snapshot;
		lock (_gate)
		{
			_observers.Add(entry);
			snapshot = (_version, _hasValue, _value, _isLoading, _error);
		}
		entry.Deliver(snapshot);
		return new Subscription(this, entry);
	}

	public virtual void Refresh()
	{
	}

	/// <summary>Called when the first observer arrives.</summary>
	protected virtual void Activate()
	{
	}

	/// <summary>Called when the last observer leaves.</summary>
	protected virtual void Deactivate()
	{
	}

	protected void PublishValue(T value) => Publish(true, value, false, null, keepValue: false);

	protected void PublishNone() => Publish(false, default!, false, null, keepValue: false);

	protected void PublishLoading() => Publish(false, default!, true, null, keepValue: true);

	/// <summary>Publishes a failure; <paramref name="fromSource"/> true for one passed on from a source feed (logged there).</summary>
	protected void PublishError(Exception error, bool fromSource = false)
	{
		if (!fromSource)
		{
			ReactiveLogging.For(GetType()).LogWarning(error, "A feed failed to load its value.");
		}
		Publish(false, default!, false, error, keepValue: true);
	}

	/// <summary>Sets the value from <paramref name="updater"/> unless the feed changed meanwhile (then retries).</summary>
	protected void PublishUpdate(Func<T?, T?> updater)
	{
		while (true)
		{
			var (version, hasValue, value, _, _) = Snapshot;
			var updated = updater(hasValue ? value : default);
			Observer[] observers;
			(long, bool, T, bool, Exception?) snapshot;
			lock (_gate)
			{
				if (_version != version)
				{
					continue;
				}
				snapshot = Commit(true, updated!, false, null, keepValue: false, out observers);
			}
			Notify(observers, snapshot);
			return;
		}
	}

	private void Publish(bool hasValue, T value, bool isLoading, Exception? error, bool keepValue)
	{
		Observer[] observers;
		(long, bool, T, bool, Exception?) snapshot;
		lock (_gate)
		{
			snapshot = Commit(hasValue, value, isLoading, error, keepValue, out observers);
		}
		Notify(observers, snapshot);
	}

	private (long, bool, T, bool, Exception?) Commit(bool hasValue, T value, bool isLoading, Exception? error, bool keepValue, out Observer[] observers)
	{
		_version++;
		if (!keepValue)
		{
			_hasValue = hasValue;
			_value = value;
		}
		_isLoading = isLoading;
		_error = error;
		observers = _observers.ToArray();
		return (_version, _hasValue, _value, _isLoading, _error);
	}

	private static void Notify(Observer[] observers, (long, bool, T, bool, Exception?) snapshot)
	{
		foreach (var observer in observers)
		{
			observer.Deliver(snapshot);
		}
	}

	private void Remove(Observer entry)
	{
		bool deactivate;
		lock (_gate)
		{
			if (!_observers.Remove(entry))
			{
				return;
			}
			deactivate = _observers.Count == 0 && _active;
			if (deactivate)
			{
				_active = false;
			}
		}
		if (deactivate)
		{
			Deactivate();
		}
	}

	/// <summary>Drops a snapshot older than one already delivered (notifications run outside the lock).</summary>
	private sealed class Observer(IFeedObserver<T> inner)
	{
		private long _lastVersion = -1;

		public void Deliver((long Version, bool HasValue, T Value, bool IsLoading, Exception? Error) snapshot)
		{
			lock (this)
			{
				if (snapshot.Version <= _lastVersion)
				{
					return;
				}
				_lastVersion = snapshot.Version;
			}
			inner.OnUpdate(snapshot.HasValue, snapshot.Value, snapshot.IsLoading, snapshot.Error);
		}
	}

	private sealed class Subscription(FeedSource<T> owner, Observer entry) : IDisposable
	{
		private int _disposed;

		public void Dispose()
		{
			if (Interlocked.Exchange(ref _disposed, 1) == 0)
			{
				owner.Remove(entry);
			}
		}
	}
}
