// Stands in for the unserved Uno.Extensions.Navigation package: a navigator for one region, a ContentControl.
// Views are mapped to view model types with Map<TViewModel>; the view model is built from the region's
// service provider (Region.GetServiceProvider), with the navigation data as a constructor argument.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;

namespace Uno.Extensions.Navigation;

public sealed class ContentNavigator(ContentControl host) : INavigator
{
    private readonly Dictionary<Type, Func<FrameworkElement>> _views = new();

    public ContentNavigator Map<TViewModel>(Func<FrameworkElement> createView)
    {
        _views[typeof(TViewModel)] = createView;
        return this;
    }

    public Task<object?> NavigateViewModelAsync(object sender, Type viewModelType, object? data, CancellationToken cancellation)
    {
        if (cancellation.IsCancellationRequested || !_views.TryGetValue(viewModelType, out var createView))
            return Task.FromResult<object?>(null);

        var services = Region.GetServiceProvider(host)
            ?? throw new InvalidOperationException("The navigation region has no service provider (Region.SetServiceProvider).");
        var viewModel = data is null
            ? ActivatorUtilities.CreateInstance(services, viewModelType)
            : ActivatorUtilities.CreateInstance(services, viewModelType, data);

        var view = createView();
        view.DataContext = viewModel;
        host.Content = view;
        return Task.FromResult<object?>(viewModel);
    }
}
