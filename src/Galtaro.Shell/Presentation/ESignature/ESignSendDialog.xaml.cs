/*
 * Sends an e-signature request for one entity from a confirmation dialog, using either the given
 * template or the tenant default. On load it starts two lookups at once, fills the recipient radio
 * list and the past-sends list, then recomputes whether Send is enabled. Send needs a loaded
 * address and a ticked confirmation box, plus a second confirmation when a send exists from the
 * last seven days. Clicking Send validates the inputs, calls the service under a deferral and
 * keeps the dialog open on any failure.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.ESignature;

public sealed partial class ESignSendDialog : ContentDialog
{
    private readonly int _entityId;
    private readonly int? _templateId; // null = tenant default
    private readonly IGaltaroClient _client;
    /// <summary>
    /// Set only by OnLoaded when at least one address arrives; it stays false if that lookup fails,
    /// which keeps Send disabled.
    /// </summary>
    private bool _hasEmail;
    /// <summary>
    /// True when any past send is from the last seven days (UTC); Send then also needs the
    /// duplicate-confirmation box ticked.
    /// </summary>
    private bool _hasRecentSends;

    /// <summary>The email ultimately sent to (the picked recipient) — read by the caller
    /// after the dialog closes. Null unless a send happened.</summary>
    public string? SentToEmail { get; private set; }

    public ESignSendDialog(int entityId, int? templateId, string? templateName)
    {
        this.InitializeComponent();
        _entityId = entityId;
        _templateId = templateId;
        _client = ServiceLocator.ServiceProvider.GetRequiredService<IGaltaroClient>();

        TemplateText.Text = string.IsNullOrWhiteSpace(templateName) ? "(tenant default)" : templateName;

        Loaded += OnLoaded;
        PrimaryButtonClick += OnSend;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Recipient options (manager + prefills) and past sends light up together;
        // each is independent so a failed probe just degrades its section.
        var optionsTask = _client.GaltaroTenant.ESignature.GetEntityRecipientsAsync(_entityId);
        // Both tasks start before either is awaited, so the two lookups run at the same time.
        var sendsTask = _client.GaltaroTenant.ESignature.GetEntityRequestsAsync(_entityId);

        try
        {
            var options = await optionsTask;
            // The recipient options carry the teammates' addresses in the provider's order.
            var items = new List<string>(options.Emails);

            EmailRadios.ItemsSource = items;
            // The first address is preselected.
            EmailRadios.SelectedIndex = items.Count > 0 ? 0 : -1;
            _hasEmail = items.Count > 0;
        }
        catch (Exception ex)
        {
            ShowError("Could not load recipient options: " + ex.Message);
        }

        try
        {
            var sends = await sendsTask;
            if (sends.Count > 0)
            {
                // For example, a single send created nine days ago opens the warning below but
                // leaves this false, so no extra confirmation is asked.
                _hasRecentSends = sends.Exists(r => r.CreateTime >= DateTime.UtcNow.AddDays(-7));
                PastSends.ItemsSource = sends.ConvertAll(r =>
                    $"{r.CreateTime.ToLocalTime():MMM d, yyyy h:mm tt} — {r.RecipientEmail} — {r.Status}");
                DupWarning.IsOpen = true;
                DupConfirmCheck.Visibility = _hasRecentSends ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        catch
        {
            // Past-send lookup is advisory — never block the dialog on it.
        }

        // Runs after both lookups, even when either of them failed.
        UpdateSendEnabled();
    }

    private async void OnSend(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        var email = EmailRadios.SelectedItem as string;
        var name = NameBox.Text?.Trim();

        if (string.IsNullOrWhiteSpace(email))
        {
            ShowError("Pick an email to send to.");
            // Cancelling keeps the dialog open so the user can correct the input.
            args.Cancel = true;
            return;
        }
        if (string.IsNullOrWhiteSpace(name))
        {
            ShowError("Enter the signer name.");
            args.Cancel = true;
            return;
        }

        // The deferral holds the dialog open while the send is awaited; the finally block
        // completes it on every path, including the return after a failure.
        var deferral = args.GetDeferral();
        BusyRing.IsActive = true;
        ErrorBar.IsOpen = false;
        try
        {
            var request = await _client.GaltaroTenant.ESignature.SendForEntityAsync(_entityId, _templateId, email, name);
            // Takes the address the service reports, not the radio selection.
            SentToEmail = request.RecipientEmail;
        }
        catch (Exception ex)
        {
            ShowError("Could not send: " + ex.Message);
            args.Cancel = true;
            return;
        }
        finally
        {
            BusyRing.IsActive = false;
            deferral.Complete();
        }
    }

    private void OnConfirmChanged(object sender, RoutedEventArgs e) => UpdateSendEnabled();

    private void UpdateSendEnabled()
    {
        // Example: an address is loaded, the send box is ticked and a send from yesterday exists
        // but the duplicate box is unticked, so the button stays disabled.
        IsPrimaryButtonEnabled = _hasEmail
            && SendConfirmCheck.IsChecked == true
            && (!_hasRecentSends || DupConfirmCheck.IsChecked == true);
    }

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
