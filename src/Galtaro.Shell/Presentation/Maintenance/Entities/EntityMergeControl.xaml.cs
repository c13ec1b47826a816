using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Windows.Foundation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Theming;
using Region = Uno.Extensions.Navigation.UI.Region;

namespace Galtaro.Shell.Presentation.Maintenance.Entities;

public sealed partial class EntityMergeControl : UserControl, IClosableControl
{
	private readonly IGaltaroClient _client;
	private bool _busy;
	private int _previewVersion;

	/// <summary>The record being worked on; &lt;= 0 selects duplicate-pair mode.</summary>
	private int _currentId;

	public EntityMergeControl()
	{
		this.InitializeComponent();
		_client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();

		SourceBox.SelectionChanged += (_, _) => RefreshPreviewAsync();
		TargetBox.SelectionChanged += (_, _) => RefreshPreviewAsync();
		AddBox.EntityChosen += (_, e) => AddRecord(e);

		// In pair selection mode, drop the caret into "merge into" so the defaulted kind already
		// points the user at choosing the other side.
		Loaded += (_, _) =>
		{
			// The focus is queued so it runs after loading finishes. Focusing inside Loaded
			// directly may not take.
			if (!RecordMode && TargetBox.SelectedEntity is null)
			{
				DispatcherQueue.TryEnqueue(() => TargetBox.Focus(FocusState.Programmatic));
			}
		};
	}

	#region IClosableControl implementation

	public event EventHandler? CloseRequested;

	#endregion

	#region Public properties

	public bool ShowHeader
	{
		get => HeaderBar.Visibility == Visibility.Visible;
		set
		{
			HeaderBar.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
			// The inline actions are shown and hidden together with the header.
			InlineActions.Visibility = HeaderBar.Visibility;
		}
	}

	/// <summary>Raised after a merge or undo so a host (tab page) can refresh it.</summary>
	public event EventHandler<EntityMergeHistoryDto>? Merged;

	public event EventHandler<EntityMergeHistoryDto>? Undone;

	/// <summary>Raised after a suggestion has been marked a duplicate, so a host can refresh its list.</summary>
	public event EventHandler? SuggestionsChanged;

	#endregion

	#region Search mode

	private List<EntityMergePreviewDto> _previews = [];
	private PossibleDuplicateDto _keep = new();
	private List<PossibleDuplicateDto> _suggestions = [];
	private readonly HashSet<int> _ticked = [];
	private List<EntityMergeHistoryDto> _lastCommit = [];
	private List<PossibleDuplicateDto> _lastCommitCards = [];
	private readonly Dictionary<MergeWhat, FrameworkElement> _panels = [];
	/// <summary>
	/// A value of zero or below means pair mode.
	/// </summary>
	private bool RecordMode => _currentId > 0;

	/// <summary>Shows the server's possible duplicates of a record, with that record as the one to keep.</summary>
	/// <param name="shownId">The record whose maintenance screen hosts the control.</param>
	/// <param name="shownName">Its display name, for the card whose full data is not loaded yet.</param>
	/// <param name="duplicates">The server's matches.</param>
	public void SetSuggestions(int shownId, string shownName, IReadOnlyList<PossibleDuplicateDto> duplicates)
	{
		_currentId = shownId;
		KindPicker.Visibility = Visibility.Collapsed;

		_keep = new PossibleDuplicateDto { EntityId = shownId, Name = shownName };
		_suggestions = [.. duplicates];
		// Ticks from an earlier record would point at ids that may not be in the new list, so they
		// are cleared.
		_ticked.Clear();

		SuggestionsPanel.Visibility = Visibility.Visible;
		PairGrid.Visibility = Visibility.Collapsed;

		RenderSuggestions();
		// Filling the card runs in the background. The suggestions and preview are rendered right
		// away without waiting for it.
		_ = FillCardAsync(_keep);
		RefreshPreviewAsync();
	}

	private async Task FillCardAsync(PossibleDuplicateDto card)
	{
		try
		{
			var full = await _client.GaltaroTenant.Entity.GetMergeCardAsync(card.EntityId);
			card.Name = full.Name;
			card.Address = full.Address;
			card.CreateTime = full.CreateTime;
			// The keep card was rendered with only the name the host passed. It is re-rendered
			// once the full card data arrives. The card object is changed in place, so this only
			// shows if it is still _keep or still in _suggestions.
			RenderSuggestions();
		}
		catch
		{
			// Keeps the name the host gave us; address and date stay blank.
		}
	}

