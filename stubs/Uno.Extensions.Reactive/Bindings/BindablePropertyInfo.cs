// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: a named value that a bindable reads and writes.
namespace Uno.Extensions.Reactive.Bindings;

/// <summary>
/// A named value slot: read through <c>get</c>, written through <c>set</c>, and <see cref="Changed"/> (raised on
/// the UI thread) when its value changed.
/// </summary>
public sealed class BindablePropertyInfo<T>
{
	private readonly Func<T> _get;
	private readonly Action<T> _set;

	internal BindablePropertyInfo(string name, Func<T> get, Action<T> set)
	{
		Name = name;
		_get = get;
		_set = set;
	}

	internal string Name { get; }

	internal event Action? Changed;

	internal T Get() => _get();

	internal void Set(T value) => _set(value);

	internal void RaiseChanged() => Changed?.Invoke();
}
