/*
 * Drives a master-detail view of recurring items: view models are resolved once on load, and list
 * selection flows through the view model into an editor. A selected item loads its detail record.
 * The view model's selected-recurring stream then feeds the editor and shows or hides the detail
 * pane. The list refreshes when the editor closes or saves.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Uno.Extensions.Navigation.UI;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Presentation;

namespace Galtaro.Shell.Presentation.Entity.Recurring;

public sealed partial class EntityRecurringControl : UserControl
{
    public EntityRecurringControl()
    {
        this.InitializeComponent();

        MasterDetail.BackToMasterRequested += (_, _) =>
        {
            RecurringsList.SelectedItem = null;
        };

        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing stops a reload in the visual tree from resolving view models and attaching
        // handlers twice.
        this.Loaded -= OnLoaded; // fire once

        // Falls back to the global provider when the navigation region supplies none.
        var sp = Region.GetServiceProvider(this) ?? Services.ServiceLocator.ServiceProvider;

        var vm = sp.GetRequiredService<EntityRecurringViewModel>();
        DataContext = vm;

        var editorVm = sp.GetRequiredService<Presentation.Recurring.RecurringEditorViewModel>();
        RecurringEditor.DataContext = editorVm;

        RecurringEditor.CloseRequested += async (_, _) =>
        {
            RecurringsList.SelectedItem = null;
            await vm.Model.RefreshAsync();
        };

        RecurringEditor.Saved += async (_, _) =>
        {
            await vm.Model.RefreshAsync();
        };

        vm.Model.SelectedRecurring.ForEach(async (selected, ct) =>
        {
            await editorVm.Model.SetRecurringAsync(selected, ct);
            // The editor and pane are updated through the editor's dispatcher queue so they are
            // touched on its thread.
            RecurringEditor.DispatcherQueue.TryEnqueue(() =>
            {
                RecurringEditor.LoadRecurring(selected);
                // A null selection hides the detail pane.
                MasterDetail.ShowDetail(selected is not null);
            });
        });
    }

    private async void RecurringsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (DataContext is not EntityRecurringViewModel vm) return;

        // A missing selection or an id of zero or less clears the selection instead.
        if (sender is ListView list && list.SelectedItem is RecurringDto selected && selected.RecurringId > 0)
        {
            var detail = await vm.Model.LoadRecurringForDetailAsync(selected.RecurringId);
            // If the user picked another item during the load, this result is dropped.
            if (!ReferenceEquals(list.SelectedItem, selected)) return;
            await vm.Model.SelectRecurringAsync(detail);
        }
        else
        {
            await vm.Model.SelectRecurringAsync(null);
        }
    }
}
