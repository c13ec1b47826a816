// AutoRenewControl.xaml — the processor's "Auto-Renew" mode. Lists the customers
// enrolled in auto-renew with an expiring plan, lets the user pick which to charge,
// and on "Process" charges each card on file and renews; each customer's result is
// shown in the list and declined customers stay there to retry. Reuses the recurring
// card-choice dialog.
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Uno.UI.Extensions;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.RecurringProcess;

namespace PetContainment.Presentation.BatteryPlanProcess;

public sealed partial class AutoRenewControl : UserControl
{
    public AutoRenewControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Sets every row's selection to match the header checkbox; an indeterminate (null) check state
    /// counts as unchecked, so it clears all rows.
    /// </summary>
    private void SelectAll_Click(object sender, RoutedEventArgs e)
    {
        var value = SelectAll.IsChecked == true;
        // OfType skips any list item that is not an AutoRenewRow, so only customer rows are
        // touched.
        foreach (var row in AutoRenewList.Items.OfType<AutoRenewRow>())
            row.IsSelected = value;
    }

    // Per-row "Edit card": open the card selector for this one customer, seeded
    // with the card already chosen, or else the default card.
    private async void EditCard_Click(object sender, RoutedEventArgs e)
    {
        // The clicked button inherits its row through DataContext; a click from anything without
        // an AutoRenewRow context is ignored.
        if ((sender as FrameworkElement)?.DataContext is not AutoRenewRow row)
            return;
        var dialog = new RecurringCardSelectorDialog { XamlRoot = XamlRoot };
        await dialog.LoadAsync(row.EntityId, row.Name,
            row.ChosenAccountId ?? row.DefaultPaymentAccountId, row.UpdateDefaultCard, false);
        // Cancelling or closing the dialog leaves the row's card choice untouched.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            return;
        // A newly entered card takes precedence over a picked existing account, and the dialog's
        // UpdateRecurring choice travels with either.
        if (dialog.IsNewCard && dialog.NewCard is { } card)
            row.ApplyNewCard(card, dialog.UpdateRecurring);
        else if (dialog.SelectedAccount is { } account)
            row.ApplyCardChoice(account, dialog.UpdateRecurring);
    }

    private async void Process_Click(object sender, RoutedEventArgs e)
    {
        // Without the expected view model there is no model to charge through, so the click does
        // nothing.
        if ((DataContext as AutoRenewViewModel) is not { } vm)
            return;
        // This snapshot of selected rows is used both to build the charge request and later to
        // apply results, so rows selected after this point are not processed.
        var selected = AutoRenewList.Items.OfType<AutoRenewRow>().Where(r => r.IsSelected).ToList();
        if (selected.Count == 0)
        {
            await vm.Model.StatusMessage.SetAsync("Select at least one customer.");
            return;
        }
        var confirm = new ContentDialog
        {
            Title = "Charge & renew?",
            Content = $"This charges the card on file and renews {selected.Count} selected "
                    + "customer(s). Declined customers stay in the list to retry.",
            PrimaryButtonText = "Charge & Renew",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);
        // The default button is Close, so pressing Enter cancels rather than charging cards.
        if (await confirm.ShowAsync() != ContentDialogResult.Primary)
            return;

        try
        {
            // Busy is raised before any charging and always cleared in the finally block, even
            // when processing throws.
            await vm.Model.IsBusy.SetAsync(true);
            await vm.Model.StatusMessage.SetAsync(string.Empty);
            var items = selected.Select(r => new AutoRenewChargeItemDto
            {
                EntityId = r.EntityId,
                PaymentAccountId = r.ChosenAccountId,
                NewCard = r.NewCard,
                UpdateDefaultCard = r.UpdateDefaultCard
            }).ToList();
            // Only the date part of the model's process date is sent, converted to a DateOnly.
            var processDate = await vm.Model.ProcessDate;
            var result = await vm.Model.ProcessAsync(DateOnly.FromDateTime(processDate.Date), items);
            // Results are matched to rows by EntityId; a duplicate EntityId in the result lines
            // makes ToDictionary throw, which lands in the catch below.
            var byId = result.Lines.ToDictionary(l => l.EntityId);
            foreach (var row in selected)
            {
                // A selected row with no matching result line keeps its previous state.
                if (byId.TryGetValue(row.EntityId, out var line))
                    row.ApplyResult(line);
            }
            await vm.Model.StatusMessage.SetAsync(
                $"Charged {result.Charged}, declined {result.Declined}, " +
                $"no card {result.NoCard}, errors {result.Errors}.");
        }
        catch (Exception ex)
        {
            // Any failure is reported only through the status message, and rows keep whatever
            // results were applied before the exception.
            await vm.Model.StatusMessage.SetAsync("Error: " + ex.Message);
        }
        finally
        {
            await vm.Model.IsBusy.SetAsync(false);
        }
    }
}
