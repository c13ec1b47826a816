/*
 * Builds the dialog's eight-row layout in code, hooks control events, and starts with Send
 * disabled.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

public sealed partial class SendMessageDialog : ContentDialog
{
	/// <summary>
	/// Only row 5, the contact list scroller, is star-sized, so it takes the spare height.
	/// </summary>
	private void InitializeComponent()
	{
		Resources[typeof(SendMessageDialog)] = new Style
		{
			TargetType = typeof(SendMessageDialog),
			BasedOn = (Style)Application.Current.Resources["DefaultContentDialogStyle"],
		};
		Resources["ContentDialogMaxWidth"] = 860.0;

		RootGrid = new Grid { Name = "RootGrid" };
		RootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
		RootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
		RootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
		RootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
		RootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
		RootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
		RootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
		RootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

		TemplateCombo = new ComboBox { Name = "TemplateCombo", MinWidth = 260.0, Header = "Template" };
		Grid.SetRow(TemplateCombo, 0);
		TemplateCombo.SelectionChanged += TemplateCombo_SelectionChanged;
		RootGrid.Children.Add(TemplateCombo);

		ComposePanel = new StackPanel
		{
			Name = "ComposePanel",
			Margin = new Thickness(0, 10, 0, 0),
			Spacing = 6.0,
			Visibility = Visibility.Collapsed,
		};
		AdHocBodyBox = new TextBox
		{
			Name = "AdHocBodyBox",
			Header = "Message",
			AcceptsReturn = true,
			TextWrapping = TextWrapping.Wrap,
			MinHeight = 72.0,
			MaxHeight = 120.0,
			PlaceholderText = "Type the message to send to every selected contact",
		};
		AdHocBodyBox.TextChanged += AdHocBodyBox_TextChanged;
		ComposePanel.Children.Add(AdHocBodyBox);
		AdHocLengthText = new TextBlock
		{
			Name = "AdHocLengthText",
			Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
		};
		ComposePanel.Children.Add(AdHocLengthText);
		var categoryPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 16.0 };
		TransactionalRadio = new RadioButton
		{
			Name = "TransactionalRadio",
			Content = "Transactional",
			GroupName = "AdHocCategory",
			IsChecked = true,
		};
		TransactionalRadio.Checked += AdHocModeRadio_Checked;
		categoryPanel.Children.Add(TransactionalRadio);
		MarketingRadio = new RadioButton
		{
			Name = "MarketingRadio",
			Content = "Marketing",
			GroupName = "AdHocCategory",
		};
		MarketingRadio.Checked += AdHocModeRadio_Checked;
		categoryPanel.Children.Add(MarketingRadio);
		ComposePanel.Children.Add(categoryPanel);
		Grid.SetRow(ComposePanel, 1);
		RootGrid.Children.Add(ComposePanel);

		FromPanel = new StackPanel
		{
			Name = "FromPanel",
			Margin = new Thickness(0, 10, 0, 0),
			Spacing = 8.0,
		};
		var senderRow = new WrapPanel { ColumnSpacing = 8.0, RowSpacing = 8.0 };
		ChannelCombo = new ComboBox
		{
			Name = "ChannelCombo",
			MinWidth = 220.0,
			Header = "Text from",
			DisplayMemberPath = "Name",
			Visibility = Visibility.Collapsed,
		};
		ChannelCombo.SelectionChanged += ChannelCombo_SelectionChanged;
		senderRow.Children.Add(ChannelCombo);
		EmailFromCombo = new ComboBox
		{
			Name = "EmailFromCombo",
			MinWidth = 260.0,
			Header = "Email from",
			DisplayMemberPath = "Label",
			Visibility = Visibility.Collapsed,
		};
		EmailFromCombo.SelectionChanged += EmailFromCombo_SelectionChanged;
		senderRow.Children.Add(EmailFromCombo);
		FromPanel.Children.Add(senderRow);
		ReconnectPanel = new MailboxReconnectPanel { Name = "ReconnectPanel" };
		FromPanel.Children.Add(ReconnectPanel);
		Grid.SetRow(FromPanel, 2);
		RootGrid.Children.Add(FromPanel);

		ReachInfo = new InfoBar
		{
			Name = "ReachInfo",
			Margin = new Thickness(0, 10, 0, 0),
			IsOpen = false,
			IsClosable = false,
			Severity = InfoBarSeverity.Informational,
		};
		Grid.SetRow(ReachInfo, 3);
		RootGrid.Children.Add(ReachInfo);

		FilterRow = new WrapPanel
		{
			Name = "FilterRow",
			ColumnSpacing = 8.0,
			RowSpacing = 8.0,
			Margin = new Thickness(0, 10, 0, 6),
		};
		SelectAllButton = new Button { Name = "SelectAllButton", Content = "Select all" };
		SelectAllButton.Click += SelectAllButton_Click;
		FilterRow.Children.Add(SelectAllButton);
		SelectNoneButton = new Button { Name = "SelectNoneButton", Content = "Select none" };
		SelectNoneButton.Click += SelectNoneButton_Click;
		FilterRow.Children.Add(SelectNoneButton);
		MediumFilter = new ComboBox { Name = "MediumFilter", MinWidth = 150.0 };
		MediumFilter.SelectionChanged += MediumFilter_SelectionChanged;
		ToolTipService.SetToolTip(MediumFilter, "Show only one kind of contact");
		FilterRow.Children.Add(MediumFilter);
		HideNotOptedIn = new CheckBox
		{
			Name = "HideNotOptedIn",
			Content = "Hide not opted in",
			IsChecked = true,
			VerticalAlignment = VerticalAlignment.Center,
		};
		HideNotOptedIn.Checked += HideNotOptedIn_Checked;
		HideNotOptedIn.Unchecked += HideNotOptedIn_Unchecked;
		FilterRow.Children.Add(HideNotOptedIn);
		FullScreenIcon = new SymbolIcon { Name = "FullScreenIcon", Symbol = Symbol.FullScreen };
		FullScreenButton = new Button { Name = "FullScreenButton", Content = FullScreenIcon };
		FullScreenButton.Click += FullScreenButton_Click;
		ToolTipService.SetToolTip(FullScreenButton, "Full screen");
		FilterRow.Children.Add(FullScreenButton);
		Grid.SetRow(FilterRow, 4);
		RootGrid.Children.Add(FilterRow);

		GroupList = new ItemsControl
		{
			Name = "GroupList",
			ItemTemplate = (DataTemplate)Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, Build_ConDiaΞ0_GriΞ5_ScrVieΞ0_IteCon_IteTemΞ0_DatTem),
		};
		GroupScroller = new ScrollViewer
		{
			Name = "GroupScroller",
			MinHeight = 180.0,
			BorderThickness = new Thickness(1.0),
			Padding = new Thickness(8.0),
			Content = GroupList,
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
			HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
			BorderBrush = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"],
		};
		Grid.SetRow(GroupScroller, 5);
		RootGrid.Children.Add(GroupScroller);

		ProgressPanel = new StackPanel
		{
			Name = "ProgressPanel",
			Margin = new Thickness(0, 10, 0, 0),
			Spacing = 4.0,
			Visibility = Visibility.Collapsed,
		};
		SendProgress = new ProgressBar { Name = "SendProgress", Minimum = 0.0, Maximum = 100.0, Value = 0.0 };
		ProgressPanel.Children.Add(SendProgress);
		ProgressText = new TextBlock
		{
			Name = "ProgressText",
			Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
		};
		ProgressPanel.Children.Add(ProgressText);
		Grid.SetRow(ProgressPanel, 6);
		RootGrid.Children.Add(ProgressPanel);

		SummaryText = new TextBlock
		{
			Name = "SummaryText",
			Margin = new Thickness(0, 8, 0, 0),
			TextWrapping = TextWrapping.Wrap,
			Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
		};
		Grid.SetRow(SummaryText, 7);
		RootGrid.Children.Add(SummaryText);

		Content = RootGrid;

		Title = "Send message";
		PrimaryButtonText = "Send";
		CloseButtonText = "Cancel";
		DefaultButton = ContentDialogButton.Primary;
		IsPrimaryButtonEnabled = false;
		HorizontalContentAlignment = HorizontalAlignment.Stretch;
		MaxWidth = 860.0;
	}
}
