/*
 * A dialog that loads the sendable signup forms and the contact's details, then either texts a
 * personal signup link to a chosen number or creates one and copies it to the clipboard. OnLoaded
 * fills the form, number and body controls and decides once whether texting is possible.
 * UpdateState is rerun after every input change and every busy period, and derives the panel
 * visibility, primary button text and enabled state. OnPrimary does the chosen action, keeping the
 * dialog open on failure and setting ResultMessage on success.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.ProspectSignup;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.ProspectSignup;

/// <summary>
/// Pick a prospect form, then either text the link to a mobile number on the contact or copy it.
/// </summary>
public sealed partial class SendSignupLinkDialog : ContentDialog
{
    /// <summary>
    /// Positions of the two choices in HowRadios; IsText compares the selected index against
    /// TextIndex.
    /// </summary>
    private const int TextIndex = 0;
    private const int CopyIndex = 1;
    private readonly int _entityId;
    private readonly IGaltaroClient _client;
    /// <summary>
    /// Set once in OnLoaded; stays false if loading throws, so sending a text is then never
    /// enabled.
    /// </summary>
    private bool _canText;

    /// <summary>
    /// Assigned only when a text is sent or a link is copied; it stays null after any failure.
    /// </summary>
    public string? ResultMessage { get; private set; }

    public SendSignupLinkDialog(int entityId)
    {
        InitializeComponent();
        DialogEnterKey.KeepInTextBox(BodyBox);
        ContentDialogStyleHelper.ApplyCurrentTheme(this);

        _entityId = entityId;
        _client = ServiceLocator.ServiceProvider.GetRequiredService<IGaltaroClient>();

        // Every input change re-derives the panel and primary button state.
        FormCombo.SelectionChanged += (_, _) => UpdateState();
        MobileCombo.SelectionChanged += (_, _) => UpdateState();
        HowRadios.SelectionChanged += (_, _) => UpdateState();
        BodyBox.TextChanged += (_, _) => UpdateState();
        Loaded += OnLoaded;
        PrimaryButtonClick += OnPrimary;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing makes the loading requests run only once, even if the dialog raises Loaded
        // again.
        Loaded -= OnLoaded;
        BusyRing.IsActive = true;
        try
        {
            // Both requests start before either is awaited, so they run concurrently.
            var formsTask = _client.GaltaroTenant.ProspectSignup.GetSendableFormsAsync();
            var personTask = _client.GaltaroTenant.Entity.GetGeneralInfoAsync(_entityId);
            // A null forms result becomes an empty DTO, which leads to the no-forms error below.
            var forms = await formsTask ?? new SendableSignupFormsDto();
            var person = await personTask;

            FormCombo.ItemsSource = forms.Forms;
            if (forms.Forms.Count > 0)
                FormCombo.SelectedIndex = 0;
            else
                ShowError("There are no active signup forms. An administrator can build one under Maintenance > Workflow > Prospect Signup.");

            // A null person gives an empty contact list, so no numbers are offered.
            IReadOnlyList<EntityContactDto> contacts = person?.ContactDtos ?? Array.Empty<EntityContactDto>();
            var mobiles = contacts
                .Where(c => c.ContactMediumId == 2 && !string.IsNullOrWhiteSpace(c.Contact))
                .Select(c =>
                {
                    // The low bit marks a number as opted out; status 3 counts as opted out,
                    // status 2 does not. Such numbers stay listed with a label, but UpdateState
                    // won't enable sending to them.
                    var optedOut = (c.OptInStatusId & 1) != 0;
                    return new MobileOption(c.Id, optedOut ? c.Contact + " (opted out of texts)" : c.Contact, optedOut);
                })
                .ToList();
            MobileCombo.ItemsSource = mobiles;
            // Preselects the first number that hasn't opted out, or nothing if every number has.
            MobileCombo.SelectedItem = mobiles.FirstOrDefault(m => !m.OptedOut);

            BodyBox.Text = forms.DefaultTextBody;

            // Texting needs both the account's permission and at least one number that hasn't
            // opted out.
            _canText = forms.CanText && mobiles.Any(m => !m.OptedOut);
            HowRadios.SelectedIndex = _canText ? TextIndex : CopyIndex;
            if (!_canText)
            {
                HowRadios.Visibility = Visibility.Collapsed;
                // The explanation checks the account permission first, then a missing number, and
                // otherwise assumes every number has opted out.
                CopyNote.Text = !forms.CanText
                    ? "This account can't send texts, so copy the link and send it yourself."
                    : mobiles.Count == 0
                        ? "This contact has no mobile number, so copy the link and send it yourself."
                        : "This contact's mobile number has opted out of texts, so copy the link and send it another way.";
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            BusyRing.IsActive = false;
            // Runs on success and failure alike, because the primary button stays disabled while
            // the busy ring is active.
            UpdateState();
        }
    }

    private bool IsText => HowRadios.SelectedIndex == TextIndex;

    private void UpdateState()
    {
        TextPanel.Visibility = IsText ? Visibility.Visible : Visibility.Collapsed;
        CopyNote.Visibility = IsText ? Visibility.Collapsed : Visibility.Visible;
        PrimaryButtonText = IsText ? "Send text" : "Copy link";
        // The copy path needs only a selected form. The text path also needs a number that hasn't
        // opted out and a non-blank body.
        IsPrimaryButtonEnabled = FormCombo.SelectedItem is SendableSignupFormDto
            && !BusyRing.IsActive
            && (IsText
                ? _canText && MobileCombo.SelectedItem is MobileOption { OptedOut: false } && !string.IsNullOrWhiteSpace(BodyBox.Text)
                : true);
    }

    private async void OnPrimary(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        if (FormCombo.SelectedItem is not SendableSignupFormDto form)
        {
            // Cancelling keeps the dialog open.
            args.Cancel = true;
            return;
        }

        // The deferral holds the dialog open across the awaits. It is completed in finally on
        // every path, including the early returns.
        var deferral = args.GetDeferral();
        BusyRing.IsActive = true;
        ErrorBar.IsOpen = false;
        UpdateState();
        try
        {
            if (IsText && MobileCombo.SelectedItem is MobileOption mobile)
            {
                var result = await _client.GaltaroTenant.ProspectSignup.TextPersonalLinkAsync(new SendSignupLinkTextRequestDto
                {
                    FormId = form.Id,
                    EntityId = _entityId,
                    ContactId = mobile.ContactId,
                    Body = BodyBox.Text
                });

                // A null result or an unsent one keeps the dialog open and shows the returned
                // message, or a fallback.
                if (result is not null && result.Sent)
                    ResultMessage = $"Signup link for \"{form.Name}\" texted to {mobile.Display}.";
                else
                {
                    ShowError(result?.Message ?? "The text wasn't sent.");
                    args.Cancel = true;
                }
                return;
            }

            // A single-use link, copied for the staff member to paste into an email or a text on their own phone.
            var link = await _client.GaltaroTenant.ProspectSignup.CreatePersonalLinkAsync(form.Id, _entityId);
            // A missing link or an empty URL counts as failure, so nothing is copied.
            if (link is null || string.IsNullOrEmpty(link.Url))
            {
                ShowError("The link wasn't created.");
                args.Cancel = true;
                return;
            }

            ClipboardHelper.CopyText(link.Url);
            // The expiry is shown in local time as a month abbreviation and day.
            ResultMessage = $"Signup link for \"{form.Name}\" copied. It works once and expires {link.ExpiresTimeUtc.ToLocalTime():MMM d}.";
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            args.Cancel = true;
        }
        finally
        {
            BusyRing.IsActive = false;
            UpdateState();
            deferral.Complete();
        }
    }

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    private sealed record MobileOption(int ContactId, string Display, bool OptedOut);
}
