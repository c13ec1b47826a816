#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Shell.Presentation.Orders;

// The order editor's view glue that OrderEditorControl.xaml.cs and .Entities.cs call and the
// .xaml's handlers name; the header and totals themselves bind to the view model's Order.
public sealed partial class OrderEditorControl
{
    private bool _commandsHooked;

    /// <summary>Wide: the totals grid; narrow: the one-line compact totals.</summary>
    private void UpdateFooterLayout()
    {
        FooterTotalsGrid.Visibility = _footerTotalsExpanded ? Visibility.Visible : Visibility.Collapsed;
        FooterCompactPanel.Visibility = _footerTotalsExpanded ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>The header expander is always open: its expand/collapse chevron is hidden.</summary>
    private static void HideChevrons(DependencyObject root)
    {
        int count = VisualTreeHelper.GetChildrenCount(root);
        for (int i = 0; i < count; i++)
        {
            var child = VisualTreeHelper.GetChild(root, i);
            if (child is FrameworkElement { Name: "ExpandCollapseChevron" } chevron)
            {
                chevron.Visibility = Visibility.Collapsed;
            }
            HideChevrons(child);
        }
    }

    /// <summary>
    /// Loads the lookups the header links show, and hooks the header and footer commands once.
    /// </summary>
    private async void BindCacheDropdownsAsync()
    {
        if (!_commandsHooked)
        {
            _commandsHooked = true;
            PostButton.Click += async (_, _) => await RunPostAsync(post: true);
            UnpostButton.Click += async (_, _) => await RunPostAsync(post: false);
            AddOrderEntityButton.Click += async (_, _) => await EditOrderEntityAsync(null);
            NotesBox.LostFocus += async (_, _) => await SaveMemoAsync();
            InstallDateLink.DateChanged += async (_, args) =>
            {
                if (_currentOrder is null || args.NewDate is not { } date) return;
                var day = DateOnly.FromDateTime(date.Date);
                if (_currentOrder.InstalledDate == day) return;
                await PatchAsync(new OrderPatchRequestDto { InstalledDate = day });
            };
        }
        try
        {
            await LoadLookupsAsync();
        }
        catch (Exception ex)
        {
            if (_vm is not null)
            {
                await _vm.Model.LastErrorTitle.SetAsync("Lookups");
                await _vm.Model.LastError.SetAsync(ex.Message);
            }
        }
    }

    /// <summary>Shows one order (or none): post state, footer texts and header links.</summary>
    private void ApplyOrderToUi(OrderInformationDto? order)
    {
        _currentOrder = order;
        bool posted = order?.OrderStatusId == 2;

        PostButton.Visibility = order is not null && !posted ? Visibility.Visible : Visibility.Collapsed;
        UnpostButton.Visibility = order is not null && posted ? Visibility.Visible : Visibility.Collapsed;
        PostButton.IsEnabled = UnpostButton.IsEnabled = !_postBusy;
        FooterPostedText.Text = order is null ? string.Empty : posted ? "Posted" : "Unposted";
        HeaderStatusText.Text = FooterPostedText.Text;
        FooterCompactStatusText.Text = FooterPostedText.Text;
        FooterCompactTotalsText.Text = order is null ? string.Empty
            : $"Total {order.Total:C} · Balance {order.Balance:C}";
        // The totals come from the order the server computed (its items, tax and payments).
        OrderNumberText.Text = order is null ? string.Empty : $"#{order.Id}";
        OrderCompanyText.Text = order?.CompanyName ?? string.Empty;
        SubtotalText.Text = order?.SubTotal.ToString("C") ?? string.Empty;
        TaxableText.Text = order?.TaxableTotal.ToString("C") ?? string.Empty;
        NonTaxText.Text = order?.NonTaxableTotal.ToString("C") ?? string.Empty;
        TaxRateText.Text = order is null ? string.Empty : $"{order.TaxRate:0.###}%";
        TaxText.Text = order?.TaxTotal.ToString("C") ?? string.Empty;
        TotalText.Text = order?.Total.ToString("C") ?? string.Empty;
        PaidText.Text = order?.AmountPaid.ToString("C") ?? string.Empty;
        BalanceText.Text = order?.Balance.ToString("C") ?? string.Empty;
        FooterPaidText.Text = order is null ? string.Empty : $"Paid {order.AmountPaid:C}";
        NotesBox.Text = order?.Memo ?? string.Empty;
        // The header's order date picker takes a DateTimeOffset; the order's date is a DateOnly.
        OrderDateLink.Date = order is null ? null : new DateTimeOffset(order.OrderDate.ToDateTime(TimeOnly.MinValue));
        InstallDateLink.Date = order?.InstalledDate is { } installed
            ? new DateTimeOffset(installed.ToDateTime(TimeOnly.MinValue))
            : null;

        if (order is not null)
        {
            UpdateHeaderLinks(order);
            _lastRenderedOrderId = order.Id;
        }
        OrderLoaded?.Invoke(this, order!);
    }

    /// <summary>A posted order is read-only: its header links and entity button are disabled.</summary>
    private void UpdateHeaderLinks(OrderInformationDto order)
    {
        bool editable = order.OrderStatusId != 2;
        foreach (var link in new Control[] { OrderTypeLink, OrderTermLink, AccountingClassLink, InventoryLocationLink, TaxCodeLink, OrderCategoryLink, AddOrderEntityButton, InstallDateLink, NotesBox })
        {
            link.IsEnabled = editable;
        }
    }

    private void UpdateBusyOverlay()
    {
        LoadingOverlay.Visibility = _isLoading ? Visibility.Visible : Visibility.Collapsed;
    }

    private async Task RunPostAsync(bool post)
    {
        if (_vm is null || _postInFlight) return;
        _postInFlight = _postBusy = true;
        PostButton.IsEnabled = UnpostButton.IsEnabled = false;
        try
        {
            bool ok = post ? await _vm.Model.PostAsync() : await _vm.Model.UnpostAsync();
            if (ok) OrderPostStateChanged?.Invoke(this, EventArgs.Empty);
        }
        finally
        {
            _postInFlight = _postBusy = false;
            PostButton.IsEnabled = UnpostButton.IsEnabled = true;
        }
    }

    private async Task PatchAsync(OrderPatchRequestDto patch)
    {
        if (_vm is null || _currentOrder is null) return;
        await _vm.Model.PatchAsync(patch);
    }

    /// <summary>A header link (its Tag names the field) opens the header dialog at that field.</summary>
    private async void OnHeaderLinkClick(object sender, RoutedEventArgs e) => await EditHeaderFieldAsync(sender);

    /// <summary>
    /// Opens the dialog for the header field named by the sender's Tag and sends only changed
    /// values. Does nothing when there is no view model or order, or when the Tag does not
    /// parse as an OrderHeaderField.
    /// </summary>
    private async ValueTask EditHeaderFieldAsync(object sender)
    {
        if (_vm is not null && _currentOrder is not null)
        {
            var col = sender as FrameworkElement;
            if (col?.Tag is string tag && Enum.TryParse<OrderHeaderField>(tag, out var field))
            {
                var dlg = new OrderHeaderEditDialog(
                    _currentOrder!, _orderTypes, _orderTerms, _accountingClasses,
                    _orderCategories, _inventoryLocations, _taxCodes, field)
                {
                    // The dialog must share this control's XamlRoot or ShowAsync has no tree
                    // to attach to.
                    XamlRoot = XamlRoot
                };
                if (await dlg.ShowAsync() == ContentDialogResult.Primary)
                {
                    var patch = new OrderPatchRequestDto
                    {
                        OrderTypeId = dlg.OrderTypeId,
                        OrderTermId = dlg.OrderTermId,
                        AccountingClassId = dlg.AccountingClassId,
                        OrderCategoryId = dlg.OrderCategoryId,
                        InventoryLocationId = dlg.InventoryLocationId,
                        TaxCodeId = dlg.TaxCodeId,
                        OrderDate = dlg.OrderDate,
                        InstalledDate = dlg.InstalledDate,
                        Notes = dlg.Notes,
                        Memo = dlg.Memo,
                    };
                    // Each value equal to the current order is cleared to null, so the patch
                    // carries only real edits; a null field is left out of the request.
                    if (patch.OrderTypeId == _currentOrder.OrderTypeId) { patch.OrderTypeId = null; }
                    if (patch.OrderTermId == _currentOrder.OrderTermId) { patch.OrderTermId = null; }
                    if (patch.AccountingClassId == _currentOrder.AccountingClassId) { patch.AccountingClassId = null; }
                    if (patch.OrderCategoryId == _currentOrder.OrderCategoryId) { patch.OrderCategoryId = null; }
                    if (patch.InventoryLocationId == _currentOrder.InventoryLocationId) { patch.InventoryLocationId = null; }
                    if (patch.TaxCodeId == _currentOrder.TaxCodeId) { patch.TaxCodeId = null; }
                    if (patch.OrderDate == _currentOrder.OrderDate) { patch.OrderDate = null; }
                    if (patch.InstalledDate == _currentOrder.InstalledDate) { patch.InstalledDate = null; }
                    // A missing note on the order counts as empty text, so an empty dialog
                    // value against a null note is not sent as a change. The comparison is
                    // ordinal, so a change of case alone still counts.
                    if (string.Equals(patch.Notes, _currentOrder.Notes ?? string.Empty, StringComparison.Ordinal)) { patch.Notes = null; }
                    if (string.Equals(patch.Memo, _currentOrder.Memo ?? string.Empty, StringComparison.Ordinal)) { patch.Memo = null; }
                    // If every field matched, nothing changed and no request is made, even
                    // though the dialog was confirmed.
                    if (!HasAnyValue(patch))
                    {
                        return;
                    }
                    // ConfigureAwait(true) resumes on the UI thread after the patch, since
                    // this method runs from a control event.
                    await _vm.Model.PatchAsync(patch).ConfigureAwait(true);
                }
            }
        }
    }

    /// <summary>True when the patch carries any of the header dialog's fields.</summary>
    private static bool HasAnyValue(OrderPatchRequestDto patch) =>
        patch.OrderTypeId is not null || patch.OrderTermId is not null || patch.AccountingClassId is not null
        || patch.OrderCategoryId is not null || patch.InventoryLocationId is not null || patch.TaxCodeId is not null
        || patch.OrderDate is not null || patch.InstalledDate is not null || patch.Notes is not null || patch.Memo is not null;

    private async Task SaveMemoAsync()
    {
        if (_currentOrder is null || _currentOrder.OrderStatusId == 2) return;
        var memo = NotesBox.Text ?? string.Empty;
        if (memo == (_currentOrder.Memo ?? string.Empty)) return;
        await PatchAsync(new OrderPatchRequestDto { Memo = memo });
    }

    private async void OnAddInstallDateButtonClick(object sender, RoutedEventArgs e)
        => await PatchAsync(new OrderPatchRequestDto { InstalledDate = DateOnly.FromDateTime(DateTime.Today) });

    private void OnRemoveInstallDateButtonClick(object sender, RoutedEventArgs e)
    {
        // OrderPatchRequestDto leaves null fields unchanged, so no request can clear the date;
        // the user is told instead of the screen pretending it was removed.
        if (_currentOrder?.InstalledDate is null) return;
        ErrorBanner.Severity = InfoBarSeverity.Informational;
        ErrorBanner.Title = "Install date";
        ErrorBanner.Message = "The install date can't be cleared from the order editor.";
        ErrorBanner.IsOpen = true;
    }

    private void OnEditNotesClick(object sender, RoutedEventArgs e) => NotesBox.Focus(FocusState.Programmatic);

    private void OnAddNotesClick(object sender, RoutedEventArgs e)
    {
        // The box's grid is collapsed while the order has no memo (HasMemo).
        _vm?.AddMemo();
        NotesBox.Visibility = Visibility.Visible;
        NotesBox.Focus(FocusState.Programmatic);
    }
}

/// <summary>
/// Adds, changes or removes one entity of an order (customer, installer…): a role and an entity.
/// </summary>
internal sealed class OrderEntityDialog : ContentDialog
{
    private readonly ComboBox _roleBox;
    private readonly Galtaro.Shell.Presentation.Entity.EntitySuggestBox _entityBox;
    private EntityPick? _picked;

