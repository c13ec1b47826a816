/*
 * Shows the current entity's custom fields in an inner editor, fetching them through the tenant
 * client and giving the editor save and delete callbacks. On load it resolves services from the
 * navigation region, subscribes to entity changes and fetches once. On unload it unsubscribes and
 * resets, so the next load fetches again.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.CustomFields;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Data;
using Microsoft.Extensions.Configuration;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class CustomFieldsCardControl : UserControl
{
    private IGaltaroClient? _client;
    private ICurrentEntityService? _entityService;
    private bool _initialized;
    /// <summary>
    /// This is captured at construction, so the control must be built on the UI thread.
    /// Entity-change events may arrive on any thread.
    /// </summary>
    private readonly DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();

    public CustomFieldsCardControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        var sp = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this);
        // Without a region provider nothing is resolved or fetched, and a later load tries again.
        if (sp is null) return;

        _client ??= sp.GetRequiredService<IGaltaroClient>();
        _entityService ??= sp.GetService<ICurrentEntityService>();

        if (_entityService is not null)
        {
            // Removing before adding keeps exactly one subscription when Loaded fires several
            // times.
            _entityService.CurrentEntityChanged -= OnCurrentEntityChanged;
            _entityService.CurrentEntityChanged += OnCurrentEntityChanged;
        }

        // The handler is re-attached on every load, but the initial fetch runs only on the first
        // load after construction or an unload; later changes arrive through the event.
        if (_initialized) return;
        _initialized = true;

        try
        {
            // With no entity service or no entity, the id becomes 0 and LoadAsync clears the
            // editor.
            var entity = _entityService is not null ? await _entityService.CurrentEntity : null;
            await LoadAsync(entity?.Id ?? 0);
        }
        catch (Exception)
        {
            // Resetting the flag lets the next load retry a failed fetch.
            _initialized = false;
        }
    }

    private void OnCurrentEntityChanged(object? sender, CurrentEntityDto? entity)
    {
        // Moves the reload onto the UI thread, where Inner may be touched. The returned task is
        // not awaited.
        _dispatcher.TryEnqueue(() => LoadAsync(entity?.Id ?? 0));
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_entityService is not null)
            _entityService.CurrentEntityChanged -= OnCurrentEntityChanged;
        _initialized = false;
    }

    private async Task LoadAsync(int entityId)
    {
        // An id of 0 or below means no entity: the editor gets an empty list, a no-op save and no
        // delete callback.
        if (_client is null || entityId <= 0)
        {
            Inner.Initialize([], _ => Task.CompletedTask, null);
            return;
        }

        var items = await _client.GaltaroTenant.Entity.GetCustomFieldsAsync(entityId);
        Inner.Initialize(items, SaveAsync, DeleteAsync);
    }

    private async Task SaveAsync(CustomFieldValueDto dto)
    {
        if (_client is null) return;
        await _client.GaltaroTenant.Entity.SaveCustomFieldAsync(dto);
    }

    private async Task DeleteAsync(int id)
    {
        if (_client is null) return;
        await _client.GaltaroTenant.Entity.DeleteCustomFieldAsync(id);
    }
}
