using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Galtaro.Data.Dto;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Entities;

/// <summary>
/// Merge two records of the same kind into one. Tick the records to merge away,
/// pick the record to keep, then preview and commit.
/// </summary>
public sealed partial class EntityMergeControl : UserControl, IClosableControl
{
	private readonly ObservableCollection<SuggestionRow> suggestions = new();
	private ToolbarFrame? frame;

	public EntityMergeControl()
	{
		InitializeComponent();

		// host is the same for both boxes
		TargetBox.Host = ApiService.Current;
		SourceBox.Host = ApiService.Current;

		SuggestionsList.Children.Clear();
	}

	public void Bind(ToolbarFrame owner)
	{
		frame = owner;
		owner.AddTitle(HeaderBar);

		// reset whatever an earlier merge left behind
		TargetBox.ClearSelection();
		SourceBox.ClearSelection();
		// The source box follows the target's kind so both search the same kind of record.
		SourceBox.Kind = TargetBox.Kind;
		RefreshPairGate();

		ShowDismissedBox.IsChecked = false;
		SuggestionsList.Children.Clear();
		SuggestionsPanel.Visibility = Visibility.Collapsed;

		HistoryExpander.IsExpanded = false;
		HistoryList.Children.Clear();

		ResetPreview();
		SetVisibility(EntitySection, KindHost);
	}

	private async Task LoadKindAsync()
	{
		// Only the item's text is matched, so relabelling a ComboBoxItem in the XAML silently
		// makes it fall through to product. Anything unmatched, including no selection, also falls
		// to product.
		var kind = KindCombo.SelectedItem switch
		{
			ComboBoxItem item => (item.Content as string) switch
			{
				"Customer or contact" => Kind.contact,
				"Contact type" => Kind.contacttype,
				"Event type" => Kind.events_type,
				"Event status" => Kind.events_status,
				_ => Kind.product,
			},
			_ => Kind.product,
		};

		TargetBox.ClearSelection();
		SourceBox.ClearSelection();
		TargetBox.Kind = kind;
		SourceBox.Kind = kind;
		RefreshPairGate();

		// contacts and products are where duplicates turn up
		var suggestible = kind is Kind.contact or Kind.product;
		SuggestionsPanel.Visibility = suggestible
			? Visibility.Visible
			: Visibility.Collapsed;

		if (suggestible)
		{
			await LoadSuggestionsAsync();
		}

		SetVisibility(KindHost, EntitySection);
		HooksService.Hooks[HooksService.RefreshScreenAsync]();
	}

	/// <summary>
	/// A pair needs two chosen records that differ. An id of zero means that box has nothing
	/// chosen, and a record never merges into itself.
	/// </summary>
	private bool PairReady =>
		TargetBox.SelectedId != 0 &&
		SourceBox.SelectedId != 0 &&
		TargetBox.SelectedId != SourceBox.SelectedId;

	/// <summary>
	/// Clears ticked suggestions and the preview, and keeps Commit off until a new preview runs.
	/// Swap is enabled only for a ready pair.
	/// </summary>
	private void RefreshPairGate()
	{
		// swapping or editing a pair means nothing is previewed yet
		for (var i = 0; i < suggestions.Count; i++)
		{
			suggestions[i].Selected = false;
		}

		MergeButton.IsEnabled = false;
		ResetPreview();
		SwapRecordsButton.IsEnabled = PairReady;
	}

	private void OnPairChanged(EntitySuggestBox sender, SuggestBoxSuggestionChosenEventArgs args)
	{
		RefreshPairGate();
	}

	private void OnKindPairChanged(object sender, SelectionChangedEventArgs e)
	{
		// Fire-and-forget, because the event handler cannot await.
		_ = LoadKindAsync();
	}

	private void OnSwapRecords(object sender, RoutedEventArgs e)
	{
		(TargetBox.Detail, SourceBox.Detail) = (SourceBox.Detail, TargetBox.Detail);
		RefreshPairGate();
	}
}
