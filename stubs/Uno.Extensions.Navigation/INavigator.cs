// Stands in for the unserved Uno.Extensions.Navigation package: the navigator contract, reduced to the
// view-model navigation that Galtaro.Shell Events/EventEditorControl.5.xaml.cs asks for.
namespace Uno.Extensions.Navigation;

public interface INavigator
{
    /// <summary>
    /// Shows the view that belongs to <paramref name="viewModelType"/>, with a new view model of that type;
    /// <paramref name="data"/>, when given, is handed to the view model's constructor. Returns the view model,
    /// or null when this navigator has no view for that type.
    /// </summary>
    Task<object?> NavigateViewModelAsync(object sender, Type viewModelType, object? data, CancellationToken cancellation);
}

public static class NavigatorExtensions
{
    public static Task<object?> NavigateViewModelAsync<TViewModel>(
        this INavigator navigator,
        object sender,
        object? Data = null,
        CancellationToken cancellation = default) =>
        navigator.NavigateViewModelAsync(sender, typeof(TViewModel), Data, cancellation);
}
