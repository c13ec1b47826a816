// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the State factories and the operations on states.
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Sources;

namespace Uno.Extensions.Reactive;

/// <summary>Creates states and changes them.</summary>
/// <remarks>
/// A state made for an owner is kept per owner, calling member and line, so a property written
/// <c>public IState&lt;bool&gt; IsBusy =&gt; State.Value(this, () =&gt; false);</c> gives the same state on every read.
/// </remarks>
public static class State
{
	/// <summary>A state whose first value is <paramref name="valueProvider"/>().</summary>
	public static IState<T> Value<TOwner, T>(TOwner owner, Func<T> valueProvider, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		where TOwner : class
		=> State<T>.Value(owner, valueProvider, caller, line);

	/// <summary>A state with no value until it is set.</summary>
	public static IState<T> Empty<T>(object owner, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		=> State<T>.Empty(owner, caller, line);

	/// <summary>A state that follows <paramref name="feed"/> (and can be changed locally).</summary>
	public static IState<T> FromFeed<TOwner, T>(TOwner owner, IFeed<T> feed, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		where TOwner : class
		=> State<T>.FromFeed(owner, feed, caller, line);

	/// <summary>Sets the value of the state; everything that observes it is told.</summary>
	public static ValueTask SetAsync<T>(this IState<T> state, T value, CancellationToken ct = default)
		=> state.Update(_ => value, ct);

	/// <summary>The same as <see cref="SetAsync{T}"/>, under the name some callers use.</summary>
	public static ValueTask Set<T>(this IState<T> state, T value, CancellationToken ct)
		=> state.SetAsync(value, ct);

	/// <summary>Replaces the value of the state by <paramref name="updater"/>(current value); everything that observes it is told.</summary>
	public static ValueTask UpdateAsync<T>(this IState<T> state, Func<T?, T?> updater, CancellationToken ct = default)
		=> state.Update(updater, ct);

	/// <summary>Runs <paramref name="action"/> for the current value and for each new value (one at a time, in order).
	/// An action is attached once per state: a property that calls ForEach on each read does not attach it again.</summary>
	public static IState<T> ForEach<T>(this IState<T> state, AsyncAction<T?> action)
	{
		var attached = _forEachActions.GetOrCreateValue(state);
		lock (attached)
		{
			if (!attached.Add(action.Method)) return state;
		}
		ForEachRunner<T>.Start(state, action);
		return state;
	}

	private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, HashSet<System.Reflection.MethodInfo>> _forEachActions = new();
}

/// <summary>Creates states of <typeparamref name="T"/>.</summary>
public static class State<T>
{
	/// <inheritdoc cref="State.Value{TOwner, T}(TOwner, Func{T}, string, int)"/>
	public static IState<T> Value<TOwner>(TOwner owner, Func<T> valueProvider, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		where TOwner : class
		=> SourceContext.GetOrCreate(owner).GetOrCreateState((caller, line), () => StateSource<T>.Value(valueProvider));

	/// <inheritdoc cref="State.Empty{T}(object, string, int)"/>
	public static IState<T> Empty<TOwner>(TOwner owner, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		where TOwner : class
		=> SourceContext.GetOrCreate(owner).GetOrCreateState((caller, line), StateSource<T>.Empty);

	/// <summary>A state whose first value is loaded by <paramref name="valueProvider"/>.</summary>
	public static IState<T> Async<TOwner>(TOwner owner, AsyncFunc<T> valueProvider, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		where TOwner : class
		=> SourceContext.GetOrCreate(owner).GetOrCreateState((caller, line), () => StateSource<T>.Async(valueProvider));

	/// <inheritdoc cref="State.FromFeed{TOwner, T}(TOwner, IFeed{T}, string, int)"/>
	public static IState<T> FromFeed<TOwner>(TOwner owner, IFeed<T> feed, [CallerMemberName] string caller = "", [CallerLineNumber] int line = -1)
		where TOwner : class
		=> SourceContext.GetOrCreate(owner).GetOrCreateState((caller, line), () => StateSource<T>.FromFeed(feed));
}
