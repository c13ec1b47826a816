using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Ai
{
	public sealed partial class AiAgentPanel : UserControl
	{
		private void InitializeComponent()
		{
			var root = new Grid
			{
				Padding = new Thickness(8.0),
				RowSpacing = 8.0
			};
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0, GridUnitType.Star) });
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			// Header: preview banner, header buttons, example banner and close button
			var header = new Grid
			{
				ColumnSpacing = 4.0,
				RowSpacing = 6.0
			};
			header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			header.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			header.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			Grid.SetRow(header, 0);

			var previewIcon = new FontIcon
			{
				FontSize = 14.0,
				Glyph = "\uE946",
				VerticalAlignment = VerticalAlignment.Top,
				Margin = new Thickness(0.0, 1.0, 0.0, 0.0)
			};
			ApplyLayoutResource(previewIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");

			var previewText = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
				TextWrapping = TextWrapping.Wrap
			};
			previewText.Inlines.Add(new Run { Text = "Preview", FontWeight = FontWeights.SemiBold });
			previewText.Inlines.Add(new Run { Text = " " });
			previewText.Inlines.Add(new Run { Text = "  Xander is new and still improving. Things may change." });
			Grid.SetColumn(previewText, 1);
			ApplyLayoutResource(previewText, FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle");

			var previewGrid = new Grid { ColumnSpacing = 6.0 };
			previewGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			previewGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			previewGrid.Children.Add(previewIcon);
			previewGrid.Children.Add(previewText);

			PreviewBanner = new Border
			{
				Name = "PreviewBanner",
				Padding = new Thickness(8.0, 4.0, 8.0, 4.0),
				CornerRadius = new CornerRadius(4.0),
				BorderThickness = new Thickness(1.0),
				Child = previewGrid
			};
			Grid.SetColumnSpan(PreviewBanner, 2);
			ApplyLayoutResource(PreviewBanner, Border.BorderBrushProperty, "SystemFillColorCautionBrush");
			ApplyLayoutResource(PreviewBanner, Border.BackgroundProperty, "SystemFillColorCautionBackgroundBrush");
			AutomationProperties.SetAutomationId(PreviewBanner, "AiPreviewBanner");
			ToolTipService.SetToolTip(PreviewBanner, "Xander is a preview feature. It is still being improved, so how it looks and works may change. Tell Data Access support what you think from Help.");
			header.Children.Add(PreviewBanner);

			HeaderBar = new StackPanel
			{
				Name = "HeaderBar",
				Orientation = Orientation.Horizontal,
				HorizontalAlignment = HorizontalAlignment.Right,
				Spacing = 2.0
			};
			Grid.SetRow(HeaderBar, 1);

			var tourIcon = new FontIcon
			{
				FontSize = 14.0,
				Glyph = "\uE897"
			};
			ApplyLayoutResource(tourIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");

			TourButton = new Button
			{
				Name = "TourButton",
				Padding = new Thickness(6.0, 2.0, 6.0, 2.0),
				Content = tourIcon
			};
			AutomationProperties.SetAutomationId(TourButton, "AiTourButton");
			ApplyLayoutResource(TourButton, FrameworkElement.StyleProperty, "SubtleButtonStyle");
			TourButton.Click += TourButton_Click;
			HeaderBar.Children.Add(TourButton);

			PersonalityMenu = new MenuFlyoutSubItem
			{
				Name = "PersonalityMenu",
				Text = PersonalityKey
			};
			var friendlyItem = new RadioMenuFlyoutItem
			{
				Text = "Friendly",
				GroupName = "AiPersonality",
				Tag = "friendly",
				IsChecked = true
			};
			friendlyItem.Click += Personality_Click;
			PersonalityMenu.Items.Add(friendlyItem);
			var reassuringItem = new RadioMenuFlyoutItem
			{
				Text = "Reassuring",
				GroupName = "AiPersonality",
				Tag = "reassuring"
			};
			reassuringItem.Click += Personality_Click;
			PersonalityMenu.Items.Add(reassuringItem);
			var straightItem = new RadioMenuFlyoutItem
			{
				Text = "Straight to the point",
				GroupName = "AiPersonality",
				Tag = "straight"
			};
			straightItem.Click += Personality_Click;
			PersonalityMenu.Items.Add(straightItem);
			var condescendingItem = new RadioMenuFlyoutItem
			{
				Text = "Condescending (just for fun)",
				GroupName = "AiPersonality",
				Tag = "condescending"
			};
			condescendingItem.Click += Personality_Click;
			PersonalityMenu.Items.Add(condescendingItem);

			SuggestRepliesToggle = new ToggleMenuFlyoutItem
			{
				Name = "SuggestRepliesToggle",
				Text = "Suggest my responses",
				IsChecked = true
			};
			SuggestRepliesToggle.Click += SuggestReplies_Click;

			var newConversationItem = new MenuFlyoutItem
			{
				Text = "New conversation",
				Icon = new FontIcon { Glyph = "\uE710" }
			};
			newConversationItem.Click += NewConversation_Click;

			var sessionHistoryItem = new MenuFlyoutItem
			{
				Text = "Session history",
				Icon = new FontIcon { Glyph = "\uE81C" }
			};
			sessionHistoryItem.Click += History_Click;

			var replaySessionItem = new MenuFlyoutItem
			{
				Text = "Replay a session (no credits)",
				Icon = new FontIcon { Glyph = "\uE768" }
			};
			replaySessionItem.Click += History_Click;

			var usageDetailItem = new MenuFlyoutItem
			{
				Text = "Usage detail",
				Icon = new FontIcon { Glyph = "\uE9D2" }
			};
			usageDetailItem.Click += UsageDetail_Click;

			BuyCreditsItem = new MenuFlyoutItem
			{
				Name = "BuyCreditsItem",
				Text = "Buy more credits",
				Visibility = Visibility.Collapsed,
				Icon = new FontIcon { Glyph = "\uE719" }
			};
			BuyCreditsItem.Click += BuyCreditsItem_Click;

			var takeTourItem = new MenuFlyoutItem
			{
				Text = "Take the tour",
				Icon = new FontIcon { Glyph = "\uE897" }
			};
			takeTourItem.Click += TourButton_Click;

			var menuFlyout = new MenuFlyout
			{
				Placement = FlyoutPlacementMode.BottomEdgeAlignedRight
			};
			menuFlyout.Items.Add(PersonalityMenu);
			menuFlyout.Items.Add(SuggestRepliesToggle);
			menuFlyout.Items.Add(new MenuFlyoutSeparator());
			menuFlyout.Items.Add(newConversationItem);
			menuFlyout.Items.Add(sessionHistoryItem);
			menuFlyout.Items.Add(replaySessionItem);
			menuFlyout.Items.Add(usageDetailItem);
			menuFlyout.Items.Add(BuyCreditsItem);
			menuFlyout.Items.Add(new MenuFlyoutSeparator());
			menuFlyout.Items.Add(takeTourItem);

			var menuIcon = new FontIcon
			{
				FontSize = 14.0,
				Glyph = "\uE700"
			};
			ApplyLayoutResource(menuIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");

			MenuButton = new Button
			{
				Name = "MenuButton",
				Padding = new Thickness(6.0, 2.0, 6.0, 2.0),
				Flyout = menuFlyout,
				Content = menuIcon
			};
			AutomationProperties.SetAutomationId(MenuButton, "AiMenuButton");
			ToolTipService.SetToolTip(MenuButton, "Settings, history and credits");
			ApplyLayoutResource(MenuButton, FrameworkElement.StyleProperty, "SubtleButtonStyle");
			HeaderBar.Children.Add(MenuButton);
			header.Children.Add(HeaderBar);

			var exampleText = new TextBlock
			{
				Text = "Example: this is how Xander works. Nothing here uses AI or credits.",
				TextWrapping = TextWrapping.Wrap,
				VerticalAlignment = VerticalAlignment.Center
			};
			ApplyLayoutResource(exampleText, FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle");

			CloseExampleButton = new Button
			{
				Name = "CloseExampleButton",
				Content = "Close example",
				Padding = new Thickness(8.0, 2.0, 8.0, 2.0)
			};
			Grid.SetColumn(CloseExampleButton, 1);
			AutomationProperties.SetAutomationId(CloseExampleButton, "AiCloseExampleButton");
			CloseExampleButton.Click += CloseExample_Click;

			var exampleGrid = new Grid { ColumnSpacing = 8.0 };
			exampleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			exampleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			exampleGrid.Children.Add(exampleText);
			exampleGrid.Children.Add(CloseExampleButton);

			ExampleBanner = new Border
			{
				Name = "ExampleBanner",
				Visibility = Visibility.Collapsed,
				Padding = new Thickness(8.0, 4.0, 8.0, 4.0),
				CornerRadius = new CornerRadius(4.0),
				BorderThickness = new Thickness(1.0),
				Child = exampleGrid
			};
			Grid.SetRow(ExampleBanner, 1);
			ApplyLayoutResource(ExampleBanner, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
			ApplyLayoutResource(ExampleBanner, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush");
			AutomationProperties.SetAutomationId(ExampleBanner, "AiExampleBanner");
			header.Children.Add(ExampleBanner);

			ClosePanelButton = new Button
			{
				Name = "ClosePanelButton",
				VerticalAlignment = VerticalAlignment.Top
			};
			Grid.SetRow(ClosePanelButton, 1);
			Grid.SetColumn(ClosePanelButton, 1);
			AutomationProperties.SetAutomationId(ClosePanelButton, "AiCloseButton");
			AutomationProperties.SetName(ClosePanelButton, "Close");
			ToolTipService.SetToolTip(ClosePanelButton, "Close");
			ApplyLayoutResource(ClosePanelButton, FrameworkElement.StyleProperty, "CloseButtonStyle");
			ClosePanelButton.Click += ClosePanel_Click;
			header.Children.Add(ClosePanelButton);

			root.Children.Add(header);

			// Conversation
			ChatList = new ItemsControl
			{
				Name = "ChatList",
				ItemTemplate = CreateChatItemTemplate()
			};
			AutomationProperties.SetAutomationId(ChatList, "AiChatList");
			ChatList.SizeChanged += ChatList_SizeChanged;

			ChatScroll = new ScrollViewer
			{
				Name = "ChatScroll",
				Content = ChatList
			};
			Grid.SetRow(ChatScroll, 1);
			AutomationProperties.SetAutomationId(ChatScroll, "AiChatScroll");
			ChatScroll.SizeChanged += ChatScroll_SizeChanged;
			root.Children.Add(ChatScroll);

			// Checklist
			ChecklistTitle = new TextBlock
			{
				Name = "ChecklistTitle",
				FontWeight = FontWeights.SemiBold
			};
			AutomationProperties.SetAutomationId(ChecklistTitle, "AiChecklistTitle");

			ChecklistList = new ItemsControl
			{
				Name = "ChecklistList",
				ItemTemplate = CreateHintItemTemplate()
			};
			AutomationProperties.SetAutomationId(ChecklistList, "AiChecklist");

			var checklistPanel = new StackPanel { Spacing = 6.0 };
			checklistPanel.Children.Add(ChecklistTitle);
			checklistPanel.Children.Add(ChecklistList);

			ChecklistSection = new Border
			{
				Name = "ChecklistSection",
				Padding = new Thickness(8.0),
				CornerRadius = new CornerRadius(4.0),
				BorderThickness = new Thickness(1.0),
				Visibility = Visibility.Collapsed,
				Child = checklistPanel
			};
			Grid.SetRow(ChecklistSection, 2);
			ApplyLayoutResource(ChecklistSection, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
			ApplyLayoutResource(ChecklistSection, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush");
			root.Children.Add(ChecklistSection);

			// Suggested replies
			SuggestionList = new ItemsControl
			{
				Name = "SuggestionList",
				ItemsPanel = CreateSuggestionItemsPanelTemplate(),
				ItemTemplate = CreateSuggestionItemTemplate()
			};
			AutomationProperties.SetAutomationId(SuggestionList, "AiSuggestions");

			SuggestionsScroll = new ScrollViewer
			{
				Name = "SuggestionsScroll",
				Visibility = Visibility.Collapsed,
				Content = SuggestionList
			};
			Grid.SetRow(SuggestionsScroll, 3);
			ScrollViewer.SetHorizontalScrollMode(SuggestionsScroll, ScrollMode.Auto);
			ScrollViewer.SetHorizontalScrollBarVisibility(SuggestionsScroll, ScrollBarVisibility.Hidden);
			ScrollViewer.SetVerticalScrollMode(SuggestionsScroll, ScrollMode.Disabled);
			ScrollViewer.SetVerticalScrollBarVisibility(SuggestionsScroll, ScrollBarVisibility.Disabled);
			root.Children.Add(SuggestionsScroll);

			// Prompt
			PromptBox = new TextBox
			{
				Name = "PromptBox",
				TextWrapping = TextWrapping.Wrap,
				AcceptsReturn = false
			};
			AutomationProperties.SetAutomationId(PromptBox, "AiPromptBox");
			PromptBox.KeyDown += PromptBox_KeyDown;

			SendButton = new Button
			{
				Name = "SendButton",
				Content = "Send"
			};
			Grid.SetColumn(SendButton, 1);
			AutomationProperties.SetAutomationId(SendButton, "AiSendButton");
			ApplyLayoutResource(SendButton, FrameworkElement.StyleProperty, "AccentButtonStyle");
			SendButton.Click += SendButton_Click;

			var promptGrid = new Grid { ColumnSpacing = 6.0 };
			promptGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			promptGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			promptGrid.Children.Add(PromptBox);
			promptGrid.Children.Add(SendButton);
			Grid.SetRow(promptGrid, 4);
			root.Children.Add(promptGrid);

			// Status
			StatusText = new TextBlock
			{
				Name = "StatusText",
				TextWrapping = TextWrapping.Wrap,
				VerticalAlignment = VerticalAlignment.Center
			};
			AutomationProperties.SetAutomationId(StatusText, "AiStatusText");
			ApplyLayoutResource(StatusText, FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle");

			DropButton = new Button
			{
				Name = "DropButton",
				Content = "Drop connection"
			};
			Grid.SetColumn(DropButton, 1);
			AutomationProperties.SetAutomationId(DropButton, "AiDropConnectionButton");
			ToolTipService.SetToolTip(DropButton, "Spike test: cut the stream mid-run and watch it reconnect");
			DropButton.Click += DropButton_Click;

			var statusGrid = new Grid { ColumnSpacing = 6.0 };
			statusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			statusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			statusGrid.Children.Add(StatusText);
			statusGrid.Children.Add(DropButton);
			Grid.SetRow(statusGrid, 5);
			root.Children.Add(statusGrid);

			// Usage
			var usageIcon = new FontIcon
			{
				FontSize = 12.0,
				Glyph = "\uE9D2",
				Opacity = 0.7,
				VerticalAlignment = VerticalAlignment.Top,
				Margin = new Thickness(0.0, 2.0, 0.0, 0.0)
			};
			ApplyLayoutResource(usageIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");

			UsageText = new TextBlock
			{
				Name = "UsageText",
				TextWrapping = TextWrapping.Wrap
			};
			Grid.SetColumn(UsageText, 1);
			AutomationProperties.SetAutomationId(UsageText, "AiUsageText");
			ApplyLayoutResource(UsageText, FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle");

			var usageGrid = new Grid { ColumnSpacing = 6.0 };
			usageGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			usageGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			usageGrid.Children.Add(usageIcon);
			usageGrid.Children.Add(UsageText);

			var usageBorder = new Border
			{
				Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
				BorderThickness = new Thickness(0.0, 1.0, 0.0, 0.0),
				Padding = new Thickness(0.0, 6.0, 0.0, 0.0),
				Child = usageGrid
			};
			Grid.SetRow(usageBorder, 6);
			usageBorder.Tapped += Usage_Tapped;
			ToolTipService.SetToolTip(usageBorder, "See this month's sessions and their credits");
			ApplyLayoutResource(usageBorder, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
			root.Children.Add(usageBorder);

			// Access notice
			var accessIcon = new FontIcon
			{
				FontSize = 32.0,
				Glyph = "\uE72E",
				Opacity = 0.7,
				HorizontalAlignment = HorizontalAlignment.Center
			};
			ApplyLayoutResource(accessIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");

			AccessTitle = new TextBlock
			{
				Name = "AccessTitle",
				FontWeight = FontWeights.SemiBold,
				FontSize = 16.0,
				TextAlignment = TextAlignment.Center,
				TextWrapping = TextWrapping.Wrap
			};
			AutomationProperties.SetAutomationId(AccessTitle, "AiAccessTitle");

			AccessMessage = new TextBlock
			{
				Name = "AccessMessage",
				TextAlignment = TextAlignment.Center,
				TextWrapping = TextWrapping.Wrap
			};
			AutomationProperties.SetAutomationId(AccessMessage, "AiAccessMessage");

			SeeHowButton = new Button
			{
				Name = "SeeHowButton",
				Content = "See how it works",
				HorizontalAlignment = HorizontalAlignment.Center,
				Visibility = Visibility.Collapsed
			};
			AutomationProperties.SetAutomationId(SeeHowButton, "AiSeeHowItWorksButton");
			ApplyLayoutResource(SeeHowButton, FrameworkElement.StyleProperty, "AccentButtonStyle");
			SeeHowButton.Click += SeeHow_Click;

			var accessPanel = new StackPanel
			{
				VerticalAlignment = VerticalAlignment.Center,
				Spacing = 10.0,
				Padding = new Thickness(16.0, 0.0, 16.0, 0.0)
			};
			accessPanel.Children.Add(accessIcon);
			accessPanel.Children.Add(AccessTitle);
			accessPanel.Children.Add(AccessMessage);
			accessPanel.Children.Add(SeeHowButton);

			AccessNotice = new Border
			{
				Name = "AccessNotice",
				Visibility = Visibility.Collapsed,
				Child = accessPanel
			};
			Grid.SetRow(AccessNotice, 1);
			Grid.SetRowSpan(AccessNotice, 6);
			ApplyLayoutResource(AccessNotice, Border.BackgroundProperty, "ApplicationPageBackgroundThemeBrush");
			AutomationProperties.SetAutomationId(AccessNotice, "AiAccessNotice");
			root.Children.Add(AccessNotice);

			Content = root;
		}

		private static void ApplyLayoutResource(DependencyObject target, DependencyProperty property, string key)
		{
			if (Application.Current?.Resources is { } resources && resources.TryGetValue(key, out var value))
			{
				target.SetValue(property, value);
			}
		}
	}
}
