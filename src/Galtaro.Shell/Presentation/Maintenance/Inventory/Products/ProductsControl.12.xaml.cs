/*
 * Adds company-specific settings to the product being edited. It lists the cached companies that
 * are not yet attached to the product and lets the user pick one in a lookup dialog. It then
 * appends a settings entry for that company, selects it and marks the form dirty. The picker reads
 * and writes its value through a small holder object.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Presentation.Maintenance.Lookups;
using Galtaro.Shell.Presentation.Shared.Theme;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

public sealed partial class ProductsControl : UserControl
{
    private async void ShowAddCompanySettingsDialogAsync()
    {
        // Without a loaded product and the company cache there is nothing to offer, so the method
        // quietly returns.
        if (_current == null || _cache == null) return;

        var companies = await _cache.Companies
                        ?? Array.Empty<Data.Dto.Companies.CompanyDto>();
        var existing = _current.Companies.Select(c => c.CompanyId).ToHashSet();
        // Companies already on the product are left out, so each company gets at most one settings
        // entry.
        var available = companies.Where(c => !existing.Contains(c.Id)).ToList();

        if (available.Count == 0)
        {
            await ShowMessageAsync("No companies", "All companies already have settings for this product.");
            return;
        }

        var picker = new CompanyPickHolder();   // small model holding CompanyId

        var dialog = new LookupEditorDialog("Add Company Settings",
            [
                new LookupField
                {
                    Label = "Company",
                    Kind = LookupFieldKind.Picker,
                    Required = true,
                    PickerItemsAsync = () => Task.FromResult(available.Select(c =>
                        new LookupPickerItem(c.Id, c.Name ?? string.Empty)).ToList()),
                    GetValue = o => ((CompanyPickHolder)o).CompanyId,
                    SetValue = (o, v) => ((CompanyPickHolder)o).CompanyId = v as int?,
                }
            ],
            picker)
        {
            XamlRoot = this.XamlRoot,
            IsNewItem = true
        };

        if (await dialog.ShowAsync() != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary) return;
        // The chosen value is read from picker only after ApplyTo, which runs on the primary
        // button alone.
        dialog.ApplyTo();

        if (picker.CompanyId is not int newCompanyId) return;

        // Runs before the selection moves to the new entry.
        CollectCompanyFields();

        var settings = new ProductCompanySettingsDto
        {
            CompanyId = newCompanyId,
            CompanyName = companies.FirstOrDefault(c => c.Id == newCompanyId)?.Name,
            DefaultInventoryLocationId = _locations.FirstOrDefault(l => l.IsCorporate)?.Id ?? 0,
        };

        _current.Companies.Add(settings);

        // Select the new company so the user sees it immediately.
        _selectedCompany = settings;
        RefreshCompanyCombos(updatingValue: false);

        MarkDirty();
    }

    /// <summary>Holder so the lookup picker has a settable property to bind.</summary>
    public sealed class CompanyPickHolder
    {
        /// <summary>
        /// Nullable, so a cleared picker or a non-int value (cast with as int?) leaves null and
        /// nothing is added.
        /// </summary>
        public int? CompanyId { get; set; }
    }
}
