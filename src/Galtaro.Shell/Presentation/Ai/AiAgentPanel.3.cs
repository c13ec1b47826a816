/*
 * Binds the panel's named controls one by one. Each Configure method can store its control in a
 * panel field, place it in a Grid row or column, give it an automation id, tooltip or style, and
 * subscribe one of the panel's event handlers. Styles and brushes come from application resources
 * through ApplyResource. That method leaves a property untouched when its key is absent, so a
 * missing theme resource changes nothing instead of throwing.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

#nullable disable
namespace Galtaro.Shell.Presentation.Ai
{
	public sealed partial class AiAgentPanel : UserControl
	{
		private static void ApplyResource(DependencyObject target, DependencyProperty property, string key)
		{
			// Reads from the resource dictionary of Application.Current; if there is no current
			// application or the key is not found, no value is set and the control keeps whatever
			// value it already had.
			if (Application.Current?.Resources is { } resources && resources.TryGetValue(key, out var value))
			{
				target.SetValue(property, value);
			}
		}

		private void ConfigureSuggestRepliesToggle(ToggleMenuFlyoutItem item)
		{
			SuggestRepliesToggle = item;
			// Event subscriptions accumulate, so calling this twice on the same item would run
			// SuggestRepliesToggle_Click twice per click.
			item.Click += SuggestRepliesToggle_Click;
		}

		private void ConfigureMenuItem(MenuFlyoutItem item, RoutedEventHandler click)
		{
			// Keeps no field for the item; the caller supplies the handler, so this one method
			// serves any menu entry.
			item.Click += click;
		}

		private void ConfigureBuyCreditsItem(MenuFlyoutItem item)
		{
			BuyCreditsItem = item;
			item.Click += BuyCreditsItem_Click;
		}

		private void ConfigureMenuIcon(FontIcon icon)
		{
			ApplyResource(icon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");
		}

		private void ConfigureMenuButton(Button button)
		{
			MenuButton = button;
			AutomationProperties.SetAutomationId(button, "AiMenuButton");
			ToolTipService.SetToolTip(button, "Settings, history and credits");
			ApplyResource(button, StyleProperty, "SubtleButtonStyle");
		}

		private void ConfigureHeaderBar(StackPanel panel)
		{
			HeaderBar = panel;
			// Grid.SetRow only affects layout when the panel's parent is a Grid; rows count from
			// zero, so 1 is the second row.
			Grid.SetRow(panel, 1);
		}

		private void ConfigureExampleBannerText(TextBlock text)
		{
			ApplyResource(text, StyleProperty, "GaltaroCaptionTextStyle");
		}

		private void ConfigureCloseExampleButton(Button button)
		{
			CloseExampleButton = button;
			Grid.SetColumn(button, 1);
			AutomationProperties.SetAutomationId(button, "AiCloseExampleButton");
			button.Click += CloseExampleButton_Click;
		}

		private void ConfigureExampleBanner(Border border)
		{
			ExampleBanner = border;
			Grid.SetRow(border, 1);
			ApplyResource(border, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
			ApplyResource(border, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush");
			AutomationProperties.SetAutomationId(border, "AiExampleBanner");
		}

		private void ConfigureClosePanelButton(Button button)
		{
			ClosePanelButton = button;
			Grid.SetRow(button, 1);
			// Row 1 together with column 1 puts the button in the second row and second column of
			// its parent Grid.
			Grid.SetColumn(button, 1);
			AutomationProperties.SetAutomationId(button, "AiCloseButton");
			AutomationProperties.SetName(button, "Close");
			ToolTipService.SetToolTip(button, "Close");
			ApplyResource(button, StyleProperty, "CloseButtonStyle");
			button.Click += ClosePanelButton_Click;
		}

		private void ConfigureChatList(ItemsControl list)
		{
			ChatList = list;
			AutomationProperties.SetAutomationId(list, "AiChatList");
			// Size changes of the list and of ChatScroll go to separate handlers,
			// ChatList_SizeChanged here and ChatScroll_SizeChanged below.
			list.SizeChanged += ChatList_SizeChanged;
		}

		private void ConfigureChatScroll(ScrollViewer scroll)
		{
			ChatScroll = scroll;
			Grid.SetRow(scroll, 1);
			AutomationProperties.SetAutomationId(scroll, "AiChatScroll");
			scroll.SizeChanged += ChatScroll_SizeChanged;
		}

		private void ConfigureChecklistTitle(TextBlock title)
		{
			ChecklistTitle = title;
			AutomationProperties.SetAutomationId(title, "AiChecklistTitle");
		}

		private void ConfigureChecklistList(ItemsControl list)
		{
			ChecklistList = list;
			AutomationProperties.SetAutomationId(list, "AiChecklist");
		}

		private void ConfigureChecklistSection(Border border)
		{
			ChecklistSection = border;
			Grid.SetRow(border, 2);
			ApplyResource(border, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
			ApplyResource(border, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush");
		}

		private void ConfigureSuggestionList(ItemsControl list)
		{
			SuggestionList = list;
			AutomationProperties.SetAutomationId(list, "AiSuggestions");
		}

		private void ConfigureSuggestionsScroll(ScrollViewer scroll)
		{
			SuggestionsScroll = scroll;
			Grid.SetRow(scroll, 3);
			// Horizontal scrolling with a hidden bar, plus vertical scrolling and its bar both
			// disabled, lets the suggestions scroll only sideways.
			ScrollViewer.SetHorizontalScrollMode(scroll, ScrollMode.Auto);
			ScrollViewer.SetHorizontalScrollBarVisibility(scroll, ScrollBarVisibility.Hidden);
			ScrollViewer.SetVerticalScrollMode(scroll, ScrollMode.Disabled);
			ScrollViewer.SetVerticalScrollBarVisibility(scroll, ScrollBarVisibility.Disabled);
		}

		private void ConfigurePromptBox(TextBox box)
		{
			PromptBox = box;
			AutomationProperties.SetAutomationId(box, "AiPromptBox");
			// KeyDown routes key presses in the prompt to PromptBox_KeyDown, alongside
			// SendButton_Click on the send button.
			box.KeyDown += PromptBox_KeyDown;
		}

		private void ConfigureSendButton(Button button)
		{
			SendButton = button;
			Grid.SetColumn(button, 1);
			AutomationProperties.SetAutomationId(button, "AiSendButton");
			ApplyResource(button, StyleProperty, "AccentButtonStyle");
			button.Click += SendButton_Click;
		}

		private void ConfigureStatusText(TextBlock text)
		{
			StatusText = text;
			AutomationProperties.SetAutomationId(text, "AiStatusText");
			ApplyResource(text, StyleProperty, "GaltaroCaptionTextStyle");
		}

		private void ConfigureDropButton(Button button)
		{
			DropButton = button;
			Grid.SetColumn(button, 1);
			AutomationProperties.SetAutomationId(button, "AiDropConnectionButton");
			ToolTipService.SetToolTip(button, "Spike test: cut the stream mid-run and watch it reconnect");
			// The click goes to DropButton_Click, while the DropButton field keeps the reference
			// for the rest of the panel.
			button.Click += DropButton_Click;
		}
	}
}
