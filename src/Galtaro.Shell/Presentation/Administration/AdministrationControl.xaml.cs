/*
 * Lists e-signature catalog entries from the tenant admin API and opens the selected one in a
 * detail pane. RefreshAsync reloads the list and can reselect an entry by id, using two flags so
 * that swapping ItemsSource or reselecting does not reload the detail unless asked. Adding creates
 * a default entry and refreshes with detail loading so it opens, while a save in the detail
 * refreshes without reloading it.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ESignature;

namespace Galtaro.Shell.Presentation.Administration;

/// <summary>
/// General Administration — the tenant-level admin surface, MasterDetail shaped like every
/// other admin. First resident: the E-Signature base-template catalog.
/// </summary>
public sealed partial class AdministrationControl : UserControl, Galtaro.Shell.Services.CustomControl.IClosableControl
{
    private readonly IGaltaroClient _client;
    private bool _suppressSelection;
    private bool _suppressDetailLoad;

    public event EventHandler? CloseRequested;

    public AdministrationControl()
    {
        InitializeComponent();
        // Prefers the navigation region's service provider, falls back to the global locator, and
        // throws if no IGaltaroClient is registered.
        _client = (Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? Galtaro.Shell.Services.ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // Clearing the selection on back lets a later pick of the same entry raise
        // SelectionChanged again.
        MasterDetail.BackToMasterRequested += (_, _) => CatalogList.SelectedItem = null;
        Detail.Saved += async (_, _) => await RefreshAsync(SelectedId(), false);

        Loaded += OnLoaded;
    }

    private int? SelectedId() => (CatalogList.SelectedItem as ESignCatalogAdminDto)?.Id;

    private async void OnLoaded(object sender, RoutedEventArgs e) =>
        await RefreshAsync(null, false);

    private async Task RefreshAsync(int? selectId, bool loadDetail)
    {
        BusyRing.IsActive = true;
        ErrorBar.IsOpen = false;
        try
        {
            var list = await _client.GaltaroTenant.TenantAdmin.ListESignCatalogAsync();
            // Replacing ItemsSource can raise SelectionChanged, and this flag keeps that from
            // loading the detail.
            _suppressSelection = true;
            CatalogList.ItemsSource = list;
            _suppressSelection = false;

            // A null id, or one missing from the new list, leaves nothing selected.
            if (selectId is { } id && list.FirstOrDefault(i => i.Id == id) is { } found)
            {
                // After a save loadDetail is false, so the entry is reselected in the list without
                // reloading the detail pane.
                _suppressDetailLoad = !loadDetail;
                CatalogList.SelectedItem = found;
                _suppressDetailLoad = false;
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

    private void CatalogList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection || _suppressDetailLoad) return;
        if (CatalogList.SelectedItem is ESignCatalogAdminDto dto)
        {
            Detail.Load(dto);
            MasterDetail.ShowDetail(true);
        }
    }

    private async void AddNew_Click(object sender, RoutedEventArgs e)
    {
        // Stays disabled until the create and the refresh finish, so adds cannot overlap.
        AddButton.IsEnabled = false;
        ErrorBar.IsOpen = false;
        try
        {
            var result = await _client.GaltaroTenant.TenantAdmin.CreateESignCatalogAsync(new ESignCatalogEntryRequestDto
            {
                Name = "New Template",
                ProviderKey = "Entity",
                IsActive = true,
            });
            // Passing true opens the new entry in the detail pane.
            await RefreshAsync(result.Id, true);
        }
        catch (Exception ex)
        {
            ShowError($"Couldn't add the template: {ex.Message}");
        }
        finally
        {
            AddButton.IsEnabled = true;
        }
    }

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
