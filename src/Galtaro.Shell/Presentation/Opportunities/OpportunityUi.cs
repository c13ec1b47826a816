/*
 * Turns opportunity and pipeline data into the labels, money strings and brushes shown on the
 * opportunity screens, and runs one dialog that asks for a provider cancel reason. Most members
 * map an enum or DTO field to display text. When no wording is set, they fall back to the enum
 * name or the raw string. StageBrush, Res and the dialog read Application.Current.Resources, so
 * they need the running app's resources. AskCancelReasonAsync builds its controls from those
 * styles, shows a ContentDialog on the given XamlRoot and returns a value only when Move is
 * pressed with a reason picked.
 */
using System.Globalization;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Shell.Presentation.Opportunities;

internal static class OpportunityUi
{
	/// <summary>
	/// Name and packed ARGB pairs for the stage color choices. The unchecked casts let literals
	/// with the top bit set fit in an int. Default is 0, which StageBrush treats as no color
	/// chosen.
	/// </summary>
	public static readonly IReadOnlyList<(string Name, int Argb)> StagePalette =
		[
			("Default", 0),
			("Blue", unchecked((int)0xFF0078D4)),
			("Teal", unchecked((int)0xFF038387)),
			("Green", unchecked((int)0xFF107C10)),
			("Lime", unchecked((int)0xFF8CBD18)),
			("Yellow", unchecked((int)0xFFFFB900)),
			("Orange", unchecked((int)0xFFF7630C)),
			("Red", unchecked((int)0xFFD13438)),
			("Pink", unchecked((int)0xFFE3008C)),
			("Purple", unchecked((int)0xFF8764B8)),
			("Gray", unchecked((int)0xFF69797E)),
		];

	/// <summary>
	/// A chosen stage color rules; an unset one falls to the theme's accent.
	/// </summary>
	public static Brush StageBrush(int argb)
	{
		// Zero means unset, so the theme's accent brush is used when that resource exists and is a
		// Brush, and a fixed color brush otherwise.
		if (argb == 0)
		{
			return Application.Current.Resources.TryGetValue("AccentFillColorDefaultBrush", out var accent)
				&& accent is Brush brush
				? brush
				: new SolidColorBrush(Windows.UI.Color.FromArgb(0xFF, 0x00, 0x78, 0xD4));
		}

		// Alpha is the top byte. A stored alpha of 0 with color bits set is raised to fully opaque
		// below, so 0x00107C10 draws the same as 0xFF107C10.
		var alpha = (byte)((argb >> 24) & 0xFF);

		return new SolidColorBrush(Windows.UI.Color.FromArgb(
			alpha == 0 ? byte.MaxValue : alpha,
			(byte)((argb >> 16) & 0xFF),
			(byte)((argb >> 8) & 0xFF),
			(byte)(argb & 0xFF)));
	}

	/// <summary>
	/// Whole amounts drop the cents: 1200m formats with "C0" and 1200.5m with "C2", both in the
	/// current culture. A null value gives an empty string.
	/// </summary>
	public static string Money(decimal? value) =>
		value is null ? string.Empty :
		value.Value.ToString(value.Value == decimal.Truncate(value.Value) ? "C0" : "C2", CultureInfo.CurrentCulture);

	/// <summary>
	/// Only Won, Lost and Cancelled count as closed, so OnHold stays open.
	/// </summary>
	public static bool IsClosed(PipelineStageKindEnum kind) =>
		kind is PipelineStageKindEnum.Won or PipelineStageKindEnum.Lost or PipelineStageKindEnum.Cancelled;

	public static string DaysInStage(DateTime stageEnteredUtc)
	{
		// Partial days are truncated and a future entry time clamps to 0. For example, 36 hours
		// ago gives 1.
		var days = Math.Max(0, (int)(DateTime.UtcNow - DateTime.SpecifyKind(stageEnteredUtc, DateTimeKind.Utc)).TotalDays);
		// Only exactly 1 takes the singular, so 0 reads "0 days in stage".
		return days == 1 ? "1 day in stage" : $"{days} days in stage";
	}

