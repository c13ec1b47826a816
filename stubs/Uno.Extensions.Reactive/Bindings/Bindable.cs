// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the bindable wrapper of a value (base of the
// generated Bindable*ViewModel records' wrappers).
using System.ComponentModel;

namespace Uno.Extensions.Reactive.Bindings;

/// <summary>
/// Reads and writes a value through its <see cref="BindablePropertyInfo{T}"/>; the generated subclasses expose the
/// members of the value as properties (<see cref="Property{TProperty}"/>) and raise PropertyChanged for them (and for
/// <c>Value</c>) when the value changes.
/// </summary>
public class Bindable<T> : INotifyPropertyChanged
{
	private readonly BindablePropertyInfo<T> _property;

	/// <param name="property">The value to wrap.</param>
	/// <param name="hasValueProperty">Whether the subclass exposes the whole value as <c>Value</c>.</param>
	/// <param name="initializeProperties">Accepted for the generated callers; members are always set up at once.</param>
	/// <param name="canBeNull">Accepted for the generated callers; a null value reads as default members.</param>
	/// <param name="isLazy">Accepted for the generated callers; reading is always live.</param>
	public Bindable(BindablePropertyInfo<T> property, bool hasValueProperty = false, bool initializeProperties = true, bool canBeNull = true, bool isLazy = false)
	{
		_property = property;
		if (hasValueProperty)
		{
			property.Changed += () => RaisePropertyChanged("Value");
		}
	}

	/// <inheritdoc />
	public event PropertyChangedEventHandler? PropertyChanged;

	/// <summary>The current value.</summary>
	public T GetValue() => _property.Get();

	/// <summary>Changes the value (and, when it comes from a state, the state).</summary>
	public void SetValue(T value) => _property.Set(value);

	/// <summary>A member of the value: read with <paramref name="getter"/>, written by replacing the value with <paramref name="setter"/>(value, member).</summary>
	protected BindablePropertyInfo<TProperty> Property<TProperty>(string name, Func<T, TProperty> getter, Func<T, TProperty, T> setter)
	{
		var info = new BindablePropertyInfo<TProperty>(
			name,
			() => getter(_property.Get()),
			value => _property.Set(setter(_property.Get(), value)));
		_property.Changed += () =>
		{
			info.RaiseChanged();
			RaisePropertyChanged(name);
		};
		return info;
	}

	private void RaisePropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
