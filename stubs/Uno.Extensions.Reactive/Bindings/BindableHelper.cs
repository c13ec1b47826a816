// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the bindable lists of the generated view models.
using Uno.Extensions.Reactive.Bindings.Collections;

namespace Uno.Extensions.Reactive.Bindings;

/// <summary>Helpers of the generated view models.</summary>
public static class BindableHelper
{
	/// <summary>A collection that ItemsControls bind to, kept in sync with <paramref name="listState"/>.</summary>
	public static BindableListFeed<T> CreateBindableList<T>(string propertyName, IListFeed<T> listState)
		=> new(propertyName, listState);
}

/// <summary>Casts a command parameter in the generated commands.</summary>
public static class CommandOperators
{
	public static T Cast<T>(object? parameter) => (T)parameter!;
}

/// <summary>Marks a generated bindable type and names the model (or record) it wraps.</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class BindableAttribute(Type modelType) : Attribute
{
	public Type ModelType { get; } = modelType;
}

/// <summary>Marks a model.</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class ModelAttribute : Attribute
{
	public ModelAttribute(Type viewModelType) => ViewModelType = viewModelType;
	public Type ViewModelType { get; }
}

/// <summary>Marks a model and names its view model.</summary>
public interface IModel<TViewModel>
{
}
