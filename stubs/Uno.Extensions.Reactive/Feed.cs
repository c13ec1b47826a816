// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the Feed factories and the operators on feeds.
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Threading.Channels;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Messaging;
using Uno.Extensions.Reactive.Operators;
using Uno.Extensions.Reactive.Sources;

namespace Uno.Extensions.Reactive;

/// <summary>Creates feeds and derives feeds from feeds.</summary>
public static class Feed
{
	/// <summary>A feed that runs <paramref name="valueProvider"/> when first observed (and on refresh).</summary>
	public static IFeed<T> Async<T>(AsyncFunc<T> valueProvider) => new AsyncFeed<T>(valueProvider);

	/// <summary>Projects each value of <paramref name="source"/>.</summary>
	public static IFeed<TResult> Select<TSource, TResult>(this IFeed<TSource> source, Func<TSource, TResult> selector)
		=> new SelectFeed<TSource, TResult>(source, selector);

	/// <summary>Projects each value of <paramref name="source"/> asynchronously (a new value cancels a projection still running).</summary>
	public static IFeed<TResult> SelectAsync<TSource, TResult>(this IFeed<TSource> source, AsyncFunc<TSource, TResult> selector)
		=> new SelectAsyncFeed<TSource, TResult>(source, selector);

	/// <summary>Combines feeds: publishes once all have a value, and again whenever one changes.</summary>
	public static IFeed<(T1, T2)> Combine<T1, T2>(this IFeed<T1> feed1, IFeed<T2> feed2)
		=> new CombineFeed<(T1, T2)>(v => ((T1)v[0]!, (T2)v[1]!), In(feed1), In(feed2));

	/// <inheritdoc cref="Combine{T1, T2}(IFeed{T1}, IFeed{T2})"/>
	public static IFeed<(T1, T2, T3)> Combine<T1, T2, T3>(this IFeed<T1> feed1, IFeed<T2> feed2, IFeed<T3> feed3)
		=> new CombineFeed<(T1, T2, T3)>(v => ((T1)v[0]!, (T2)v[1]!, (T3)v[2]!), In(feed1), In(feed2), In(feed3));

	/// <inheritdoc cref="Combine{T1, T2}(IFeed{T1}, IFeed{T2})"/>
	public static IFeed<(T1, T2, T3, T4)> Combine<T1, T2, T3, T4>(this IFeed<T1> feed1, IFeed<T2> feed2, IFeed<T3> feed3, IFeed<T4> feed4)
		=> new CombineFeed<(T1, T2, T3, T4)>(v => ((T1)v[0]!, (T2)v[1]!, (T3)v[2]!, (T4)v[3]!), In(feed1), In(feed2), In(feed3), In(feed4));

	/// <inheritdoc cref="Combine{T1, T2}(IFeed{T1}, IFeed{T2})"/>
	public static IFeed<(T1, T2, T3, T4, T5)> Combine<T1, T2, T3, T4, T5>(this IFeed<T1> feed1, IFeed<T2> feed2, IFeed<T3> feed3, IFeed<T4> feed4, IFeed<T5> feed5)
		=> new CombineFeed<(T1, T2, T3, T4, T5)>(v => ((T1)v[0]!, (T2)v[1]!, (T3)v[2]!, (T4)v[3]!, (T5)v[4]!), In(feed1), In(feed2), In(feed3), In(feed4), In(feed5));

	/// <inheritdoc cref="Combine{T1, T2}(IFeed{T1}, IFeed{T2})"/>
	public static IFeed<(T1, T2, T3, T4, T5, T6)> Combine<T1, T2, T3, T4, T5, T6>(this IFeed<T1> feed1, IFeed<T2> feed2, IFeed<T3> feed3, IFeed<T4> feed4, IFeed<T5> feed5, IFeed<T6> feed6)
		=> new CombineFeed<(T1, T2, T3, T4, T5, T6)>(v => ((T1)v[0]!, (T2)v[1]!, (T3)v[2]!, (T4)v[3]!, (T5)v[4]!, (T6)v[5]!), In(feed1), In(feed2), In(feed3), In(feed4), In(feed5), In(feed6));

	/// <summary>Combines two feeds through <paramref name="selector"/>.</summary>
	public static IFeed<TResult> Combine<T1, T2, TResult>(this IFeed<T1> feed1, IFeed<T2> feed2, Func<T1, T2, TResult> selector)
		=> new CombineFeed<TResult>(v => selector((T1)v[0]!, (T2)v[1]!), In(feed1), In(feed2));

	/// <summary>Combines a tuple of states.</summary>
	public static IFeed<(T1, T2)> Combine<T1, T2>(this (IState<T1>, IState<T2>) states)
		=> Combine<T1, T2>(states.Item1, states.Item2);

	/// <inheritdoc cref="Combine{T1, T2}(ValueTuple{IState{T1}, IState{T2}})"/>
	public static IFeed<(T1, T2, T3)> Combine<T1, T2, T3>(this (IState<T1>, IState<T2>, IState<T3>) states)
		=> Combine<T1, T2, T3>(states.Item1, states.Item2, states.Item3);

	/// <summary>Runs <paramref name="action"/> for the current value and for each new value (one at a time, in order).</summary>
	public static IFeed<T> ForEach<T>(this IFeed<T> feed, AsyncAction<T?> action)
	{
		ForEachRunner<T>.Start(feed, action);
		return feed;
	}