	private void RenderSuggestions()
	{
		KeepHost.Content = RecordCard(_keep, CardRole.Keep);

		SuggestionsList.Children.Clear();
		var showDismissed = ShowDismissedBox.IsChecked == true;
		// The header counts only suggestions not dismissed, even when dismissed ones are shown.
		var active = _suggestions.Count(d => !d.IsDismissed);
		SuggestionsHeader.Text = active switch
		{
			0 => "No possible duplicates",
			1 => "Possible duplicate",
			_ => $"{active} possible duplicates",
		};
		SuggestionsHint.Visibility = active > 0 ? Visibility.Visible : Visibility.Collapsed;

		foreach (var d in _suggestions.Where(d => showDismissed || !d.IsDismissed))
		{
			// The role comes from _ticked, which decides whether a rebuilt card starts checked.
			var role = _ticked.Contains(d.EntityId) ? CardRole.MergeAway : CardRole.Candidate;
			SuggestionsList.Children.Add(RecordCard(d, role));
		}

		// Swapping needs at least one ticked record.
		SwapRecordsButton.IsEnabled = _ticked.Count > 0;
	}

	private FrameworkElement RecordCard(PossibleDuplicateDto d, CardRole role)
	{
		var body = new StackPanel();
		body.Children.Add(new TextBlock { Text = $"{d.Name}  #{d.EntityId}", FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
		// DateTime.MinValue means the creation time is not loaded yet. Then only the address is
		// shown, which may be blank, and a blank detail line is left out.
		var detail = d.CreateTime > DateTime.MinValue
			? $"{(string.IsNullOrWhiteSpace(d.Address) ? "No address" : d.Address)} · created {d.CreateTime:d}"
			: d.Address;
		if (!string.IsNullOrWhiteSpace(detail))
		{
			body.Children.Add(new TextBlock { Text = detail, Opacity = 0.75, TextWrapping = TextWrapping.Wrap });
		}
		if (d.Reasons.Count > 0)
		{
			body.Children.Add(new TextBlock { Text = string.Join(" · ", d.Reasons), Opacity = 0.75, TextWrapping = TextWrapping.Wrap });
		}

		if (d.IsDismissed)
		{
			// Who and when are each left out if unknown, so the text can be just "Marked not a
			// duplicate".
			var who = string.IsNullOrWhiteSpace(d.DismissedBy) ? "" : $" by {d.DismissedBy}";
			var when = d.DismissedTime is { } t ? $" on {t:d}" : "";
			body.Children.Add(new TextBlock
			{
				Text = $"Marked not a duplicate{who}{when}",
				FontStyle = Windows.UI.Text.FontStyle.Italic,
				TextWrapping = TextWrapping.Wrap,
			});
		}

		if (role != CardRole.Candidate)
		{
			body.Margin = new Thickness(0, 0, 0, 10);
		}

		// Every card but the one to keep is a checkbox: ticked means it is merged away into the
		// kept record. Dismissed cards keep their checkbox but stay disabled.
		FrameworkElement content = body;
		if (role != CardRole.Keep)
		{
			var pick = new CheckBox
			{
				Content = body,
				IsChecked = role == CardRole.MergeAway,
				IsEnabled = !d.IsDismissed,
				HorizontalAlignment = HorizontalAlignment.Stretch,
			};
			ToolTipService.SetToolTip(pick, "Tick to merge this record away into the one to keep");
			pick.Checked += (_, _) => SetTicked(d.EntityId, true);
			pick.Unchecked += (_, _) => SetTicked(d.EntityId, false);
			content = pick;
		}

		// Suggestions with match reasons offer the dismiss toggle; the record to keep has no
		// dismiss state of its own.
		var dismissButton = role != CardRole.Keep && d.Reasons.Count > 0
			? new Button
			{
				Content = d.IsDismissed ? "Suggest again" : "Not a duplicate",
			}
			: null;
		if (dismissButton is not null)
		{
			ToolTipService.SetToolTip(dismissButton, d.IsDismissed
				? "Start suggesting these two records as duplicates again."
				: "Stop suggesting these two records as duplicates.");
			dismissButton.Click += async (_, _) => await ToggleDismissedAsync(d, dismissButton);
		}

		var grid = new Grid
		{
			ColumnSpacing = 8,
			Padding = new Thickness(10, 6, 8, 4),
		};
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		grid.Children.Add(content);

		var badges = new StackPanel { Spacing = 6, HorizontalAlignment = HorizontalAlignment.Right };
		// The "Current" badge marks the record whose screen hosts the control, whichever role that
		// record has now.
		if (d.EntityId == _currentId)
		{
			badges.Children.Add(new TextBlock
			{
				Text = "Current",
				HorizontalAlignment = HorizontalAlignment.Right,
				Foreground = Brush("TextFillColorSecondaryBrush"),
				FontSize = 12,
			});
		}
		if (dismissButton is not null)
		{
			badges.Children.Add(dismissButton);
		}
		Grid.SetColumn(badges, 1);
		grid.Children.Add(badges);

		var (tab, tabColor) = role switch
		{
			CardRole.Keep => ("KEEP", "SystemFillColorSuccessBrush"),
			CardRole.MergeAway => ("MERGE AWAY", "SystemFillColorAttentionBrush"),
			_ => ((string?)null, (string?)null),
		};

		// Card with a role: a coloured border with the role tab on its bottom-left corner.
		if (tab is not null)
		{
			var tabHeader = new Border
			{
				HorizontalAlignment = HorizontalAlignment.Left,
				VerticalAlignment = VerticalAlignment.Bottom,
				Padding = new Thickness(6, 0, 6, 1),
				CornerRadius = new CornerRadius(0, 4, 0, 0),
				Background = Brush(tabColor!),
				Child = new TextBlock
				{
					Text = tab,
					Foreground = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.White),
					FontSize = 8,
					FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
				},
			};
			// The tab spans both columns and is drawn above the content so it sits over the
			// bottom-left corner of the card.
			Grid.SetColumnSpan(tabHeader, 2);
			Canvas.SetZIndex(tabHeader, 100);

			grid.Margin = new Thickness(0);
			var framed = new Grid();
			framed.Children.Add(grid);
			framed.Children.Add(tabHeader);

			return new Border
			{
				Child = framed,
				BorderThickness = new Thickness(2),
				CornerRadius = new CornerRadius(4),
				BorderBrush = Brush(tabColor!),
				Opacity = d.IsDismissed ? 0.6 : 1,
			};
		}

		// Row cards always carry the border: with an invisible one, toggling it on would shift
		// the content by the border width and the padding.
		return new Border
		{
			Child = grid,
			BorderThickness = new Thickness(1),
			CornerRadius = new CornerRadius(4),
			BorderBrush = Brush("CardStrokeColorDefaultBrush"),
			Margin = new Thickness(1),
			Opacity = d.IsDismissed ? 0.6 : 1,
		};
	}

	/// <summary>
	/// If the theme key is not found, the fallback is gray, so a card is never left without a
	/// brush.
	/// </summary>
	private Microsoft.UI.Xaml.Media.Brush Brush(string key) =>
		ThemeResourceLookup.GetBrush(this, key) ?? new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Gray);