	/// <summary>
	/// A trigger saying what happened, not reciting its column.
	/// </summary>
	public static string TriggerWords(PipelineTriggerTypeEnum type) => type switch
	{
		PipelineTriggerTypeEnum.Manual => "Created",
		PipelineTriggerTypeEnum.MovedByHand => "Moved by hand",
		PipelineTriggerTypeEnum.QueueOutcome => "Queue outcome",
		PipelineTriggerTypeEnum.OrderPosted => "Order posted",
		PipelineTriggerTypeEnum.PaymentReceived => "Payment received",
		PipelineTriggerTypeEnum.DocumentSigned => "Document signed",
		PipelineTriggerTypeEnum.EventAppointmentStatus => "Appointment status",
		PipelineTriggerTypeEnum.EventTimeInStage => "Time in stage",
		PipelineTriggerTypeEnum.EventExternalStatus => "External status",
		PipelineTriggerTypeEnum.EventPlanRenewed => "Battery plan renewed",
		PipelineTriggerTypeEnum.EventEquipmentServiced => "Equipment serviced",
		PipelineTriggerTypeEnum.EventTimeRelativeToAppointment => "Time before or after the appointment",
		PipelineTriggerTypeEnum.EventAppointmentMoved => "Appointment moved",
		PipelineTriggerTypeEnum.EventTechDeparting => "Tech on the way",
		_ => type.ToString(),
	};

	/// <summary>
	/// PausedUntil is stored in UTC and shown as a local date.
	/// </summary>
	public static string? PausedWords(OpportunityDto o)
	{
		// With no PausedUntil the opportunity is not paused, and null tells the caller to show
		// nothing.
		if (o.PausedUntil is not DateTime utc)
		{
			return null;
		}

		// Marking the value as UTC makes ToLocalTime convert it even if it arrived with Local
		// kind, which ToLocalTime would otherwise return unchanged.
		var local = DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime();
		var until = $"Paused until {local:MMM d}";

		// A non-blank note is appended after a colon.
		return string.IsNullOrWhiteSpace(o.PauseNote) ? until : until + ": " + o.PauseNote;
	}

	/// <summary>
	/// Turns names from MissingFields into labels. Any name not listed is shown as it stands.
	/// </summary>
	public static string FieldLabel(string field) => field switch
	{
		"OwnerUserId" => "Owner",
		"ExpectedCloseDate" => "Expected close date",
		_ => field,
	};

	/// <summary>
	/// The pipeline name is prefixed only when the option leads into a different pipeline, compared
	/// case-sensitively. Moving from "Sales" to a stage in "Install" reads "Install › Scheduled".
	/// </summary>
	public static string MoveLabel(OpportunityMoveOptionDto option, string currentPipelineName) =>
		!string.IsNullOrWhiteSpace(option.PipelineName) && !string.Equals(option.PipelineName, currentPipelineName, StringComparison.Ordinal)
			? $"{option.PipelineName} › {option.StageName}"
			: option.StageName;

	public static string MissingText(OpportunityMoveOptionDto option) =>
		"Fill in first: " + string.Join(", ", option.MissingFields.Select(FieldLabel));

	public static string KindWords(PipelineStageKindEnum kind) => kind switch
	{
		PipelineStageKindEnum.OnHold => "On hold",
		_ => kind.ToString(),
	};

	/// <summary>
	/// Parsing ignores case. A string that does not parse is shown as given, and a null milestone
	/// gives an empty string.
	/// </summary>
	public static string MilestoneWords(string milestone) =>
		Enum.TryParse<ProviderMilestoneEnum>(milestone, true, out var parsed)
			? parsed switch
			{
				ProviderMilestoneEnum.Acknowledged => "Lead acknowledged",
				ProviderMilestoneEnum.ContactAttempted => "Contact attempt",
				ProviderMilestoneEnum.AppointmentScheduled => "Appointment scheduled",
				ProviderMilestoneEnum.AppointmentConducted => "Appointment conducted",
				ProviderMilestoneEnum.Cancelled => "Cancelled",
				ProviderMilestoneEnum.Quoted => "Quoted",
				ProviderMilestoneEnum.Sold => "Sold",
				ProviderMilestoneEnum.InstallScheduled => "Install scheduled",
				ProviderMilestoneEnum.InstallCompleted => "Install completed",
				_ => parsed.ToString(),
			}
			: milestone ?? string.Empty;