	/// <summary>Awaits the value of the feed (waits while it loads; default when it has none; throws its error).</summary>
	public static TaskAwaiter<T?> GetAwaiter<T>(this IFeed<T> feed) => ValueAsync(feed, CancellationToken.None).GetAwaiter();

	/// <summary>The value of the feed (waits while it loads; default when it has none; throws its error).</summary>
	public static ValueTask<T?> Value<T>(this IFeed<T> feed, CancellationToken ct = default) => new(ValueAsync(feed, ct));

	/// <summary>The value of the feed, or <paramref name="defaultValue"/> when it has none.</summary>
	public static async ValueTask<T> GetValueOrDefault<T>(this IFeed<T> feed, T defaultValue, CancellationToken ct = default)
	{
		var first = new FirstValue<T>();
		using (feed.Subscribe(first))
		using (ct.Register(() => first.Cancel(ct)))
		{
			var (hasValue, value) = await first.Option;
			return hasValue ? value : defaultValue;
		}
	}

	/// <summary>The value of the feed, or default when it has none or failed.</summary>
	public static async ValueTask<T?> SafeFirstAsync<T>(this IFeed<T> feed, CancellationToken ct = default)
	{
		try
		{
			return await ValueAsync(feed, ct);
		}
		catch (Exception) when (!ct.IsCancellationRequested)
		{
			return default;
		}
	}

	/// <summary>Sets the boolean state to true until the returned object is disposed.</summary>
	public static IDisposable ToggleBusy(this IFeed<bool> feed)
	{
		if (feed is not IState<bool> state)
		{
			throw new InvalidOperationException("ToggleBusy needs a state (State.Value), not a read-only feed.");
		}
		_ = state.Update(_ => true, CancellationToken.None);
		return new BusyToken(state);
	}

	/// <summary>Maps each item of each list of the feed through <paramref name="selector"/>.</summary>
	public static IFeed<IImmutableList<TResult>> ToRecordCandidates<T, TResult>(this IFeed<IImmutableList<T>> feed, Func<T, TResult> selector)
		=> feed.Select(list => (IImmutableList<TResult>)(list ?? ImmutableList<T>.Empty).Select(selector).ToImmutableList());

	/// <summary>The updates of the feed, starting with its current one.</summary>
	public static async IAsyncEnumerable<Message<T>> GetSource<T>(this IFeed<T> feed, SourceContext context, [EnumeratorCancellation] CancellationToken ct = default)
	{
		var channel = Channel.CreateUnbounded<Message<T>>(new UnboundedChannelOptions { SingleReader = true });
		using var subscription = feed.Subscribe(new MessageWriter<T>(channel.Writer));
		await foreach (var message in channel.Reader.ReadAllAsync(ct))
		{
			yield return message;
		}
	}

	internal static async Task<T?> ValueAsync<T>(IFeed<T> feed, CancellationToken ct)
	{
		var first = new FirstValue<T>();
		using (feed.Subscribe(first))
		using (ct.Register(() => first.Cancel(ct)))
		{
			var (hasValue, value) = await first.Option;
			return hasValue ? value : default;
		}
	}

	private static ICombineInput In<T>(IFeed<T> feed) => new CombineInput<T>(feed);

	private sealed class FirstValue<T> : IFeedObserver<T>
	{
		private readonly TaskCompletionSource<(bool HasValue, T Value)> _tcs = new(TaskCreationOptions.RunContinuationsAsynchronously);

		public Task<(bool HasValue, T Value)> Option => _tcs.Task;

		public void Cancel(CancellationToken ct) => _tcs.TrySetCanceled(ct);

		public void OnUpdate(bool hasValue, T value, bool isLoading, Exception? error)
		{
			if (error is not null)
			{
				_tcs.TrySetException(error);
			}
			else if (!isLoading)
			{
				_tcs.TrySetResult((hasValue, value));
			}
		}
	}

	private sealed class BusyToken(IState<bool> state) : IDisposable
	{
		private int _disposed;

		public void Dispose()
		{
			if (Interlocked.Exchange(ref _disposed, 1) == 0)
			{
				_ = state.Update(_ => false, CancellationToken.None);
			}
		}
	}
}

/// <summary>Runs an async action for each value of a feed, one at a time and in order.</summary>
internal sealed class ForEachRunner<T> : IFeedObserver<T>
{
	private readonly Channel<T?> _values = Channel.CreateUnbounded<T?>(new UnboundedChannelOptions { SingleReader = true });

	private ForEachRunner()
	{
	}

	public static void Start(IFeed<T> feed, AsyncAction<T?> action)
	{
		var runner = new ForEachRunner<T>();
		runner.Run(action);
		// The subscription lives as long as the feed: ForEach has no way to be stopped.
		feed.Subscribe(runner);
	}

	public void OnUpdate(bool hasValue, T value, bool isLoading, Exception? error)
	{
		if (hasValue && !isLoading && error is null)
		{
			_values.Writer.TryWrite(value);
		}
	}

	private async void Run(AsyncAction<T?> action)
	{
		await foreach (var value in _values.Reader.ReadAllAsync())
		{
			try
			{
				await action(value, CancellationToken.None);
			}
			catch (Exception error)
			{
				Command.DefaultErrorHandler(error);
			}
		}
	}
}
