/*
 * Lists the tenant's e-sign templates and opens the selected one in the document editor beside the
 * list. Templates are fetched from the API client along with a catalog, and each catalog entry
 * becomes a flyout item that clones it. After a clone, the list is reloaded and the new template
 * is selected, which opens it in the editor. A flag stops the editor from loading while the list
 * is being rebound.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.ESignature;

/// <summary>
/// The tenant's own e-sign templates — a list (master) with the template editor as detail.
/// Templates aren't added from a generic add-row editor: each one is cloned from a catalog template.
/// </summary>
public sealed partial class ESignTemplatesControl : UserControl, IClosableControl
{
    private readonly IGaltaroClient _client;
    private bool _suppressSelection;

    public event EventHandler? CloseRequested;

    public ESignTemplatesControl()
    {
        InitializeComponent();
        // Prefers the navigation region's service provider and falls back to the global locator
        // when the region supplies none.
        _client = (Region.GetServiceProvider(this) ?? Services.ServiceLocator.ServiceProvider)
            .GetRequiredService<IGaltaroClient>();

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // Clearing the selection raises SelectionChanged with no template, which the handler
        // ignores, so nothing loads on the way back.
        MasterDetail.BackToMasterRequested += (_, _) => TenantList.SelectedItem = null;
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        await RefreshAsync(null);
    }

    /// <summary>
    /// Pass a template id to reselect it after the reload; if that id is absent or null, nothing is
    /// selected.
    /// </summary>
    private async Task RefreshAsync(int? selectId)
    {
        BusyRing.IsActive = true;
        ErrorBar.IsOpen = false;
        try
        {
            var templates = await _client.GaltaroTenant.ESignature.GetTenantTemplatesAsync();
            var catalog = await _client.GaltaroTenant.ESignature.GetTemplateCatalogAsync();

            // The flyout is rebuilt on every refresh so each item's click handler captures the
            // current catalog entry's id.
            CatalogFlyout.Items.Clear();
            foreach (var entry in catalog)
            {
                var item = new MenuFlyoutItem { Text = entry.Name + " (" + entry.ProviderKey + ")" };
                item.Click += async (_, _) => await CloneAsync(entry.Id);
                CatalogFlyout.Items.Add(item);
            }
            AddButton.IsEnabled = catalog.Count > 0;

            // Rebinding can raise SelectionChanged; the flag stops that from loading the editor.
            _suppressSelection = true;
            TenantList.ItemsSource = templates;
            _suppressSelection = false;

            if (selectId is { } id && templates.FirstOrDefault(t => t.Id == id) is { } keep)
            {
                // Runs after the flag is cleared, so this selection does open the editor.
                TenantList.SelectedItem = keep;
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            BusyRing.IsActive = false;
        }
    }

    private async Task CloneAsync(int catalogId)
    {
        BusyRing.IsActive = true;
        ErrorBar.IsOpen = false;
        try
        {
            var cloned = await _client.GaltaroTenant.ESignature.CloneTemplateAsync(catalogId);
            // The refresh's finally clears the busy ring on success, but this catch needs its own
            // reset because the method has no finally.
            await RefreshAsync(cloned.Id);
        }
        catch (Exception ex)
        {
            ShowError("Couldn't clone the template: " + ex.Message);
            BusyRing.IsActive = false;
        }
    }

    private void TenantList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection)
        {
            return;
        }
        if (TenantList.SelectedItem is TenantESignTemplateDto t)
        {
            // Selections that aren't a template, including null, are ignored.
            DocxEditor.Load(t.Id, t.ProviderKey, false);
            MasterDetail.ShowDetail(true);
        }
    }

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
