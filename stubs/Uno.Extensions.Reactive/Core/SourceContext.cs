// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the context that owns the states of a model.
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive.Sources;

namespace Uno.Extensions.Reactive.Core;

/// <summary>
/// The reactive scope of an owner (a model, and the view model that shares it): keeps the states created for the
/// owner and the list states made from its list feeds, and disposes them with it.
/// </summary>
public sealed class SourceContext : IAsyncDisposable
{
	private static readonly ConditionalWeakTable<object, SourceContext> _contexts = new();
	private readonly ConcurrentDictionary<object, Lazy<IAsyncDisposable>> _states = new();

	private SourceContext()
	{
	}

	/// <summary>The context of <paramref name="owner"/>, created on first use.</summary>
	public static SourceContext GetOrCreate(object owner) => _contexts.GetValue(owner, _ => new SourceContext());

	/// <summary>Makes <paramref name="context"/> the context of <paramref name="owner"/>.</summary>
	public static void Set(object owner, SourceContext context) => _contexts.AddOrUpdate(owner, context);

	/// <summary>The list state of this context that follows <paramref name="feed"/> (one per feed).</summary>
	public IListState<T> GetOrCreateListState<T>(IListFeed<T> feed)
		=> feed as IListState<T> ?? GetOrCreateState(feed, () => ListStateSource<T>.FromFeed(feed));

	/// <summary>The updates of <paramref name="feed"/>, starting with its current one.</summary>
	public IAsyncEnumerable<Message<T>> GetOrCreateSource<T>(IFeed<T> feed) => feed.GetSource(this);

	/// <summary>The updates of <paramref name="signal"/> (a feed), starting with its current one.</summary>
	public IAsyncEnumerable<Message<T>> GetOrCreateSource<T>(ISignal<Message<T>> signal)
		=> signal is IFeed<T> feed
			? feed.GetSource(this)
			: throw new NotSupportedException($"'{signal.GetType()}' is not a feed.");

	internal TState GetOrCreateState<TState>(object key, Func<TState> factory)
		where TState : IAsyncDisposable
		=> (TState)_states.GetOrAdd(key, _ => new Lazy<IAsyncDisposable>(() => factory())).Value;

	/// <summary>Disposes the states of this context.</summary>
	public async ValueTask DisposeAsync()
	{
		foreach (var key in _states.Keys.ToArray())
		{
			if (_states.TryRemove(key, out var state) && state.IsValueCreated)
			{
				await state.Value.DisposeAsync();
			}
		}
	}
}

/// <summary>Marks a type that works with its <see cref="SourceContext"/>.</summary>
public interface ISourceContextAware
{
}
