/*
 * Displays an event plan card that gets its view model once it has loaded, hides two header
 * columns when the control is narrow, and adds event plans through an editor dialog. The view
 * model and the editor view model both come from the region's service provider, or from the global
 * locator when there is none. Adding passes the current entity's id to the editor and shows the
 * dialog. Only the Save button sends the editor's DTO to the card's model for upsert.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Entities;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Event plan card using the shared <see cref="PagingControl"/>.
/// </summary>
public sealed partial class EventPlanControl : UserControl
{
    /// <summary>
    /// Below this width both header columns collapse. For example, 399 hides them and 400 shows
    /// each at 64.
    /// </summary>
    private const double _mediumBreakpoint = 400;

    public EventPlanControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Resolve the view model from the region's service provider.
        Loaded -= OnLoaded;
        DataContext = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider)
            .GetRequiredService<EventPlanViewModel>();
    }

    private void Control_SizeChanged(object sender, SizeChangedEventArgs e)
        => ApplyHeaderResponsive(e.NewSize.Width);

    private void ApplyHeaderResponsive(double width)
    {
        var show = width >= _mediumBreakpoint;
        SetCol(HdrOrderCol, HdrOrder, show, 64);
        SetCol(HdrEventCol, HdrEvent, show, 64);
    }

    private static void SetCol(ColumnDefinition col, FrameworkElement label, bool show, double width)
    {
        // Hiding needs a zero width as well as Collapsed, or the column would still take up space.
        col.Width = show ? new GridLength(width) : new GridLength(0);
        label.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        // Until OnLoaded sets the view model, clicks return without effect.
        if (DataContext is not EventPlanViewModel vm)
        {
            return;
        }

        var dialog = new EventPlanEditorDialog
        {
            Title = "Add Event Plan",
            XamlRoot = XamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary
        };

        var provider = this.GetServiceProvider() ?? ServiceLocator.ServiceProvider;
        var editorVm = provider.GetRequiredService<EventPlanEditorViewModel>();

        var entity = await vm.Model.CurrentEntity;
        // With no current entity, the editor is given id 0.
        await editorVm.Model.EntityId.SetAsync(entity?.Id ?? 0, default);

        dialog.DataContext = editorVm;

        var result = await dialog.ShowAsync();

        // Cancel or dismissing the dialog leaves the model unchanged.
        if (result == ContentDialogResult.Primary)
        {
            var model = vm.Model;
            var dto = await editorVm.Model.ToDto();
            await model.UpsertEventPlanAsync(dto, default);
        }
    }
}
