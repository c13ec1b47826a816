// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: Feed.Combine.
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Sources;

namespace Uno.Extensions.Reactive.Operators;

/// <summary>
/// Follows several feeds and publishes <c>combine(values)</c> once every one of them has a value, and again each
/// time one of them changes. Loading while any source loads; failed while any source failed.
/// </summary>
internal sealed class CombineFeed<TResult> : FeedSource<TResult>
{
	private readonly ICombineInput[] _inputs;
	private readonly Func<object?[], TResult> _combine;
	private readonly object _gate = new();
	private readonly object _publishGate = new();
	private readonly (bool HasValue, object? Value, bool IsLoading, Exception? Error)[] _slots;
	private IDisposable[]? _subscriptions;
	private bool _activating;

	public CombineFeed(Func<object?[], TResult> combine, params ICombineInput[] inputs)
	{
		_inputs = inputs;
		_combine = combine;
		_slots = new (bool, object?, bool, Exception?)[inputs.Length];
	}

	protected override void Activate()
	{
		lock (_gate)
		{
			_activating = true;
		}
		var subscriptions = new IDisposable[_inputs.Length];
		for (var i = 0; i < _inputs.Length; i++)
		{
			var index = i;
			subscriptions[i] = _inputs[i].Subscribe((hasValue, value, isLoading, error) => OnInput(index, hasValue, value, isLoading, error));
		}
		lock (_gate)
		{
			_subscriptions = subscriptions;
			_activating = false;
		}
		Recompute();
	}

	protected override void Deactivate()
	{
		var subscriptions = Interlocked.Exchange(ref _subscriptions, null);
		if (subscriptions is not null)
		{
			foreach (var subscription in subscriptions)
			{
				subscription.Dispose();
			}
		}
	}

	public override void Refresh()
	{
		foreach (var input in _inputs)
		{
			input.Refresh();
		}
	}

	private void OnInput(int index, bool hasValue, object? value, bool isLoading, Exception? error)
	{
		lock (_gate)
		{
			_slots[index] = (hasValue, value, isLoading, error);
			if (_activating)
			{
				return;
			}
		}
		Recompute();
	}

	// One recompute at a time, publish included: two inputs changing on two threads could otherwise publish their
	// snapshots in the reverse order, leaving the older combination as the feed's value.
	private void Recompute()
	{
		lock (_publishGate)
		{
			RecomputeCore();
		}
	}

	private void RecomputeCore()
	{
		(bool HasValue, object? Value, bool IsLoading, Exception? Error)[] slots;
		lock (_gate)
		{
			slots = ((bool, object?, bool, Exception?)[])_slots.Clone();
		}
		var error = slots.Select(s => s.Error).FirstOrDefault(e => e is not null);
		if (error is not null)
		{
			PublishError(error, fromSource: true);
		}
		else if (slots.Any(s => s.IsLoading))
		{
			PublishLoading();
		}
		else if (slots.All(s => s.HasValue))
		{
			TResult result;
			try
			{
				result = _combine(slots.Select(s => s.Value).ToArray());
			}
			catch (Exception e)
			{
				PublishError(e);
				return;
			}
			PublishValue(result);
		}
		else
		{
			PublishNone();
		}
	}
}

/// <summary>One (typed) input of a <see cref="CombineFeed{TResult}"/>.</summary>
internal interface ICombineInput
{
	IDisposable Subscribe(Action<bool, object?, bool, Exception?> onUpdate);

	void Refresh();
}

internal sealed class CombineInput<T>(IFeed<T> feed) : ICombineInput
{
	public IDisposable Subscribe(Action<bool, object?, bool, Exception?> onUpdate) => feed.Subscribe(new Adapter(onUpdate));

	public void Refresh() => feed.Refresh();

	private sealed class Adapter(Action<bool, object?, bool, Exception?> onUpdate) : IFeedObserver<T>
	{
		public void OnUpdate(bool hasValue, T value, bool isLoading, Exception? error) => onUpdate(hasValue, value, isLoading, error);
	}
}