	private void SetTicked(int entityId, bool ticked)
	{
		// Only a real change re-renders and re-previews. Rebuilding the list re-raises Checked on
		// the new checkboxes, and without this guard each rebuild would start another render and
		// preview.
		if (ticked ? !_ticked.Add(entityId) : !_ticked.Remove(entityId))
		{
			return;
		}
		RenderSuggestions();
		RefreshPreviewAsync();
	}

	private void SwapRecords_Click(object sender, RoutedEventArgs e)
	{
		// The ticked records are taken from the suggestion list, so they come in display order.
		// Ids in _ticked that are not in the list are ignored.
		var ticked = _suggestions.Where(s => _ticked.Contains(s.EntityId)).ToList();
		if (ticked.Count == 1)
		{
			KeepInstead(ticked[0]);
			return;
		}
		// Zero ticked does nothing. The button is disabled then, but the click can still arrive.
		if (ticked.Count < 2)
		{
			return;
		}

		// Several records ticked: the flyout makes the target explicit, one item per record.
		var flyout = new MenuFlyout { Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.Bottom };
		// The first item is a disabled caption, not a choice.
		flyout.Items.Add(new MenuFlyoutItem { Text = "Which record should be kept?", IsEnabled = false });
		foreach (var s in ticked)
		{
			var item = new MenuFlyoutItem
			{
				Text = $"Keep {s.Name}  #{s.EntityId}{(s.EntityId == _currentId ? "  (current)" : "")}",
			};
			item.Click += (_, _) => KeepInstead(s);
			// Each item captures its own record from the loop, so clicking keeps exactly that
			// record.
			flyout.Items.Add(item);
		}
		flyout.ShowAt(SwapRecordsButton);
	}

	/// <summary>Makes <paramref name="record"/> the one to keep and returns the current parent to the suggestions.</summary>
	private void KeepInstead(PossibleDuplicateDto record)
	{
		// The old keep goes back to the top of the suggestions already ticked, so the records
		// merged away stay the same set with only the target changed. Example: keep 5 with 9
		// ticked becomes keep 9 with 5 ticked.
		var previousKeep = _keep;
		_suggestions.Remove(record);
		_ticked.Remove(record.EntityId);
		_suggestions.Insert(0, previousKeep);
		_ticked.Add(previousKeep.EntityId);

		_keep = record;
		RenderSuggestions();
		RefreshPreviewAsync();
	}

	#endregion
}
