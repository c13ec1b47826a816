/*
 * Builds the user maintenance view's controls in code, with one Configure method per element. Each
 * method stores the element in a field that other members use later, and some also apply
 * application resources, attached layout properties, tooltips or event handlers. A field stays
 * null until its Configure method has run, so that method has to be called before anything reads
 * the field. Shared styling comes from the application resource dictionary through AppResource.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

using Uno.Extensions.Reactive;

using Galtaro.Api.Client;
using Galtaro.Common;
using Galtaro.Data.Dto;
using Galtaro.Shell.Business.Logic;
using Galtaro.Shell.Business.Logic.Maintenance.Security.Users;
using Galtaro.Shell.Business.Logic.Core;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public sealed partial class UsersControl
		: UserControl, IClosableControl
{
	/// <summary>
	/// Each field is assigned only by its matching Configure method; the headers, the channels
	/// caption and the avatar border are styled but not kept in a field.
	/// </summary>
	private ListView ConsumerList;
	private Expander ConsumerExpander;
	private ScrollViewer ListScrollViewer;
	private Image AvatarImage;
	private TextBox EmailBox;
	private HyperlinkButton EntityLink;
	private Button SendPasswordLinkButton;
	private ProgressRing PasswordLinkRing;
	private TextBlock PasswordLinkResult;
	private StackPanel PasswordLinkPanel;
	private TextBlock TenantAccessSummary;
	private ItemsControl TenantAccessChips;
	private AutoSuggestBox AddTenantBox;
	private Button AddTenantButton;
	private ProgressRing AddTenantRing;
	private StackPanel AddTenantRow;
	private StackPanel TenantAccessPanel;
	private ToggleSwitch ActiveToggle;
	private ItemsControl SystemRolesItems;
	private ItemsControl CustomRolesItems;
	private TextBlock NoCustomRolesText;
	private TextBlock ValidationHint;
	private ItemsControl MonitorChannelsItems;
	private StackPanel ChannelsSection;
	private ItemsControl PermissionsItems;
	private TextBlock NoPermissionsText;

	/// <summary>
	/// Looks the key up in Application.Current.Resources and casts the result. The cast fails if
	/// the stored value has another type; for a double, the boxed value must be a double, because
	/// unboxing a boxed int to double throws.
	/// </summary>
	private static T AppResource<T>(string key)
		=> (T)Application.Current.Resources[key];

	/// <summary>
	/// Item template, container style and the SelectionChanged subscription are all set here, so
	/// each list passed in gets the same look and handler.
	/// </summary>
	private void ConfigureConsumerList(ListView list)
	{
		ConsumerList = list;
		list.ItemTemplate = AppResource<DataTemplate>("UserListItemTemplate");
		list.ItemContainerStyle = AppResource<Style>("UserListItemContainerStyle");
		// Calling this twice on the same list subscribes the handler twice, and it then runs twice
		// per selection change.
		list.SelectionChanged += ConsumerList_SelectionChanged;
	}

	private void ConfigureConsumerExpander(Expander expander)
	{
		ConsumerExpander = expander;
		expander.Expanding += ConsumerExpander_Expanding;
	}

	/// <summary>
	/// The scroll viewer goes in row 1, the second row, of its parent grid, and its vertical bar
	/// shows only when the content overflows.
	/// </summary>
	private void ConfigureListScrollViewer(ScrollViewer scrollViewer)
	{
		ListScrollViewer = scrollViewer;
		// Grid.SetRow only affects layout when the parent is a Grid.
		Grid.SetRow(scrollViewer, 1);
		ScrollViewer.SetVerticalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Auto);
	}

	private void ConfigureAvatarImage(Image image)
	{
		AvatarImage = image;
	}

	/// <summary>
	/// The border is not stored; it only serves as the click target for changing the avatar, shown
	/// on a divider-coloured background in column 0.
	/// </summary>
	private void ConfigureAvatarBorder(Border border)
	{
		Grid.SetColumn(border, 0);
		border.Background = AppResource<Brush>("DividerStrokeColorDefaultBrush");
		border.Tapped += AvatarBorder_Tapped;
		ToolTipService.SetToolTip(border, "Click to change avatar");
	}

	private void ConfigureEmailBox(TextBox textBox)
	{
		EmailBox = textBox;
		// Unboxes the header font size, so the resource must be stored as a double.
		textBox.FontSize = AppResource<double>("GaltaroFontSizeHeader");
		textBox.TextChanged += EmailBox_TextChanged;
	}

	private void ConfigureEntityLink(HyperlinkButton link)
	{
		EntityLink = link;
		link.Click += EntityLink_Click;
	}

	/// <summary>
	/// Keeps a reference to the button so that other members can reach it later, and attaches its
	/// click handler and tooltip.
	/// </summary>
	private void ConfigureSendPasswordLinkButton(Button button)
	{
		SendPasswordLinkButton = button;
		button.Click += SendPasswordLinkButton_Click;
		ToolTipService.SetToolTip(button, "Email this user a link to set or reset their password");
	}

	private void ConfigurePasswordLinkRing(ProgressRing ring)
	{
		PasswordLinkRing = ring;
	}

	/// <summary>
	/// Both this result text and the tenant access summary use the shared supporting text style.
	/// </summary>
	private void ConfigurePasswordLinkResult(TextBlock textBlock)
	{
		PasswordLinkResult = textBlock;
		textBlock.Style = AppResource<Style>("GaltaroSupportingTextStyle");
	}

	private void ConfigurePasswordLinkPanel(StackPanel panel)
	{
		PasswordLinkPanel = panel;
	}

	private void ConfigureTenantAccessSummary(TextBlock textBlock)
	{
		TenantAccessSummary = textBlock;
		textBlock.Style = AppResource<Style>("GaltaroSupportingTextStyle");
	}

	private void ConfigureTenantAccessChips(ItemsControl items)
	{
		TenantAccessChips = items;
	}

	/// <summary>
	/// Wires both typing (TextChanged) and picking a suggestion (SuggestionChosen), so the box
	/// reacts to free text and to chosen entries.
	/// </summary>
	private void ConfigureAddTenantBox(AutoSuggestBox box)
	{
		AddTenantBox = box;
		box.Style = AppResource<Style>("GaltaroFieldAutoSuggestBoxStyle");
		box.TextChanged += AddTenantBox_TextChanged;
		box.SuggestionChosen += AddTenantBox_SuggestionChosen;
	}

	private void ConfigureAddTenantButton(Button button)
	{
		AddTenantButton = button;
		button.Click += AddTenantButton_Click;
	}

	private void ConfigureAddTenantRing(ProgressRing ring)
	{
		AddTenantRing = ring;
	}

	private void ConfigureAddTenantRow(StackPanel panel)
	{
		AddTenantRow = panel;
	}

	private void ConfigureTenantAccessPanel(StackPanel panel)
	{
		TenantAccessPanel = panel;
	}

	/// <summary>
	/// Places the toggle in column 2, the third column of its parent grid.
	/// </summary>
	private void ConfigureActiveToggle(ToggleSwitch toggle)
	{
		ActiveToggle = toggle;
		Grid.SetColumn(toggle, 2);
	}

	/// <summary>
	/// The system and custom role headers get identical secondary colour and body size but are not
	/// kept in fields.
	/// </summary>
	private void ConfigureSystemRolesHeader(TextBlock textBlock)
	{
		textBlock.Foreground = AppResource<Brush>("TextFillColorSecondaryBrush");
		textBlock.FontSize = AppResource<double>("GaltaroFontSizeBody");
	}

	private void ConfigureSystemRolesItems(ItemsControl items)
	{
		SystemRolesItems = items;
	}

	private void ConfigureCustomRolesHeader(TextBlock textBlock)
	{
		textBlock.Foreground = AppResource<Brush>("TextFillColorSecondaryBrush");
		textBlock.FontSize = AppResource<double>("GaltaroFontSizeBody");
	}

	private void ConfigureCustomRolesItems(ItemsControl items)
	{
		CustomRolesItems = items;
	}

	private void ConfigureNoCustomRolesText(TextBlock textBlock)
	{
		NoCustomRolesText = textBlock;
		textBlock.Foreground = AppResource<Brush>("TextFillColorSecondaryBrush");
		textBlock.FontSize = AppResource<double>("GaltaroFontSizeBody");
	}

	/// <summary>
	/// Uses the critical fill brush, unlike the other secondary-coloured texts, so that the hint
	/// reads as an error.
	/// </summary>
	private void ConfigureValidationHint(TextBlock textBlock)
	{
		ValidationHint = textBlock;
		textBlock.Foreground = AppResource<Brush>("SystemFillColorCriticalBrush");
		textBlock.FontSize = AppResource<double>("GaltaroFontSizeBody");
	}

	private void ConfigureChannelsCaption(TextBlock textBlock)
	{
		textBlock.FontSize = AppResource<double>("GaltaroFontSizeCaption");
		textBlock.Foreground = AppResource<Brush>("TextFillColorSecondaryBrush");
	}

	private void ConfigureMonitorChannelsItems(ItemsControl items)
	{
		MonitorChannelsItems = items;
	}

	private void ConfigureChannelsSection(StackPanel panel)
	{
		ChannelsSection = panel;
	}

	private void ConfigurePermissionsItems(ItemsControl items)
	{
		PermissionsItems = items;
	}

	/// <summary>
	/// Styled like the other secondary body texts, such as the no-custom-roles text.
	/// </summary>
	private void ConfigureNoPermissionsText(TextBlock textBlock)
	{
		NoPermissionsText = textBlock;
		textBlock.Foreground = AppResource<Brush>("TextFillColorSecondaryBrush");
		textBlock.FontSize = AppResource<double>("GaltaroFontSizeBody");
	}
}
