/*
 * Hosts the message-template editor, with provider groups on the master side and the selected
 * template's editor as the detail. On load it takes a MessageTemplatesViewModel from the region's
 * or the app's services if none is set, opens the detail whenever a template is selected, and
 * clears the loading flag once provider groups have loaded. Expanding a group builds its template
 * list only the first time and collapses every other group in the model's state. Host and filter
 * size changes feed one shared height into the model, and creating a template resets the cached
 * lists.
 */
using System.Collections.Immutable;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates;

public sealed partial class MessageTemplatesControl : UserControl, IClosableControl
{
    /// <summary>
    /// Provider keys whose expander already holds a TemplateListControl, so each group's list is
    /// built once until a new template clears the cache.
    /// </summary>
    private readonly HashSet<ProviderKey> _initializedProviders = [];
    /// <summary>
    /// Every list created so far, so going back to the master can clear the selection in all of
    /// them.
    /// </summary>
    private readonly List<TemplateListControl> _templateLists = [];
    private double _closedAccordionHeight = 20;
    private readonly double _minimumContentHeight = 75;
    private double _contentPadding = 16;
    /// <summary>
    /// Token for the latest pending filter-resize delay; each new event replaces it, and unloading
    /// cancels it.
    /// </summary>
    private CancellationTokenSource? _filterResizeCts;

    public MessageTemplatesControl()
    {
        InitializeComponent();

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        MasterDetail.BackToMasterRequested += (_, _) =>
        {
            foreach (var templateList in _templateLists)
            {
                templateList.ClearSelection();
            }
        };

        Loaded += OnLoaded;
    }

    public event EventHandler? CloseRequested;

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is not MessageTemplatesViewModel)
        {
            // Region.GetServiceProvider may return null, so the app-wide ServiceLocator is the
            // fallback.
            var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
            DataContext = services.GetRequiredService<MessageTemplatesViewModel>();
        }

        if (DataContext is not MessageTemplatesViewModel initVm) return;
        // The editor (detail) shows while a template is selected; nothing else opens it.
        initVm.PropertyChanged += (_, a) => { if (a.PropertyName == nameof(initVm.SelectedTemplate)) MasterDetail.ShowDetail(initVm.SelectedTemplate is not null); };
        try
        {
            // Awaiting the feed only forces the first load; the result is discarded and failures
            // are swallowed so the finally block still runs.
            _ = await initVm.Model.ProviderGroups;
        }
        catch (Exception)
        {
        }
        finally
        {
            await initVm.Model.IsNavLoading.SetAsync(false);
            // Queued on the control's DispatcherQueue so the master-detail change runs on the UI
            // thread.
            DispatcherQueue.TryEnqueue(() => MasterDetail.SetNavLoading(false));
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        Unloaded -= OnUnloaded;
        SizeChanged -= OnSizeChanged;

        if (FilterExpander is not null)
        {
            FilterExpander.Expanding -= OnFilterExpanderToggled;
            FilterExpander.Collapsed -= OnFilterExpanderToggled;
            FilterExpander.SizeChanged -= OnFilterExpanderSizeChanged;
        }

        // Cancelling the pending delay stops a height update from running after unload, and the
        // null lets a later call start fresh.
        _filterResizeCts?.Cancel();
        _filterResizeCts?.Dispose();
        _filterResizeCts = null;
    }

    private async void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        await SetHeightAsync();
    }

    private async Task SetHeightAsync()
    {
        // The space left after three collapsed headers and their padding, but at least 75. For a
        // 500-high host: 500 - 3 * (20 + 16) = 392; for a 150-high host, 42 is raised to 75.
        var accordionHeight = Math.Max(_minimumContentHeight, Host.ActualHeight - 3 * (_closedAccordionHeight + _contentPadding));

        if (DataContext is MessageTemplatesViewModel viewModel)
            await viewModel.Model.ExpanderContentHeight.SetAsync(accordionHeight);
    }

    private async void ProviderGroup_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        if (sender is not { } expander) return;

        await SetHeightAsync();

        if (DataContext is not MessageTemplatesViewModel viewModel) return;
        if (sender.Tag is not ProviderGroupViewModel providerGroup) return;

        if (!_initializedProviders.Contains(providerGroup.ProviderKey))
        {
            var templateListControl = this.CreateControl<TemplateListControl>(() => new TemplateListControl(providerGroup));
            _templateLists.Add(templateListControl);

            // A ContentControl placeholder keeps its place and gets the list inside it; any other
            // content is replaced by the list.
            if (expander.Content is ContentControl container)
            {
                container.Content = templateListControl;
            }
            else
            {
                expander.Content = templateListControl;
            }

            _initializedProviders.Add(providerGroup.ProviderKey);
        }

        // Accordion rule: only the group being expanded ends up with IsExpanded true. Only groups
        // whose flag differs are replaced, using a record copy. If A is open and B expands, A
        // becomes false and B true.
        if ((await viewModel.Model.ProviderGroups) is { } items)
            foreach (var pg in items)
            {
                bool isExpanded = pg.ProviderKey == providerGroup.ProviderKey;
                if (pg.IsExpanded != isExpanded)
                    await viewModel.Model.ProviderGroups.UpdateAsync(list => list?.Replace(pg, pg with { IsExpanded = isExpanded }));
            }
    }

    private async void NewTemplateButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not MessageTemplatesViewModel viewModel)
            return;

        var providers = await viewModel.Model.Providers;
        var dialog = new NewMessageTemplateDialog { XamlRoot = XamlRoot };
        dialog.SetProviders(providers.ToImmutableList());

        // A template is created only on the primary button with a non-blank name and a chosen
        // provider.
        if (await dialog.ShowAsync() == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary &&
            !string.IsNullOrWhiteSpace(dialog.TemplateName) &&
            dialog.SelectedProvider is { } provider)
        {
            await viewModel.Model.CreateTemplate(dialog.TemplateName, provider.Key);
            // Emptying both caches makes the next expand of each group build a fresh
            // TemplateListControl.
            _initializedProviders.Clear();
            _templateLists.Clear();
        }
    }

    private async void OnFilterExpanderToggled(object sender, object e)
        => await RecomputeHeightAfterLayoutAsync();

    private async void OnFilterExpanderSizeChanged(object sender, SizeChangedEventArgs e)
        => await RecomputeHeightAfterLayoutAsync();

    private async Task RecomputeHeightAfterLayoutAsync()
    {
        // Debounce: each call cancels the previous delay, so only a call whose 40 ms wait
        // completes recomputes. Three filter changes within 40 ms give one SetHeightAsync.
        _filterResizeCts?.Cancel();
        var cts = _filterResizeCts = new CancellationTokenSource();

        try
        {
            await Task.Delay(40, cts.Token);
        }
        catch (TaskCanceledException)
        {
            return;
        }

        await SetHeightAsync();
    }
}
