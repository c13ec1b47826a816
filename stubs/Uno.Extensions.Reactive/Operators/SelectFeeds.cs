// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: Select / SelectAsync.
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Sources;

namespace Uno.Extensions.Reactive.Operators;

/// <summary>Follows a source feed and publishes <c>selector(value)</c> for each of its values.</summary>
internal sealed class SelectFeed<TSource, TResult>(IFeed<TSource> source, Func<TSource, TResult> selector)
	: FeedSource<TResult>, IFeedObserver<TSource>
{
	private IDisposable? _subscription;

	protected override void Activate() => _subscription = source.Subscribe(this);

	protected override void Deactivate() => Interlocked.Exchange(ref _subscription, null)?.Dispose();

	public override void Refresh() => source.Refresh();

	void IFeedObserver<TSource>.OnUpdate(bool hasValue, TSource value, bool isLoading, Exception? error)
	{
		if (error is not null)
		{
			PublishError(error, fromSource: true);
		}
		else if (isLoading)
		{
			PublishLoading();
		}
		else if (!hasValue)
		{
			PublishNone();
		}
		else
		{
			TResult result;
			try
			{
				result = selector(value);
			}
			catch (Exception e)
			{
				PublishError(e);
				return;
			}
			PublishValue(result);
		}
	}
}

/// <summary>
/// Follows a source feed and runs the async <c>selector</c> for each of its values; a new source value cancels a
/// selector still running. Refresh runs the selector again on the last source value.
/// </summary>
internal sealed class SelectAsyncFeed<TSource, TResult>(IFeed<TSource> source, AsyncFunc<TSource, TResult> selector)
	: FeedSource<TResult>, IFeedObserver<TSource>
{
	private readonly object _gate = new();
	private IDisposable? _subscription;
	private CancellationTokenSource? _running;
	private (bool HasValue, TSource Value) _last;

	protected override void Activate() => _subscription = source.Subscribe(this);

	protected override void Deactivate()
	{
		Interlocked.Exchange(ref _subscription, null)?.Dispose();
		Interlocked.Exchange(ref _running, null)?.Cancel();
	}

	public override void Refresh()
	{
		(bool HasValue, TSource Value) last;
		lock (_gate)
		{
			last = _last;
		}
		if (last.HasValue)
		{
			Run(last.Value);
		}
	}

	void IFeedObserver<TSource>.OnUpdate(bool hasValue, TSource value, bool isLoading, Exception? error)
	{
		if (error is not null)
		{
			Interlocked.Exchange(ref _running, null)?.Cancel();
			PublishError(error, fromSource: true);
		}
		else if (isLoading)
		{
			PublishLoading();
		}
		else if (!hasValue)
		{
			lock (_gate)
			{
				_last = default;
			}
			Interlocked.Exchange(ref _running, null)?.Cancel();
			PublishNone();
		}
		else
		{
			lock (_gate)
			{
				_last = (true, value);
			}
			Run(value);
		}
	}

	private async void Run(TSource value)
	{
		var cts = new CancellationTokenSource();
		Interlocked.Exchange(ref _running, cts)?.Cancel();
		PublishLoading();
		try
		{
			var result = await selector(value, cts.Token);
			if (!cts.IsCancellationRequested)
			{
				PublishValue(result);
			}
		}
		catch (OperationCanceledException) when (cts.IsCancellationRequested)
		{
		}
		catch (Exception e)
		{
			if (!cts.IsCancellationRequested)
			{
				PublishError(e);
			}
		}
		finally
		{
			Interlocked.CompareExchange(ref _running, null, cts);
		}
	}
}