	public static string ActionWords(PipelineStageActionTypeEnum type) => type switch
	{
		PipelineStageActionTypeEnum.AssignOwner => "Assign owner",
		PipelineStageActionTypeEnum.RunEventPlan => "Run event plan",
		PipelineStageActionTypeEnum.SendMessageTemplate => "Send message template",
		PipelineStageActionTypeEnum.Requeue => "Requeue",
		PipelineStageActionTypeEnum.SetTag => "Set tag",
		PipelineStageActionTypeEnum.CreateDraftOrder => "Create draft order",
		PipelineStageActionTypeEnum.RequestReview => "Request a review",
		PipelineStageActionTypeEnum.ReportToProvider => "Report to provider",
		PipelineStageActionTypeEnum.PinToCorkboard => "Pin to Corkboard",
		_ => type.ToString(),
	};

	/// <summary>
	/// The cast throws if the resource under key is not a T.
	/// </summary>
	public static T Res<T>(string key) => (T)Application.Current.Resources[key];

	/// <summary>
	/// Matches "HomeDepot" in any case. Other providers are shown as given, and null gives an empty
	/// string.
	/// </summary>
	public static string ProviderWords(string provider) =>
		string.Equals(provider, "HomeDepot", StringComparison.OrdinalIgnoreCase)
			? "Home Depot"
			: provider ?? string.Empty;

	/// <summary>
	/// Asks for the provider's cancel reason and an optional note.
	/// Yields null when the dialog is dismissed or nothing was picked.
	/// </summary>
	public static async Task<(string Reason, string? Note)?> AskCancelReasonAsync(XamlRoot root, OpportunityMoveOptionDto option)
	{
		// The friendly provider name feeds both the reason header and the explanation text.
		var provider = ProviderWords(option.CancelProvider);

		var reasons = new ComboBox
		{
			Style = Res<Style>("GaltaroFieldComboBoxStyle"),
			ItemsSource = option.CancelReasons,
			PlaceholderText = "Choose a reason",
			Header = new TextBlock { Text = provider + " reason", Style = Res<Style>("GaltaroFieldLabelStyle") },
		};

		// Automation ids let UI automation find the reason picker and the note box.
		AutomationProperties.SetAutomationId(reasons, "OppCancelReason");

		var note = new TextBox
		{
			Style = Res<Style>("GaltaroFieldTextBoxStyle"),
			PlaceholderText = "Optional",
			MaxLength = 500,
			Header = new TextBlock { Text = "Note", Style = Res<Style>("GaltaroFieldLabelStyle") },
		};

		AutomationProperties.SetAutomationId(note, "OppCancelNote");

		// Move starts disabled and only the SelectionChanged handler below turns it on.
		var dialog = new ContentDialog
		{
			XamlRoot = root,
			Style = Res<Style>("DefaultContentDialogStyle"),
			Title = "Move to " + option.StageName,
			Content = new StackPanel
			{
				Spacing = 12,
				MinWidth = 320,
				Children =
				{
					new TextBlock
					{
						Text = "This lead came from " + provider + ". They are told it is cancelled, and why.",
						TextWrapping = TextWrapping.Wrap,
						Style = Res<Style>("GaltaroSubtleTextStyle"),
					},
					reasons,
					note,
				},
			},
			PrimaryButtonText = "Move",
			CloseButtonText = "Cancel",
			DefaultButton = ContentDialogButton.Primary,
			IsPrimaryButtonEnabled = false,
		};

		// Move is enabled only while the selected item is a string, which is what CancelReasons is
		// expected to hold.
		reasons.SelectionChanged += (_, _) => dialog.IsPrimaryButtonEnabled = reasons.SelectedItem is string;

		// The reason is checked again after Primary, so Close, Escape or a missing reason all
		// yield null.
		if (await dialog.ShowAsync() != ContentDialogResult.Primary || reasons.SelectedItem is not string reason)
		{
			return null;
		}

		// The note is trimmed, and a blank note becomes null rather than an empty string.
		return (reason, string.IsNullOrWhiteSpace(note.Text) ? null : note.Text.Trim());
	}
}
