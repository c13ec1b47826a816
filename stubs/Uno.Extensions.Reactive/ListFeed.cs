// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the ListFeed / ListState factories.
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Sources;

namespace Uno.Extensions.Reactive;

/// <summary>Creates list feeds.</summary>
public static class ListFeed
{
	/// <summary>A list feed that runs <paramref name="valueProvider"/> when first observed (and on refresh).</summary>
	public static IListFeed<T> Async<T>(AsyncFunc<IImmutableList<T>> valueProvider)
		=> new ListFeedAdapter<T>(new AsyncFeed<IImmutableList<T>>(valueProvider));

	/// <summary>
	/// A list feed that runs <paramref name="valueProvider"/> when first observed (and on refresh). This overload lets
	/// the item type be inferred from a loader that returns an <see cref="ImmutableList{T}"/>; a null list is empty.
	/// </summary>
	public static IListFeed<T> Async<T>(AsyncFunc<ImmutableList<T>?> valueProvider)
		=> Async<T>(async ct => (IImmutableList<T>)(await valueProvider(ct) ?? ImmutableList<T>.Empty));

	/// <summary>Exposes a feed of lists as a list feed.</summary>
	public static IListFeed<T> AsListFeed<T>(this IFeed<IImmutableList<T>> source)
		=> source as IListFeed<T> ?? new ListFeedAdapter<T>(source);

	/// <summary>Exposes a feed of collections as a list feed.</summary>
	public static IListFeed<TItem> ToListFeed<TCollection, TItem>(this IFeed<TCollection> source)
		where TCollection : IEnumerable<TItem>
		=> new ListFeedAdapter<TItem>(source.Select(items => (IImmutableList<TItem>)(items?.ToImmutableList() ?? ImmutableList<TItem>.Empty)));

	/// <summary>Exposes a feed of collections as a list feed (the item type taken from the collection).</summary>
	public static IListFeed<T> ToListFeed<T>(this IFeed<IEnumerable<T>> source)
		=> new ListFeedAdapter<T>(source.Select(items => (IImmutableList<T>)(items?.ToImmutableList() ?? ImmutableList<T>.Empty)));

	/// <summary>Loads the list feed again.</summary>
	public static ValueTask UpdateAsync<T>(this IListFeed<T> feed, CancellationToken ct = default)
	{
		ct.ThrowIfCancellationRequested();
		feed.Refresh();
		return ValueTask.CompletedTask;
	}
}

/// <summary>Creates list states.</summary>
public static class ListState
{
	/// <summary>A list state that follows <paramref name="feed"/> (and can be changed locally).</summary>
	public static IListState<T> FromFeed<TOwner, T>(TOwner owner, IListFeed<T> feed, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		where TOwner : class
		=> ListState<T>.FromFeed(owner, feed, caller, line);
}

/// <summary>Creates list states of <typeparamref name="T"/>.</summary>
public static class ListState<T>
{
	/// <inheritdoc cref="ListState.FromFeed{TOwner, T}(TOwner, IListFeed{T}, string, int)"/>
	public static IListState<T> FromFeed<TOwner>(TOwner owner, IListFeed<T> feed, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		where TOwner : class
		=> SourceContext.GetOrCreate(owner).GetOrCreateState((caller, line), () => ListStateSource<T>.FromFeed(feed));
}
