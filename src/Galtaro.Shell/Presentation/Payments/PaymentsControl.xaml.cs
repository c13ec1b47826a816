/*
 * Code-behind for a multi-invoice payment screen. It mirrors the model's invoice feed into a list
 * grouped by company, keeps a running total and the post button's state in step with each row's
 * amount, and builds and posts one payment request. Feed updates may arrive off the UI thread, so
 * they pass through the dispatcher before the grouped collection is rebuilt. Nearly every handler
 * ends in UpdatePaymentState, which sets the surcharge text, the over-balance warning and whether
 * posting is allowed. Posting reuses one idempotency key while the request's signature is
 * unchanged and drops it once every allocation is approved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Payments.Enums;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Payments;

public sealed partial class PaymentsControl : UserControl
{
    /// <summary>
    /// Groups shown by the list. _rows holds the same rows flattened, for totals and for detaching
    /// change handlers.
    /// </summary>
    private readonly ObservableCollection<InvoiceGroup> _groups = new();
    private readonly List<PayableInvoiceRow> _rows = new();
    /// <summary>
    /// Wraps _groups with IsSourceGrouped so the list renders one header per company. It is created
    /// before InitializeComponent and attached to the list only after the named list exists.
    /// </summary>
    private readonly Microsoft.UI.Xaml.Data.CollectionViewSource _groupedSource;
    /// <summary>
    /// Guards Subscribe so the model feeds are wired at most once.
    /// </summary>
    private bool _subscribed;
    /// <summary>
    /// True while a post is in flight. It makes Post_Click return early and keeps the post button
    /// disabled.
    /// </summary>
    private bool _posting;
    /// <summary>
    /// Key reused across retries of an unchanged request. _idempotencySignature records which
    /// request the key was minted for.
    /// </summary>
    private string? _idempotencyKey;
    private string? _idempotencySignature;
    /// <summary>
    /// Last applied layout, compared in RootGrid_SizeChanged to skip re-applying an unchanged
    /// layout.
    /// </summary>
    private bool _narrowLayout;
    private IReadOnlyList<PaymentMethodDto> _methods = [];
    /// <summary>
    /// Fee rate per company id, used by ComputeSurcharge. A company missing from it is charged a
    /// rate of zero.
    /// </summary>
    private IReadOnlyDictionary<int, decimal> _ccFeeRates = new Dictionary<int, decimal>();

    public PaymentsControl()
    {
        _groupedSource = new Microsoft.UI.Xaml.Data.CollectionViewSource { IsSourceGrouped = true, Source = _groups };
        InitializeComponent();
        Loaded += OnLoaded;
        InvoicesList.ItemsSource = _groupedSource.View;
    }

    /// <summary>
    /// Accepts either a view model wrapping the model or the model set directly as DataContext. It
    /// is null when neither is set.
    /// </summary>
    private PaymentsModel? Model => (DataContext as PaymentsViewModel)?.Model ?? DataContext as PaymentsModel;

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unhooked so that a later Loaded does not inject, subscribe or load the panel again.
        Loaded -= OnLoaded;

        // Self-inject the view model when no navigation region seeded one.
        if (Model is null)
        {
            // Prefers the navigation region's provider and falls back to the global locator.
            // GetRequiredService throws if the view model is not registered.
            var services = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? Services.ServiceLocator.ServiceProvider;
            DataContext = services.GetRequiredService<PaymentsViewModel>();
        }

        Subscribe();
        // The task is discarded, and only the loads inside LoadPaymentPanelAsync's try block are
        // caught there.
        _ = LoadPaymentPanelAsync();
    }

    private void Subscribe()
    {
        if (_subscribed || Model is not { } m)
        {
            return;
        }

        _subscribed = true;

        // Copies the list before queuing the rebuild on the dispatcher, so the UI works on a
        // stable snapshot. A null list becomes an empty one.
        m.Invoices.ForEach((list, ct) =>
        {
            var snapshot = list?.ToList() ?? new List<PayableInvoiceRow>();
            DispatcherQueue.TryEnqueue(() => RebuildGroups(snapshot));
            return ValueTask.CompletedTask;
        });

        m.IsBusy.ForEach((busy, ct) =>
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                ListSpinner.IsActive = busy;
                ListSpinner.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
            });
            return ValueTask.CompletedTask;
        });
    }

    /// <summary>
    /// Detaches the previous rows first so replaced rows no longer trigger totals. It then groups
    /// by company name in first-seen order and re-attaches. For rows A(Acme), B(Beta), C(Acme) the
    /// groups are Acme[A,C] and Beta[B].
    /// </summary>
    private void RebuildGroups(IReadOnlyList<PayableInvoiceRow> rows)
    {
        foreach (var row in _rows)
        {
            row.PropertyChanged -= OnRowPropertyChanged;
        }

        _rows.Clear();
        _groups.Clear();

        var groups = rows.GroupBy(r => r.CompanyName);
        foreach (var group in groups)
        {
            var items = group.ToList();
            foreach (var item in items)
            {
                item.PropertyChanged += OnRowPropertyChanged;
                _rows.Add(item);
            }

            _groups.Add(new InvoiceGroup(group.Key, items));
        }

        // The empty-state element shows only when the feed had no rows.
        EmptyState.Visibility = _rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        RecomputeTotals();
    }

    private void OnRowPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only AmountToPay feeds the totals, so other property changes are ignored.
        if (e.PropertyName == nameof(PayableInvoiceRow.AmountToPay))
        {
            RecomputeTotals();
        }
    }

    private void BalanceCell_Click(object sender, RoutedEventArgs e)
    {
        // The clicked cell carries its row in Tag.
        if (sender is FrameworkElement { Tag: PayableInvoiceRow row })
        {
            row.ToggleFullBalance();
        }
    }

    private void ApplyAll_Click(object sender, RoutedEventArgs e)
    {
        foreach (var row in _rows)
        {
            // Fills every row with its full balance, written as two-decimal text in the current
            // culture.
            row.AmountToPayText = row.Balance.ToString("0.00", System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    private void ClearAll_Click(object sender, RoutedEventArgs e)
    {
        foreach (var row in _rows)
        {
            row.AmountToPayText = string.Empty;
        }
    }

    private void AmountBox_LostFocus(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is PayableInvoiceRow row)
        {
            // On leaving an amount box, the row limits its entry through ClampToBalance.
            row.ClampToBalance();
        }
    }

    private void RecomputeTotals()
    {
        // A row counts as selected only with a positive amount. For example, amounts 50, 0 and
        // 25.10 give a total of 75.10 and "2 invoices selected".
        var total = _rows.Sum(r => r.AmountToPay);
        var selected = _rows.Count(r => r.AmountToPay > 0m);
        RunningTotalText.Text = total.ToString("C", System.Globalization.CultureInfo.CurrentCulture);
        SelectedCountText.Text = selected == 1 ? "1 invoice selected" : $"{selected} invoices selected";
        UpdatePaymentState();
    }

    private void IncludeRelatedToggle_Toggled(object sender, RoutedEventArgs e)
    {
        // The handler returns at once, and the scope change and rate reload run through
        // SafeUi.FireAndForget.
        SafeUi.FireAndForget(async () =>
        {
            var model = Model;
            if (model is null)
            {
                return;
            }

            // Changing the scope reloads the fee rates and reruns the state check, so the shown
            // surcharge matches the new rates.
            await model.IncludeRelated.SetAsync(IncludeRelatedToggle.IsOn);

            // Refresh rates too in case the scoped entity changed.
            _ccFeeRates = await model.GetCcFeeRatesAsync();
            UpdatePaymentState();
        });
    }

    // ---- Payment panel --------------------------------------------------------

    private async Task LoadPaymentPanelAsync()
    {
        var model = Model;
        if (model is null)
        {
            return;
        }

        // Sets the date to now only when none is chosen, keeping any date already picked.
        if (PaymentDatePicker.Date is null)
        {
            PaymentDatePicker.Date = DateTimeOffset.Now;
        }

        // From here on, card selection changes rerun the visibility and state checks.
        CardEntry.SelectionChanged += CardEntry_SelectionChanged;

        // A failure loading methods, categories, rates or card accounts leaves posting disabled.
        try
        {
            var methods = await model.GetPaymentMethodsAsync();
            var categories = await model.GetPaymentCategoriesAsync();
            _ccFeeRates = await model.GetCcFeeRatesAsync();

            _methods = methods;
            MethodCombo.ItemsSource = methods;
            CategoryCombo.ItemsSource = categories;

            if (categories.Count > 0)
            {
                CategoryCombo.SelectedIndex = 0;
            }

            // Card accounts for the layered search's entity scope.
            var entityId = await model.GetEntityIdAsync();
            // Card accounts load only for a positive entity id.
            if (entityId > 0)
            {
                await CardEntry.LoadAccountsAsync(entityId);
            }

            ApplyMethodVisibility();
            UpdatePaymentState();
        }
        catch
        {
            PostButton.IsEnabled = false;
        }
    }

    /// <summary>
    /// Looks up the combo's selected id in the loaded methods. It is null when nothing is selected
    /// or the id is not in the list.
    /// </summary>
    private PaymentMethodDto? SelectedMethod
        => MethodCombo.SelectedValue is int id ? _methods.FirstOrDefault(m => m.Id == id) : null;

    private PaymentTypeEnum? SelectedMethodType
        => SelectedMethod is { } m ? (PaymentTypeEnum?)m.PaymentTypeId : null;

    private bool IsCard => SelectedMethodType == PaymentTypeEnum.CreditCard;

    // A newly keyed card carries the credit-card fee schedule; any other charge posts unchanged, no surcharge.
    private bool IsKeyed => IsCard && CardEntry.IsNewCard;

    private void ApplyMethodVisibility()
    {
        var type = SelectedMethodType;
        CheckPanel.Visibility = type == PaymentTypeEnum.Check ? Visibility.Visible : Visibility.Collapsed;
        CardPanel.Visibility = type == PaymentTypeEnum.CreditCard ? Visibility.Visible : Visibility.Collapsed;
        SurchargePanel.Visibility = IsKeyed ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Rounds each row's fee to two decimals before summing, with Math.Round's default
    /// midpoint-to-even rule. For example, 33.33 and 66.67 at 0.03 give 0.9999 → 1.00 and 2.0001 →
    /// 2.00, for a total of 3.00.
    /// </summary>
    private decimal ComputeSurcharge()
        => _rows.Where(r => r.AmountToPay > 0m)
                .Sum(r => Math.Round(r.AmountToPay * (_ccFeeRates.TryGetValue(r.CompanyId, out var rate) ? rate : 0m), 2));

    private void Method_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        ApplyMethodVisibility();
        UpdatePaymentState();
    }

    private void CardEntry_SelectionChanged(object? sender, EventArgs e)
    {
        ApplyMethodVisibility();
        UpdatePaymentState();
    }

    private void PaymentText_Changed(object sender, TextChangedEventArgs e) => UpdatePaymentState();

    private void PaymentSelection_Changed(object sender, SelectionChangedEventArgs e) => UpdatePaymentState();

    private void UpdatePaymentState()
    {
        var total = _rows.Sum(r => r.AmountToPay);

        // The surcharge texts update only for a newly keyed card. Otherwise they keep their last
        // values while the panel is collapsed.
        if (IsKeyed)
        {
            var surcharge = ComputeSurcharge();
            SurchargeText.Text = surcharge.ToString("C", System.Globalization.CultureInfo.CurrentCulture);
            TotalWithSurchargeText.Text = (total + surcharge).ToString("C", System.Globalization.CultureInfo.CurrentCulture);
        }

        var overBalance = _rows.Any(r => r.IsOverBalance);
        OverBalanceWarning.Visibility = overBalance ? Visibility.Visible : Visibility.Collapsed;

        // Posting needs all of these: no post in flight, a positive total, no row over its
        // balance, a chosen method and category, and the method's own fields valid.
        PostButton.IsEnabled = !_posting
            && total > 0m
            && !overBalance
            && SelectedMethod is not null
            && CategoryCombo.SelectedValue is int
            && MethodFieldsValid();
    }

    private void RootGrid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // A width under 640 counts as narrow.
        var narrow = e.NewSize.Width < 640d;
        // Skips only when the layout is unchanged and a previous width exists. The first size
        // pass, with a previous width of 0, always applies a layout.
        if (narrow == _narrowLayout && e.PreviousSize.Width is not 0d)
        {
            return;
        }

        _narrowLayout = narrow;
        ApplyResponsiveLayout(narrow);
    }

    private void ApplyResponsiveLayout(bool narrow)
    {
        // On a narrow viewport collapse column 1 and move the payment panel into row 1 below the
        // invoice table instead of clipping it off the right edge.
        var invoiceColumn = RootGrid.ColumnDefinitions[1];
        var paymentRow = RootGrid.RowDefinitions[1];

        if (narrow)
        {
            invoiceColumn.Width = new GridLength(0);
            paymentRow.Height = new GridLength(1, GridUnitType.Star);
            Grid.SetColumn(PaymentPanel, 0);
            Grid.SetRow(PaymentPanel, 1);
        }
        else
        {
            // In the wide layout the invoice column gets two star shares, the extra row collapses
            // and the payment panel sits in column 1 of row 0.
            invoiceColumn.Width = new GridLength(2, GridUnitType.Star);
            paymentRow.Height = new GridLength(0);
            Grid.SetColumn(PaymentPanel, 1);
            Grid.SetRow(PaymentPanel, 0);
        }
    }

    /// <summary>
    /// A check needs a non-blank number and a card needs a payload the card entry can build. Any
    /// other type needs nothing more.
    /// </summary>
    private bool MethodFieldsValid() => SelectedMethodType switch
    {
        PaymentTypeEnum.Check => !string.IsNullOrWhiteSpace(CheckNumberBox.Text),
        PaymentTypeEnum.CreditCard => CardEntry.TryGetPayload(out _, out _),
        _ => true,
    };

    /// <summary>
    /// Falls back to a cash payload for any other method type, and also when a card payload cannot
    /// be built.
    /// </summary>
    private IPaymentPayload BuildPayload()
    {
        switch (SelectedMethodType)
        {
            case PaymentTypeEnum.Check:
                return new PaymentProcessCheck { CheckNumber = CheckNumberBox.Text?.Trim() ?? string.Empty };
            case PaymentTypeEnum.CreditCard:
                if (CardEntry.TryGetPayload(out var payload, out _) && payload is not null)
                {
                    return payload;
                }

                break;
        }

        return new PaymentProcessCash();
    }

    private async void Post_Click(object sender, RoutedEventArgs e)
    {
        var model = Model;
        // Returning on _posting stops a second click from posting while the first is still
        // awaited.
        if (model is null || _posting)
        {
            return;
        }

        var method = SelectedMethod;
        if (method is null)
        {
            return;
        }

        // Only rows with a positive amount become allocations.
        var allocations = _rows
            .Where(r => r.AmountToPay > 0m)
            .Select(r => new MultiInvoiceAllocationDto
            {
                CompanyId = r.CompanyId,
                OrderId = r.OrderId,
                Amount = r.AmountToPay
            })
            .ToList();

        if (allocations.Count == 0)
        {
            return;
        }

        // Category is 0 when none is selected. The date is the picker's date part, or today when
        // the picker is empty.
        var request = new MultiInvoicePaymentRequestDto
        {
            PaymentMethodId = method.Id,
            PaymentCategoryId = CategoryCombo.SelectedValue is int cat ? cat : 0,
            PaymentDate = PaymentDatePicker.Date is { } d ? DateOnly.FromDateTime(d.DateTime) : DateOnly.FromDateTime(DateTime.Today),
            PaymentPayload = BuildPayload(),
            Allocations = allocations
        };

        // Reuse one key across retries of the *same* payment; mint a new one when the user changes
        // anything (a different method / payer / amount is a genuinely new charge).
        var signature = BuildIdempotencySignature(request);
        // A retry with identical details reuses the key, and any change mints a fresh one.
        if (_idempotencyKey is null || _idempotencySignature != signature)
        {
            _idempotencyKey = Guid.NewGuid().ToString("N");
            _idempotencySignature = signature;
        }

        request.IdempotencyKey = _idempotencyKey;

        _posting = true;
        PostButton.IsEnabled = false;
        PostSpinner.IsActive = true;
        PostSpinner.Visibility = Visibility.Visible;
        ResultPanel.Visibility = Visibility.Collapsed;

        try
        {
            var result = await model.PostAsync(request);
            ShowResult(result);

            // The key is kept after a partial approval or an exception, so retrying the same
            // request sends the same key.
            if (result.AllApproved)
            {
                _idempotencyKey = null;
                _idempotencySignature = null;
            }

            try
            {
                // The reload has its own try, so its failure is not reported as a payment failure.
                await model.RefreshAsync();
            }
            catch
            {
                // The posted result stays shown when the reload fails.
            }
        }
        catch (Exception ex)
        {
            ResultSummaryText.Text = $"Payment failed: {ex.Message}";
            ResultList.ItemsSource = null;
            ResultPanel.Visibility = Visibility.Visible;
        }
        finally
        {
            // Always clears the in-flight state and re-evaluates the post button, whether the post
            // succeeded or threw.
            _posting = false;
            PostSpinner.IsActive = false;
            PostSpinner.Visibility = Visibility.Collapsed;
            UpdatePaymentState();
        }
    }
}
