using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// Reusable card entry. The user either picks a card on file for the entity or keys in
/// a new card; the caller loads the cards on file through <see cref="LoadAccountsAsync"/>.
/// </summary>
public sealed partial class CardEntryControl : UserControl
{
    private readonly IGaltaroClient _client;

    public event EventHandler? SelectionChanged;

    /// <summary>
    /// Only an explicit true counts. A null IsChecked means card on file.
    /// </summary>
    public bool IsNewCard => NewCardRadio.IsChecked == true;

    public PaymentAccountOptionDto? SelectedAccount => AccountCombo.SelectedItem as PaymentAccountOptionDto;

    public bool SaveOnFile => SaveOnFileCheck.IsChecked == true;

    /// <summary>True when the resulting card will be stored — lets a recurring plan be saved.</summary>
    public bool CardIsOrWillBeOnFile => IsNewCard ? SaveOnFile : SelectedAccount is not null;

    /// <summary>The keyed card when <see cref="IsNewCard"/>; null otherwise.</summary>
    public PaymentProcessCreditCardKeyed? NewCard => IsNewCard ? BuildKeyed() : null;

    public CardEntryControl()
    {
        InitializeComponent();
        _client = ServiceLocator.ServiceProvider.GetService<IGaltaroClient>();
    }

    /// <summary>
    /// Forces Save ON and hides the toggle so the card is always stored.
    /// </summary>
    public void ForceSaveOnFile()
    {
        SaveOnFileCheck.IsChecked = true;
        SaveOnFileCheck.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Loads the entity's cards on file. Preselects the requested account, else the default,
    /// else the first one, and flips to a new card when none exist.
    /// </summary>
    public async Task LoadAccountsAsync(int entityId, int? preselectAccountId = null)
    {
        // GetService yields null when the client isn't registered. The control then keeps its XAML
        // defaults with an empty list.
        if (_client is null) return;

        List<PaymentAccountOptionDto> accounts;
        try
        {
            // A null result or any exception is treated as no cards on file.
            accounts = await _client.GaltaroTenant.Recurring.GetPaymentAccountsForEntityAsync(entityId) ?? new();
        }
        catch
        {
            accounts = new();
        }

        AccountCombo.ItemsSource = accounts;

        // An id that isn't in the list falls back to the default card, then to the first. An empty
        // list leaves nothing selected.
        var pick = preselectAccountId is int id ? accounts.FirstOrDefault(a => a.Id == id) : null;
        pick ??= accounts.FirstOrDefault(a => a.IsDefault) ?? accounts.FirstOrDefault();
        AccountCombo.SelectedItem = pick;

        // With no cards on file, the control switches to new-card entry. This also happens after a
        // failed or null fetch.
        if (accounts.Count == 0)
            NewCardRadio.IsChecked = true;

        // This runs even when the radio state didn't change. In that case no Checked event fires
        // to sync the panels.
        ApplyMode();
    }

    /// <summary>
    /// Payload for the current mode, after validation. Returns false (with a message) when
    /// the new-card form is invalid or no card is selected.
    /// </summary>
    public bool TryGetPayload(out IPaymentPayload payload, out string error)
    {
        payload = null;
        error = null;

        if (IsNewCard)
        {
            var keyed = BuildKeyed();
            if (!keyed.IsValid())
            {
                error = "Enter a card number and expiration.";
                return false;
            }

            if (keyed.Month < 1 || keyed.Month > 12)
            {
                error = "Expiration month must be between 1 and 12.";
                return false;
            }

            var today = DateTime.Today;
            // A card stays valid through its whole expiry month, so a card expiring this month
            // passes.
            if (keyed.Year < today.Year || (keyed.Year == today.Year && keyed.Month < today.Month))
            {
                error = "That card has expired.";
                return false;
            }

            payload = keyed;
            return true;
        }

        var account = SelectedAccount;
        if (account is not null)
        {
            // Only the account id is sent. The card details stay server-side.
            payload = new PaymentProcessCreditCardOnFile { CustomerPaymentAccountId = account.Id };
            return true;
        }

        error = "Select a card on file, or switch to New card.";
        return false;
    }

    private void Mode_Changed(object sender, RoutedEventArgs e)
    {
        ApplyMode();
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnFile_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
        SelectionChanged?.Invoke(this, EventArgs.Empty);

    private void Save_Changed(object sender, RoutedEventArgs e) =>
        SelectionChanged?.Invoke(this, EventArgs.Empty);

    private void ApplyMode()
    {
        var keyed = NewCardRadio.IsChecked == true;
        AccountCombo.Visibility = keyed ? Visibility.Collapsed : Visibility.Visible;
        NewCardPanel.Visibility = keyed ? Visibility.Visible : Visibility.Collapsed;
    }

    private PaymentProcessCreditCardKeyed BuildKeyed()
    {
        // Unparseable text leaves month or year at 0. A month of 0 then fails the 1–12 check.
        int.TryParse(ExpMonthBox.Text?.Trim(), out var month);
        int.TryParse(ExpYearBox.Text?.Trim(), out var year);
        // A two-digit year is read as 20xx, so "27" becomes 2027. An unparsed or empty year stays
        // 0.
        if (year > 0 && year < 100) year += 2000;

        return new PaymentProcessCreditCardKeyed
        {
            CreditCardNumber = CardNumberBox.Text?.Trim() ?? string.Empty,
            Month = month,
            Year = year,
            NameOnCard = NameOnCardBox.Text?.Trim() ?? string.Empty,
            StreetAddress = string.Empty,
            PostalCode = ZipBox.Text?.Trim() ?? string.Empty,
            CVV = CvvBox.Password?.Trim() ?? string.Empty,
            KeepOnFile = SaveOnFileCheck.IsChecked == true
        };
    }
}
