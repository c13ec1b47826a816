/*
 * Lists payment-provider configurations from the tenant API in a table and lets the user add,
 * edit, activate and delete them. On load it fetches the company list once and then the rows.
 * Every successful upsert, activation or deletion reloads the whole list from the server.
 * OpenEditorAsync handles both new and existing entries: it fetches an editor descriptor, shows
 * the editor dialog and upserts the request it builds. Every failure is reported in a message
 * dialog.
 */
#pragma warning disable CS0108 // hides inherited member
#pragma warning disable CA1708 // identifiers differing only by case
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Toolkit.UI;
using WinUI.TableView;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Payments;

// Grid of payment-provider configurations: + opens the editor dialog for a new entry, clicking a
// row re-opens it for editing; deleting / activating goes through the row-level buttons, which
// carry the row id in Tag.
public sealed partial class PaymentProvidersControl : UserControl
{
    /// <summary>
    /// Resolved from the service locator on every access rather than held in a field.
    /// </summary>
    private static IGaltaroClient Client => ServiceLocator.GetRequiredService<IGaltaroClient>();

    /// <summary>
    /// Passed to every editor dialog. While it is empty, Add_Click refuses to open the editor.
    /// </summary>
    private List<CompanyDto> _companies = new();

    public PaymentProvidersControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // If the company fetch throws, _companies stays empty and the rows still load. Only the
        // add path is affected, because it shows the "No companies" message.
        try { _companies = await Client.GaltaroTenant.Scheduler.ListCompaniesAsync(); } catch { /* add button degrades */ }
        await ReloadAsync();
    }

    private async Task ReloadAsync()
    {
        // SetBusy(true) collapses both the table and the empty text, and only BindRows makes one
        // of them visible again. After a failed load, SetBusy(false) just hides the ring, so
        // neither the table nor the empty text reappears.
        SetBusy(true);
        try
        {
            BindRows(await Client.GaltaroTenant.PaymentProviders.ListAsync());
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Load failed", ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private void BindRows(List<PaymentProviderListItemDto> items)
    {
        if (items.Count == 0)
        {
            // The source is cleared so rows from an earlier load cannot stay bound behind the
            // empty message.
            ItemsTable.ItemsSource = (System.Collections.IEnumerable?)null;
            ShowEmpty("No payment providers for this company yet. Use + to add one.");
            return;
        }

        EmptyText.Visibility = Visibility.Collapsed;
        ItemsTable.Visibility = Visibility.Visible;
        // Each DTO is wrapped in a PaymentProviderRowVm, because CurrentCellChanged casts table
        // items back to that type to read the row Id.
        ItemsTable.ItemsSource = items.Select(static i => new PaymentProviderRowVm(i)).ToList();
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        if (_companies.Count == 0)
        {
            await ShowMessageAsync("No companies", "There are no companies to add a payment provider for.");
            return;
        }

        // Id 0 stands for a new entry. OpenEditorAsync requests the descriptor for id 0 and titles
        // the dialog "Add Payment Provider".
        await OpenEditorAsync(0);
    }

    private async void CurrentCellChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is not TableViewCellSlot slot)
        {
            return;
        }

        var tv = sender as TableView;
        if (tv is null)
        {
            return;
        }

        // slot.Column is used as an index into the visible columns only, so hidden columns are
        // filtered out first.
        var activeColumns = tv.Columns.Where(static c => c.Visibility == Visibility.Visible).ToList();
        // Cells in columns tagged "CommandColumn" or "NoEdit" do not open the editor, which keeps
        // the row-level buttons from also triggering an edit.
        var skip = slot.Column >= 0 && slot.Column < activeColumns.Count
            && activeColumns[slot.Column].Tag is "CommandColumn" or "NoEdit";
        if (skip)
        {
            return;
        }

        if (slot.Row < 0 || slot.Row >= tv.Items.Count)
        {
            return;
        }

        var row = (PaymentProviderRowVm)tv.Items[slot.Row]!;
        await OpenEditorAsync(row.Id);
        // Runs after the editor flow finishes, whether the edit was saved, cancelled or failed.
        tv.DeselectAll();
    }

    private async Task OpenEditorAsync(int id)
    {
        PaymentProviderEditorDescriptorDto? descriptor;
        try
        {
            descriptor = await Client.GaltaroTenant.PaymentProviders.GetEditorAsync(id);
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Load failed", ex.Message);
            return;
        }

        // A null descriptor means the provider is gone on the server, so the list is reloaded to
        // drop the stale row.
        if (descriptor is null)
        {
            await ShowMessageAsync("Not found", "That payment provider no longer exists.");
            await ReloadAsync();
            return;
        }

        // Setting XamlRoot is required for a ContentDialog to show in this control's window.
        var dialog = new PaymentProviderEditorDialog(id == 0 ? "Add Payment Provider" : "Edit Payment Provider", descriptor,
            _companies) { XamlRoot = XamlRoot };
        // Close or cancel discards the edit without calling the server.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        try
        {
            await Client.GaltaroTenant.PaymentProviders.UpsertAsync(dialog.BuildRequest());
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Save failed", ex.Message);
            return;
        }

        await ReloadAsync();
    }

    private async void Activate_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag must hold a boxed int id; anything else makes the click do nothing.
        if ((sender as HyperlinkButton)?.Tag is not int id)
        {
            return;
        }

        try
        {
            // Always passes true, so this handler can only activate a provider.
            await Client.GaltaroTenant.PaymentProviders.SetActiveAsync(id, true);
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Activation failed", ex.Message);
            return;
        }

        await ReloadAsync();
    }

    private async void DeleteClicked(object sender, RoutedEventArgs e)
    {
        if ((sender as HyperlinkButton)?.Tag is not int id)
        {
            return;
        }

        // DefaultButton is Close, so pressing Enter cancels instead of deleting.
        var dialog = new ContentDialog
        {
            Title = "Confirm Deletion",
            Content = "Delete this payment provider? It will be removed from this company.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        ApplyDialogStyle(dialog);

        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        try
        {
            await Client.GaltaroTenant.PaymentProviders.DeleteAsync(id);
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Delete failed", ex.Message);
            return;
        }

        await ReloadAsync();
    }

    private void SetBusy(bool busy)
    {
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        // Visibility is only forced off when busy starts; turning busy off leaves it to BindRows
        // or ShowEmpty to decide what shows.
        if (busy)
        {
            ItemsTable.Visibility = Visibility.Collapsed;
            EmptyText.Visibility = Visibility.Collapsed;
        }
    }

    private void ShowEmpty(string message)
    {
        EmptyText.Text = message;
        EmptyText.Visibility = Visibility.Visible;
        ItemsTable.Visibility = Visibility.Collapsed;
    }

    private async Task ShowMessageAsync(string title, string message)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot,
        };
        ApplyDialogStyle(dialog);
        await dialog.ShowAsync();
    }

    internal static void ApplyDialogStyle(ContentDialog dialog)
    {
        // The shared style is applied only when the application resources hold that key and its
        // value is a Style. Otherwise the dialog keeps its default look.
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var v) && v is Style style)
        {
            dialog.Style = style;
        }
    }
}
