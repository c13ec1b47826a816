/*
 * Lets the user e-mail a generated report. OpenAsync resets the panel, fetches a draft from the
 * tenant reporting client and fills the recipient, subject, body, sender and attachment text from
 * it. Recipient boxes hold semicolon-separated addresses that Parse turns back into recipient
 * objects, both for deciding whether Send is enabled and for building the send request. A missing
 * sender, reported by the draft or by a send result, disables Send and shows the reconnect panel,
 * whose Reconnected event enables it again. A successful send raises CloseRequested after a short
 * pause.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Shared.Messaging;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Sends a generated report by e-mail. This is a panel rather than a dialog, so it can be
/// overlaid on the report being viewed. It says who the e-mail will come from, and — when the
/// credentials of that mailbox have been cleared — offers to reconnect it then and there.
/// </summary>
public sealed partial class ReportEmailPanel : UserControl
{
	private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient? _client;
	private string? _reportCode;
	/// <summary>
	/// Case-insensitive copy of the report parameters, replaced on each OpenAsync and passed
	/// unchanged into the send request.
	/// </summary>
	private Dictionary<string, string> _parameters = new(StringComparer.OrdinalIgnoreCase);
	private int? _entityId;
	private IReadOnlyList<EmailRecipientDto> _addressBook = Array.Empty<EmailRecipientDto>();
	private IReadOnlyList<EmailRecipientDto> _employees = Array.Empty<EmailRecipientDto>();
	/// <summary>
	/// Blocks Send while true. It is set from the draft's NoSenderMessage or a send result's
	/// Reconnect, and cleared on open and on reconnect.
	/// </summary>
	private bool _noSender;
	/// <summary>
	/// Stays null until a draft loads, then is passed back in the send request.
	/// </summary>
	private string? _attachmentName;

	/// <summary>Raised when the panel should close.</summary>
	public event EventHandler? CloseRequested;

	public ReportEmailPanel()
	{
		InitializeComponent();
		DialogEnterKey.KeepInTextBox(BodyBox);
		// This is null when no service provider or registration exists. The client calls below
		// then fail inside their try blocks and surface as status text.
		_client = Services.ServiceLocator.ServiceProvider?.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();

		ReconnectPanel.StatusChanged += (message, error) => ShowStatus(message, error);
		// When the reconnect panel stops being busy, enablement is recomputed with the full check,
		// including the report code.
		ReconnectPanel.BusyChanged += busy => { SetBusy(busy); if (!busy) UpdateSendEnabled(); };
		ReconnectPanel.Reconnected += OnReconnected;
	}

	/// <summary>Opens the panel for a report, pre-filled from the user's profile.</summary>
	public async Task OpenAsync(string reportCode, IReadOnlyDictionary<string, string>? parameters, int? entityId)
	{
		_reportCode = reportCode;
		// Copied, so later changes to the caller's dictionary do not reach the request. A null
		// argument becomes an empty set.
		_parameters = new Dictionary<string, string>(parameters ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
		_entityId   = entityId;
		_noSender   = false;
		// Cleared first, so a failed draft load leaves no contacts from a previous report in the
		// address book.
		_addressBook = _employees = Array.Empty<EmailRecipientDto>();
		_attachmentName = null;

		// Hides any reconnect offer left from a previous report until the draft says otherwise.
		ShowReconnect(null);
		ToBox.Text = CcBox.Text = BccBox.Text = SubjectBox.Text = BodyBox.Text = string.Empty;
		StatusText.Visibility = Visibility.Collapsed;
		SetBusy(true);
		try
		{
			ReportEmailDraft draft = await _client!.GaltaroTenant.Reporting.GetEmailDraftAsync(reportCode, _parameters, entityId);
			ToBox.Text      = Format(draft.To);
			CcBox.Text      = Format(draft.Cc);
			BccBox.Text     = Format(draft.Bcc);
			SubjectBox.Text = draft.Subject;
			BodyBox.Text    = draft.Body;
			// The From line stays empty when the draft names no sender.
			FromText.Text   = string.IsNullOrWhiteSpace(draft.From) ? string.Empty : "From: " + draft.From;

			// Without a sender the email cannot go out. Say so and keep Send disabled.
			_noSender = !string.IsNullOrWhiteSpace(draft.NoSenderMessage);
			if (_noSender)
				ShowStatus(draft.NoSenderMessage!, error: true);
			ShowReconnect(draft.Reconnect);

			AttachmentText.Text = draft.AttachmentName;

			var defaults = new List<string>();
			if (draft.DefaultCc.Count > 0)  defaults.Add("Always copied: " + Format(draft.DefaultCc));
			if (draft.DefaultBcc.Count > 0) defaults.Add("Always blind-copied: " + Format(draft.DefaultBcc));
			// When both default lists have entries, the text shows two lines, the copies first and
			// the blind copies second.
			DefaultsText.Text = string.Join(Environment.NewLine, defaults);
			DefaultsText.Visibility = defaults.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

			// Assigned only after the UI is filled. If the draft call throws, the address book
			// stays empty.
			_addressBook = draft.AddressBook;
			_employees   = draft.Employees;
			_attachmentName = draft.AttachmentName;
		}
		catch (Exception ex)
		{
			ShowStatus("Could not prepare the email. " + ex.Message, error: true);
		}
		finally
		{
			SetBusy(false);
			UpdateSendEnabled();
		}
	}

	// --- Address book ------------------------------------------------------

	private async void AddressBook_Click(object sender, RoutedEventArgs e)
	{
		var dialog = new AddressBookDialog(_addressBook, _employees, (field, people) =>
		{
			// Any field other than Cc or Bcc adds to the To box.
			TextBox target = field switch { RecipientField.Cc => CcBox, RecipientField.Bcc => BccBox, _ => ToBox };
			// The set is seeded with addresses already in the box. Add returns false for
			// duplicates, so people already listed or picked twice are skipped.
			HashSet<string> present = Parse(target.Text).Select(p => p.Email).ToHashSet(StringComparer.OrdinalIgnoreCase);
			var added = people.Where(p => present.Add(p.Email)).Select(p => p.ToString()).ToList();
			if (added.Count == 0)
				return;
			string addition = string.Join("; ", added);
			target.Text = string.IsNullOrWhiteSpace(target.Text) ? addition : target.Text.TrimEnd().TrimEnd(';') + "; " + addition;
		}) { XamlRoot = XamlRoot };
		await dialog.ShowAsync();
	}

	// --- Recipient lines ---------------------------------------------------

	private static string Format(IReadOnlyList<EmailRecipientDto> people)
		=> string.Join("; ", people.Select(p => p.ToString()));

	private static List<EmailRecipientDto> Parse(string? text)
	{
		var people = new List<EmailRecipientDto>();
		foreach (string part in (text ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
		{
			// Parts that MailAddress cannot parse are dropped, so they neither count toward
			// enabling Send nor get sent.
			if (System.Net.Mail.MailAddress.TryCreate(part, out var address))
				people.Add(new EmailRecipientDto { Email = address.Address, Name = string.IsNullOrWhiteSpace(address.DisplayName) ? null : address.DisplayName });
		}
		return people;
	}

	private void Recipients_TextChanged(object sender, TextChangedEventArgs e) => UpdateSendEnabled();

	/// <summary>
	/// Example: a To box holding only "not-an-address" parses to zero recipients, so Send stays
	/// disabled.
	/// </summary>
	private void UpdateSendEnabled()
		=> SendButton.IsEnabled = !_noSender && !string.IsNullOrEmpty(_reportCode) && !BusyRing.IsActive && Parse(ToBox.Text).Count > 0;

	// --- Send --------------------------------------------------------------

	private async void SendButton_Click(object sender, RoutedEventArgs e)
	{
		// Covers a click before any report has been opened.
		if (_reportCode is null)
			return;

		SetBusy(true);
		try
		{
			ReportEmailResult result = await _client!.GaltaroTenant.Reporting.EmailReportAsync(_reportCode, new ReportEmailSendRequest
			{
				To = Parse(ToBox.Text),
				Cc = Parse(CcBox.Text),
				Bcc = Parse(BccBox.Text),
				Subject = SubjectBox.Text,
				Body = BodyBox.Text,
				Parameters = _parameters,
				EntityId = _entityId,
				AttachmentName = _attachmentName
			});

			// A server message wins. Otherwise a generic text is chosen from Sent, shown in the
			// error colour when Sent is false.
			ShowStatus(result.Message ?? (result.Sent ? "Sent." : "The email was not sent."), error: !result.Sent);
			if (result.Reconnect is not null)
			{
				// The mailbox this report needs was just cleared. Offer to reconnect it here —
				// and stop offering Send, which would only come back over and over.
				_noSender = true;
				ShowReconnect(result.Reconnect);
			}

			if (result.Sent)
			{
				// The 1.2 second pause leaves the success status on screen before the panel
				// closes.
				await Task.Delay(1200);
				CloseRequested?.Invoke(this, EventArgs.Empty);
			}
		}
		catch (Exception ex)
		{
			ShowStatus("The email was not sent. " + ex.Message, error: true);
		}
		finally
		{
			SetBusy(false);
			// Runs after SetBusy so the report-code check is applied as well.
			UpdateSendEnabled();
		}
	}

	private void CloseButton_Click(object sender, RoutedEventArgs e)
		=> CloseRequested?.Invoke(this, EventArgs.Empty);

	private void ShowReconnect(ReportEmailReconnectDto? reconnect)
		=> ReconnectPanel.Show(reconnect);

	private void OnReconnected(string address)
	{
		// Credentials are saved. The report can be sent.
		_noSender = false;
		ShowStatus("Reconnected " + address + ". You can send the report now.", error: false);
		UpdateSendEnabled();
	}

	private void ShowStatus(string message, bool error)
	{
		StatusText.Text = message;
		// Keeps the current foreground when the theme has no brush under that key.
		StatusText.Foreground = ThemeBrush(error ? "SystemFillColorCriticalBrush" : "SystemFillColorSuccessBrush")
			?? StatusText.Foreground;
		StatusText.Visibility = Visibility.Visible;
	}

	private static Microsoft.UI.Xaml.Media.Brush? ThemeBrush(string key)
		=> Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out object? value) ? value as Microsoft.UI.Xaml.Media.Brush : null;

	private void SetBusy(bool busy)
	{
		BusyRing.IsActive = busy;
		SendButton.IsEnabled = !_noSender && !busy && Parse(ToBox.Text).Count > 0;
	}
}