    /// <summary>The chosen entity (its id and name).</summary>
    public sealed class EntityPick(int id, string name)
    {
        public int Id { get; } = id;
        public string Name { get; } = name;
    }

    public bool WasRemoved { get; private set; }
    public OrderRoleDto? SelectedRole => _roleBox.SelectedItem as OrderRoleDto;
    public EntityPick? SelectedEntity => _picked;

    public OrderEntityDialog(IReadOnlyList<OrderRoleDto>? roles, OrderEntityDto? editing)
    {
        Title = editing is null ? "Add Order Entity" : "Edit Order Entity";
        PrimaryButtonText = "Save";
        CloseButtonText = "Cancel";
        DefaultButton = ContentDialogButton.Primary;
        if (editing is not null) SecondaryButtonText = "Remove";

        _roleBox = new ComboBox { Header = "Role", DisplayMemberPath = "Name", ItemsSource = roles?.ToList(), HorizontalAlignment = HorizontalAlignment.Stretch };
        _entityBox = new Galtaro.Shell.Presentation.Entity.EntitySuggestBox { Label = "Entity", ActiveOnly = true };
        if (editing is not null)
        {
            _roleBox.SelectedItem = roles?.FirstOrDefault(r => r.Id == editing.OrderRoleId);
            _picked = new EntityPick(editing.EntityId, editing.Entity?.FileAs ?? string.Empty);
            _entityBox.SetInitialSearch(_picked.Name);
        }
        _entityBox.SelectionChanged += (_, e) =>
        {
            _picked = e is null ? null : new EntityPick(e.Id, e.FileAs);
            Refresh();
        };
        _roleBox.SelectionChanged += (_, _) => Refresh();
        SecondaryButtonClick += (_, _) => WasRemoved = true;
        Content = new StackPanel { Spacing = 12, MinWidth = 360, Children = { _roleBox, _entityBox } };
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(this);
        Refresh();
    }

    private void Refresh() => IsPrimaryButtonEnabled = SelectedRole is not null && _picked is not null;
}
