/*
 * Lets the user send one kind of record of the active company through the given provider.
 * RefreshAsync asks the provider for the pending count and a preflight message, and enables Send
 * only when something is pending. The Send button runs the provider's send, adds its progress
 * lines to the list, shows the summary and then refreshes. Both paths need an active company id
 * from IQboCompanyContext and set the busy state around their provider calls.
 */
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.Accounting;

/// <summary>
/// Sends one kind of record (invoices, bills or payments) of the active company through an
/// <see cref="IAccountingClientProvider"/>: shows how many are pending and the provider's preflight
/// message, runs the send and lists its progress.
/// </summary>
public sealed partial class AccountingSendControl : UserControl
{
    private readonly IAccountingClientProvider _provider;
    private readonly AccountingSendKind _kind;
    private readonly IQboCompanyContext _companyContext;
    private readonly ObservableCollection<string> _progressLines = new();

    public AccountingSendControl(IAccountingClientProvider provider, AccountingSendKind kind)
    {
        _provider = provider;
        _kind = kind;
        _companyContext = ServiceLocator.GetRequiredService<IQboCompanyContext>();
        InitializeComponent();
        TitleText.Text = $"Send {KindName} to {AccountingProviderContext.ProviderName}";
        ProgressList.ItemsSource = _progressLines;
    }

    /// <summary>
    /// Any kind other than Invoices or Bills is named Payments.
    /// </summary>
    private string KindName => _kind switch
    {
        AccountingSendKind.Invoices => "Invoices",
        AccountingSendKind.Bills => "Bills",
        _ => "Payments",
    };

    /// <summary>Reads the pending count and the preflight message of the active company.</summary>
    public async Task RefreshAsync()
    {
        // Without an active company nothing is fetched and sending stays disabled.
        if (_companyContext.ActiveCompanyId is not int companyId)
        {
            PendingText.Text = "Select a company.";
            PreflightText.Text = string.Empty;
            SendButton.IsEnabled = false;
            return;
        }

        SetBusy(true);
        try
        {
            var pending = await _provider.GetPendingCountAsync(companyId, _kind);
            PendingText.Text = $"{pending} {KindName.ToLowerInvariant()} waiting to be sent.";
            // A null preflight message shows as empty text.
            PreflightText.Text = await _provider.PreflightMessageAsync(companyId, _kind) ?? string.Empty;
            SendButton.IsEnabled = pending > 0;
        }
        catch (Exception ex)
        {
            // A failed read shows the exception text in the preflight line and keeps Send
            // disabled.
            PreflightText.Text = ex.Message;
            SendButton.IsEnabled = false;
        }
        finally
        {
            SetBusy(false);
        }
    }

    private async void RefreshButton_Click(object sender, RoutedEventArgs e) => await RefreshAsync();

    private async void SendButton_Click(object sender, RoutedEventArgs e)
    {
        if (_companyContext.ActiveCompanyId is not int companyId)
        {
            return;
        }

        _progressLines.Clear();
        SummaryText.Text = string.Empty;
        SetBusy(true);
        // Progress reports arrive on the thread that created the Progress, this control's UI thread.
        var progress = new Progress<string>(line => _progressLines.Add(line));
        try
        {
            var summary = await _provider.SendAsync(companyId, _kind, progress);
            // Succeeded 5 and Failed 2 gives "5 sent, 2 failed." followed by the provider's note.
            SummaryText.Text = summary.Failed == 0
                ? $"{summary.Succeeded} sent. {summary.Note}"
                : $"{summary.Succeeded} sent, {summary.Failed} failed. {summary.Note}";
        }
        catch (Exception ex)
        {
            SummaryText.Text = $"Send failed: {ex.Message}";
        }
        finally
        {
            SetBusy(false);
        }

        // The refresh runs after success or failure alike, so the pending count and the Send
        // button follow the new state.
        await RefreshAsync();
    }

    private void SetBusy(bool busy)
    {
        BusyRing.IsActive = busy;
        // Clearing busy never turns Send back on; it keeps its earlier state. Only RefreshAsync
        // re-enables it, which is why the send ends with a refresh.
        SendButton.IsEnabled = !busy && SendButton.IsEnabled;
        RefreshButton.IsEnabled = !busy;
    }
}
