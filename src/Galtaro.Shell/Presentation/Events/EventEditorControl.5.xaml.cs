/*
 * Code-behind for an event editor that switches between three blades and edits the event's
 * participants in place. A selector index picks the blade. Changes to the event type, and the view
 * model's IsForm and IsOxGang flags, rebuild that choice and add or remove an extra selector item.
 * Participant names are edited inline, where Enter commits and Escape or lost focus cancels. Other
 * handlers flag form edits on the view model, change a participant's role from a flyout list, and
 * store a participant in state before navigating to the order hub.
 */
using System;
using CommunityToolkit.WinUI.Controls;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Navigation;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage.Pickers;

using Galtaro.Data.Dto.Person;
using Galtaro.Data.Dto.Union;
using Galtaro.Data.Dto.Event;
using Galtaro.Services.State;

namespace Galtaro.Shell.Presentation.Events;
public sealed partial class EventEditorControl : UserControl, Galtaro.Shell.Services.CustomControl.IClosableControl
{
	/// <summary>
	/// Index 0 shows the detail blade, 1 the forms blade and 2 the spreadsheet blade, and only 2
	/// shows the error file drop zone. Any other index throws.
	/// </summary>
	private void LoadBlade(int index)
	{
		switch (index)
		{
			case 0: ErrorFileDropZone.Visibility = Visibility.Collapsed; ShowBlade(DetailBlade); break;
			case 1: ErrorFileDropZone.Visibility = Visibility.Collapsed; ShowBlade(FormsBlade); break;
			case 2: ErrorFileDropZone.Visibility = Visibility.Visible; ShowBlade(SpreadsheetBlade); break;
			default:
				throw new ArgumentOutOfRangeException(nameof(index));
		}
	}

	private void AddParticipant_Click(object? sender, RoutedEventArgs e)
	{
		// The returned task is discarded, so the click handler returns without waiting for the
		// participant to be added.
		_ = AddParticipantToEvent();
	}

	/// <summary>
	/// Any change of event type reruns the whole layout logic in UpdateControl.
	/// </summary>
	private void _SelectedEventType_Changed(object? sender, object? e)
	{
		UpdateControl();
	}

	/// <summary>
	/// Losing focus cancels rather than commits, so only Enter keeps typed text.
	/// </summary>
	private void NameEditor_LostFocus(object sender, RoutedEventArgs e)
	{
		CancelNameEdit();
	}

	private void UpdateControl()
	{
		// Picks index 1 when IsForm is true and 0 otherwise, then loads that blade at the end of
		// this method.
		BladeSelector.SelectedIndex = ViewModel.IsForm ? 1 : 0;
		// The extra item is keyed by the id "Form", and the else branch removes it by that same
		// id.
		if (ViewModel.IsOxGang)
		{
			BladeSelector.AppendById("Form", new SelectorBarItem { Text = " Operating People" });
			ParticipantsBlade.SetResourceReference(
			 BackgroundProperty, "SelectorBarBackgroundHighlightGradient");
		}
		else
		{
			BladeSelector.RemoveById("Form");
			ParticipantsBlade.Background = null;
		}
		ErrorFileDropZone.Visibility = Visibility.Collapsed;
		LoadBlade(BladeSelector.SelectedIndex);
	}

	private void EditName_Click(object sender, RoutedEventArgs e)
	{
		ShowNameEditor();
	}

	private void NameEditor_KeyDown(object sender, KeyRoutedEventArgs e)
	{
		// Enter needs a Participant data context and non-null text, or the key stays unhandled.
		// Escape cancels whatever the data context is.
		if (sender is TextBox tb)
		{
			if (e.Key == Windows.System.VirtualKey.Enter)
			{
				if (tb.DataContext is Participant participant && tb.Text is not null)
				{
					// Enter keeps text that differs from FileAs, a change of case included, on the
					// participant, then ends the edit either way.
					if (!string.Equals(tb.Text, participant.FileAs, StringComparison.Ordinal))
					{
						participant.FileAs = tb.Text;
					}
					CancelNameEdit();
					e.Handled = true;
				}
			}
			else if (e.Key == Windows.System.VirtualKey.Escape)
			{
				CancelNameEdit();
				e.Handled = true;
			}
		}
	}

	private void OnFormChanged(object sender, TextChangedEventArgs e)
	{
		// Any text change sets the flag, even one that restores the original text, and nothing
		// here clears it.
		ViewModel.IsFormChanged = true;
	}
	private void CreateOrderForParticipant_Click(object sender, RoutedEventArgs e)
	{
		if (sender is Button btn && btn.Tag is Participant participant)
		{
			// Both calls are null-conditional, so a missing StateHandle skips only the store, and
			// a missing Navigator skips the navigation.
			ParticipantSelector.StateHandle?.SetInternalState(participant, nameof(Participant));
			// The caption falls back to "Order" when the formal name is null, and the navigation
			// task is not awaited.
			ParticipantSelector.Navigator?.NavigateViewModelAsync<Galtaro.Shell.Presentation.Orders.OrderHubViewModel>(
				ParticipantSelector,
				Data: new GaltaroNavigationData()
				{
					DualPaneState = DualPaneState.Both,
					RightPaneAppearanceStyle = RightPaneAppearanceStyle.Overlay,
					Caption = participant.GetFileAs(Galtaro.Models.ModelFileAsOption.FormalName) ?? "Order"
				});
		}
	}

	#region Participant Type Picker
	private void EventTypeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (sender is ListView lv && lv.Tag is Participant participant)
		{
			// The list sits in the type button's own flyout, not directly inside the button, so
			// that flyout is hidden, even when nothing is selected.
			ParticipantTypeImpactButton.Flyout.Hide();
			// A null or non-EventRole selection leaves the role unchanged.
			if (lv.SelectedItem is EventRole type)
			{
				participant.ChangeRole(type);
			}
		}
	}
	#endregion
}
