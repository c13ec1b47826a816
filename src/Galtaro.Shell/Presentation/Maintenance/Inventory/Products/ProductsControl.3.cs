/*
 * Builds editor dialogs for a product's commission, company price and equipment-maintenance rows,
 * plus a one-button alert. Each editor builds a LookupEditorDialog from LookupField entries whose
 * GetValue and SetValue lambdas read and write one property of the row DTO that is passed in.
 * Picker options come from client calls or from a cached list when the picker asks for them. On a
 * Primary result the editor calls ApplyTo and then fills the row's display-name fields from cached
 * lookup lists, so a grid bound to the row can show names without reloading.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products
{
    public sealed partial class ProductsControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Returns true only when the user confirms with the primary button. The isNew flag is
        /// passed to the dialog as IsNewItem, and the commission object is both the data source and
        /// the target the edits are written to.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ShowCommissionEditor(Galtaro.Data.Dto.Products.ProductCommissionDto commission, string title, bool isNew)
        {
            var editor = new Lookups.LookupEditorDialog(
                       title,
                       [
                           new Lookups.LookupField
                           {
                               Label = "Commission",
                               Kind = Lookups.LookupFieldKind.Picker,
                               PickerItemsAsync = async () =>
                               {
                                   // Both pickers request their options from the client when the
                                   // picker asks for them. A null response, null Items or a Count
                                   // of zero gives an empty list instead of calling
                                   // ToPickerItemsAsync.
                                   var res = await _client.Commission_GetCommissionsLookup();
                                   return res?.Items != null && res.Count > 0
                                       ? await ToPickerItemsAsync(res.Items)
                                       : new List<Lookups.LookupPickerItem>();
                               },
                               GetValue = o => ((Galtaro.Data.Dto.Products.ProductCommissionDto)o).CommissionId,
                               SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCommissionDto)o).CommissionId = (v is int i ? i : 0),
                           },
                           new Lookups.LookupField
                           {
                               Label = "Calculation Type",
                               Kind = Lookups.LookupFieldKind.Picker,
                               PickerItemsAsync = async () =>
                               {
                                   var res = await _client.Commission_GetCalculationTypesLookup();
                                   return res?.Items != null && res.Count > 0
                                       ? await ToPickerItemsAsync(res.Items)
                                       : new List<Lookups.LookupPickerItem>();
                               },
                               GetValue = o => ((Galtaro.Data.Dto.Products.ProductCommissionDto)o).CommissionCalculationTypeId,
                               SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCommissionDto)o).CommissionCalculationTypeId = (v is int i ? i : 0),
                           },
                           new Lookups.LookupField
                           {
                               Label = "Multiplier",
                               Kind = Lookups.LookupFieldKind.Decimal,
                               GetValue = o => ((Galtaro.Data.Dto.Products.ProductCommissionDto)o).Multiplier ?? 0m,
                               SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCommissionDto)o).Multiplier = (v is decimal d ? d : (decimal?)null),
                           },
                       ],
                       commission)
            {
                // XamlRoot must be set before a WinUI 3 ContentDialog is shown, so the dialog uses
                // this control's root.
                XamlRoot = this.XamlRoot,
                IsNewItem = isNew
            };

            var result = await editor.ShowAsync();
            // Any result other than Primary, such as closing or a secondary button, returns false
            // before ApplyTo, so the picked values are not written through the SetValue lambdas.
            if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
                return false;

            // The name lookups below read CommissionId and CommissionCalculationTypeId after this
            // call, so they use the values the user picked.
            editor.ApplyTo();

            // Populate the display fields from the selected picker values.
            commission.CommissionName = _commissionsLookup.FirstOrDefault(x => x.Id == commission.CommissionId)?.Name;

            // Names come from the cached _commissionsLookup and _calcTypes lists, not from the
            // picker results. An ID missing from the cache, or a value of 0 from a non-int picker
            // value, sets the name to null.
            commission.CommissionCalculationTypeName =
                _calcTypes.FirstOrDefault(x => x.Id == commission.CommissionCalculationTypeId)?.Name;

            // Multiplier is nullable: a non-decimal value from the field stores null, while
            // GetValue shows a null multiplier as 0.
            return true;
        }
        /// <summary>
        /// Shows a dialog with only a Close button labelled OK. The task completes when the user
        /// dismisses it.
        /// </summary>
        private async System.Threading.Tasks.Task ShowSimpleAlertAsync(string title, string message)
        {
            var dlg = new Microsoft.UI.Xaml.Controls.ContentDialog
            {
                Title = title,
                Content = message,
                CloseButtonText = "OK",
                XamlRoot = this.XamlRoot
            };

            // The shared default style is applied before ShowAsync so the alert looks like the
            // other dialogs.
            Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dlg);
            await dlg.ShowAsync();
        }

        /// <summary>
        /// Uses the same confirm-then-apply pattern as ShowCommissionEditor, but for a company
        /// price row, and returns true only on a Primary result.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ShowPriceEditor(Galtaro.Data.Dto.Products.ProductCompanyPriceDto price, string title, bool isNew)
        {
            var editor = new Shell.Presentation.Maintenance.Lookups.LookupEditorDialog(
        title,
        new[]
        {
            new Shell.Presentation.Maintenance.Lookups.LookupField
            {
                Label = "Price Plan",
                Kind  = Shell.Presentation.Maintenance.Lookups.LookupFieldKind.Picker,
                PickerItemsAsync = async () =>
                {
                    // Price plans come from PricePlans_Get each time the picker loads. An empty or
                    // missing response gives no options.
                    var res = await _client.PricePlans_Get();
                    return res?.Items != null && res.Count > 0
                        ? await ToPickerItemsAsync(res.Items)
                        : new List<Lookups.LookupPickerItem>();
                },
                GetValue = o => ((Galtaro.Data.Dto.Products.ProductCompanyPriceDto)o).PricePlanId,
                SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCompanyPriceDto)o).PricePlanId = (v is int i ? i : 0),
            },
            new Shell.Presentation.Maintenance.Lookups.LookupField
            {
                Label = "Minimum Quantity",
                Kind  = Shell.Presentation.Maintenance.Lookups.LookupFieldKind.Decimal,
                GetValue = o => ((Galtaro.Data.Dto.Products.ProductCompanyPriceDto)o).MinimumQuantity,
                SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCompanyPriceDto)o).MinimumQuantity = (v is decimal d ? d : 0m),
            },
            new Shell.Presentation.Maintenance.Lookups.LookupField
            {
                Label = "Price",
                Kind  = Shell.Presentation.Maintenance.Lookups.LookupFieldKind.Decimal,
                GetValue = o => ((Galtaro.Data.Dto.Products.ProductCompanyPriceDto)o).Price,
                SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductCompanyPriceDto)o).Price = (v is decimal d ? d : 0m),
            },
        },
        price)
            {
                XamlRoot = this.XamlRoot,
                IsNewItem = isNew
            };

            // A cancelled dialog returns false, and neither ApplyTo nor the name backfill runs.
            var result = await editor.ShowAsync();
            if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
                return false;

            // backfill display fields for instant grid update
            editor.ApplyTo();
            // The plan name is resolved from the cached _pricePlans list, so a plan missing from
            // that cache leaves PricePlanName null. MinimumQuantity and Price fall back to 0 when
            // the field returns a non-decimal value.
            price.PricePlanName = _pricePlans.FirstOrDefault(x => x.Id == price.PricePlanId)?.Name;

            return true;
        }

        /// <summary>
        /// Edits one equipment-maintenance schedule row with two pickers and two whole-number
        /// fields. Schedule is in months and Duration in minutes, and either one becomes 0 if the
        /// field value is not an int.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ShowMaintenanceScheduleEditor(
    Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto schedule,
    string title,
    bool isNew)
        {
            var editor = new Shell.Presentation.Maintenance.Lookups.LookupEditorDialog(
                title,
                new[]
                {
            new Shell.Presentation.Maintenance.Lookups.LookupField
            {
                // The product picker asks for labor-type products only, sorted by name in
                // ascending order. It requests page 0 with a page size of 500, so it offers at
                // most the first 500 matches.
                Label = "Maintenance Product",
                Kind  = Shell.Presentation.Maintenance.Lookups.LookupFieldKind.Picker,
                PickerItemsAsync = async () =>
                {
                    // Only labor products
                    var req = new Galtaro.Data.Dto.Products.ItemSearchCriteriaDto
                    {
                        TypeId = (int)Galtaro.Data.Enums.ProductType.Labor,
                        PageIndex = 0,
                        PageSize = 500,
                        SortBy = "Name",
                        SortDirection = "ASC"
                    };

                    // Results go through ToPickerItemsAsync like the other pickers. A null
                    // response or zero count gives an empty picker.
                    var res = await _client.Product_Items_Search(req);
                    return res?.Items != null && res.Count > 0
                        ? await ToPickerItemsAsync(res.Items)
                        : new List<Lookups.LookupPickerItem>();
                },
                GetValue = o => ((Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)o).ProductMaintenanceId,
                SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)o).ProductMaintenanceId = (v is int i ? i : 0),
            },
            new Shell.Presentation.Maintenance.Lookups.LookupField
            {
                Label = "Schedule (months)",
                Kind  = Shell.Presentation.Maintenance.Lookups.LookupFieldKind.Number,
                GetValue = o => ((Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)o).Schedule,
                SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)o).Schedule = (v is int i ? i : 0),
            },
            new Shell.Presentation.Maintenance.Lookups.LookupField
            {
                Label = "Event Type",
                Kind  = Shell.Presentation.Maintenance.Lookups.LookupFieldKind.Picker,
                PickerItemsAsync = async () =>
                {
                    // Build the list from the cached lookup
                    var items = _eventTypesLookup?
                        .Select(e => new Lookups.LookupPickerItem { Id = e.Id, Name = e.Name })
                        .ToList() ?? new List<Lookups.LookupPickerItem>();

                    // Event types make no client call: they come from the cached
                    // _eventTypesLookup, and a null cache gives an empty list.
                    return items;
                },
                GetValue = o => ((Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)o).EventTypeId,
                SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)o).EventTypeId = (v is int i ? i : 0),
            },
            new Shell.Presentation.Maintenance.Lookups.LookupField
            {
                Label = "Duration (minutes)",
                Kind  = Shell.Presentation.Maintenance.Lookups.LookupFieldKind.Number,
                GetValue = o => ((Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)o).Duration,
                SetValue = (o, v) => ((Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)o).Duration = (v is int i ? i : 0),
            }
        },
                schedule)
            {
                // Required so the WinUI 3 ContentDialog can be shown in this control's window.
                XamlRoot = this.XamlRoot,
                IsNewItem = isNew
            };

            var result = await editor.ShowAsync();
            if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
                return false;

            // Only ProductMaintenanceName is backfilled afterwards; the event type has no name
            // field set here.
            editor.ApplyTo();

            // Backfill display fields for immediate grid update
            schedule.ProductMaintenanceName =
                _productPick.FirstOrDefault(p => p.Id == schedule.ProductMaintenanceId)?.Name;

            // ProductMaintenanceName is looked up in the cached _productPick list, not in the
            // search results the picker showed, so a product missing from that cache leaves the
            // name null.
            return true;
        }
    }
}
