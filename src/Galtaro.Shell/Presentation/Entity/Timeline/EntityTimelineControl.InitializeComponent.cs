/*
 * Builds the control's visual tree in code. It first registers converters, item templates, a
 * template selector keyed by provider ("events", "orders", "messages", with a fallback) and a list
 * item style in Resources, then reads the bool converter back for the visibility bindings. A
 * DockBlade holds the editor pane and the timeline area: toolbar, busy ring, list, empty-state
 * text and pager. Bindings without a Source resolve against the inherited DataContext, while the
 * image overlay binds to the control itself.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Uno.UI.DataBinding;
using Windows.UI;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Entity.Timeline.Providers;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Presentation.Shared;
namespace Galtaro.Shell.Presentation.Entity.Timeline;

public sealed partial class EntityTimelineControl : UserControl
{
	/// <summary>
	/// Converters must be registered in Resources before boolToVisibility reads one back, and
	/// ImageOverlay is added to rootGrid after MasterDetail so it draws above it.
	/// </summary>
	private void InitializeComponent()
	{
		Resources["BoolToVisibilityConverter"] = new BoolToVisibilityConverter();
		Resources["TimeOnlyToStringConverter"] = new TimeOnlyToStringConverter();
		Resources["DateTimeToShortStringConverter"] = new DateTimeToShortStringConverter();
		Resources["MessageDirectionConverter"] = new MessageDirectionConverter();
		Resources["TimelineItemToChatBubble"] = new TimelineItemToChatBubbleConverter();
		Resources["HexToBrushConverter"] = new HexToBrushConverter();
		Resources["HexToForegroundBrushConverter"] = new HexToForegroundBrushConverter();
		Resources["StringToVisibility"] = new StringIsNullOrWhiteSpaceToVisibilityConverter();

		var eventTemplate = new DataTemplate(this, Build_UseCon_ResΞ8_DatTem);
		var orderTemplate = new DataTemplate(this, Build_UseCon_ResΞ9_DatTem);
		var messageTemplate = new DataTemplate(this, Build_UseCon_ResΞ10_DatTem);
		var unknownTemplate = new DataTemplate(this, Build_UseCon_ResΞ11_DatTem);
		Resources["TimelineEventTemplate"] = eventTemplate;
		Resources["TimelineOrderTemplate"] = orderTemplate;
		Resources["TimelineMessageTemplate"] = messageTemplate;
		Resources["TimelineUnknownTemplate"] = unknownTemplate;

		var templateSelector = new ProviderTimelineTemplateSelector();
		templateSelector.Templates.Add(CreateTemplateBinding("events", eventTemplate));
		templateSelector.Templates.Add(CreateTemplateBinding("orders", orderTemplate));
		templateSelector.Templates.Add(CreateTemplateBinding("messages", messageTemplate));
		templateSelector.FallbackTemplate = unknownTemplate;
		Resources["TimelineTemplateSelector"] = templateSelector;

		var listItemStyle = new Style { TargetType = typeof(ListViewItem) };
		listItemStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
		listItemStyle.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0)));
		listItemStyle.BasedOn = (Style)Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroListViewItemStyle", typeof(Style), GlobalStaticResources.__ParseContext_);
		Resources["TimelineListItemStyle"] = listItemStyle;

		var boolToVisibility = (IValueConverter)Resources["BoolToVisibilityConverter"];

		// Editor pane: event editor and message details share the same space.
		EventEditor = new EventEditorControl { Name = "EventEditor", Visibility = Visibility.Collapsed };
		MessageDetail = new MessageDetailControl { Name = "MessageDetail", Visibility = Visibility.Collapsed };
		var editorHost = new Grid();
		editorHost.Children.Add(EventEditor);
		editorHost.Children.Add(MessageDetail);

		var masterBorder = new Border { Child = editorHost };
		ApplyResourceReference(masterBorder, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush", isThemeResource: true);
		ApplyResourceReference(masterBorder, FrameworkElement.BackgroundProperty, "ApplicationPageBackgroundThemeBrush", isThemeResource: true);

		MasterDetail = new DockBlade
		{
			Name = "MasterDetail",
			LayoutMode = DockBladeLayoutMode.AlwaysSplit,
			MirrorLayout = true,
			ShowPaneToggle = false,
			ShowPinToggle = true,
			IsPinned = false,
			FloatPane = true,
			PaneLightDismiss = true,
			PaneWidth = 560,
			MasterMinWidth = 360,
			MasterMaxWidth = 1400,
			AllowMasterResize = true,
			PersistenceKey = "EntityTimeline.EditorPane",
			Placeholder = "",
		};
		MasterDetail.MasterContent = masterBorder;

		// Search
		var searchLabel = new TextBlock { Text = "Search", HorizontalAlignment = HorizontalAlignment.Center };
		ApplyResourceReference(searchLabel, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle", isThemeResource: false);
		TimelineSearchBox = new AutoSuggestBox
		{
			Name = "TimelineSearchBox",
			PlaceholderText = "Search timeline...",
			QueryIcon = new SymbolIcon { Symbol = Symbol.Find },
		};
		TimelineSearchBox.SetBinding(AutoSuggestBox.TextProperty, new Binding { Path = new PropertyPath("SearchText"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
		var searchPanel = new StackPanel
		{
			Spacing = 4,
			MinWidth = 220,
			VerticalAlignment = VerticalAlignment.Bottom,
			HorizontalAlignment = HorizontalAlignment.Center,
		};
		searchPanel.Children.Add(searchLabel);
		searchPanel.Children.Add(TimelineSearchBox);

		// Filters
		var filterLabel = new TextBlock { Text = "Filters", HorizontalAlignment = HorizontalAlignment.Center };
		ApplyResourceReference(filterLabel, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle", isThemeResource: false);
		FilterBar = new ItemsControl
		{
			Name = "FilterBar",
			HorizontalAlignment = HorizontalAlignment.Center,
			ItemsPanel = new ItemsPanelTemplate(this, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_BorΞ0_WraPanΞ1_StaPanΞ1_IteCon_ItePanΞ0_ItePanTem),
			ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_BorΞ0_WraPanΞ1_StaPanΞ1_IteCon_IteTemΞ0_DatTem),
		};
		FilterBar.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Model.Providers") });
		var filterPanel = new StackPanel
		{
			Spacing = 4,
			VerticalAlignment = VerticalAlignment.Bottom,
			HorizontalAlignment = HorizontalAlignment.Center,
		};
		filterPanel.Children.Add(filterLabel);
		filterPanel.Children.Add(FilterBar);

		// Sort
		var sortLabel = new TextBlock { Text = "Sort", HorizontalAlignment = HorizontalAlignment.Center };
		ApplyResourceReference(sortLabel, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle", isThemeResource: false);
		SortSegmented = new CommunityToolkit.WinUI.Controls.Segmented
		{
			Name = "SortSegmented",
			SelectionMode = ListViewSelectionMode.Single,
			HorizontalAlignment = HorizontalAlignment.Center,
		};
		SortSegmented.Items.Add(new CommunityToolkit.WinUI.Controls.SegmentedItem { Content = "Newest", Tag = "desc" });
		SortSegmented.Items.Add(new CommunityToolkit.WinUI.Controls.SegmentedItem { Content = "Oldest", Tag = "asc" });
		SortSegmented.Loaded += new RoutedEventHandler(new __EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f.__UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_BorΞ0_WraPanΞ2_StaPanΞ1_Seg_Loa_Loaded_Handler(((IWeakReferenceProvider)this).WeakReference).Invoke);
		SortSegmented.SelectionChanged += new SelectionChangedEventHandler(new __EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f.__UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_BorΞ0_WraPanΞ2_StaPanΞ1_Seg_SelCha_SelectionChanged_Handler(((IWeakReferenceProvider)this).WeakReference).Invoke);
		var sortPanel = new StackPanel
		{
			Spacing = 4,
			VerticalAlignment = VerticalAlignment.Bottom,
			HorizontalAlignment = HorizontalAlignment.Center,
		};
		sortPanel.Children.Add(sortLabel);
		sortPanel.Children.Add(SortSegmented);

		var toolbarPanel = new Galtaro.Shell.Controls.WrapPanel
		{
			ColumnSpacing = 16,
			RowSpacing = 8,
			HorizontalAlignment = HorizontalAlignment.Center,
		};
		toolbarPanel.Children.Add(searchPanel);
		toolbarPanel.Children.Add(filterPanel);
		toolbarPanel.Children.Add(sortPanel);

		var toolbarBorder = new Border
		{
			Margin = new Thickness(12, 8, 12, 8),
			Padding = new Thickness(12, 8, 12, 8),
			BorderThickness = new Thickness(1),
			CornerRadius = new CornerRadius(8),
			HorizontalAlignment = HorizontalAlignment.Center,
			Child = toolbarPanel,
		};
		Grid.SetRow(toolbarBorder, 0);
		ApplyResourceReference(toolbarBorder, FrameworkElement.BackgroundProperty, "SubtleFillColorSecondaryBrush", isThemeResource: true);
		ApplyResourceReference(toolbarBorder, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush", isThemeResource: true);

		var busyRing = new ProgressRing
		{
			IsActive = true,
			Width = 32,
			Height = 32,
			HorizontalAlignment = HorizontalAlignment.Center,
			VerticalAlignment = VerticalAlignment.Top,
			Margin = new Thickness(0, 24, 0, 0),
		};
		Grid.SetRow(busyRing, 1);
		busyRing.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("IsBusy"), Converter = boolToVisibility });

		TimelineList = new ListView
		{
			Name = "TimelineList",
			SelectionMode = ListViewSelectionMode.Single,
			HorizontalAlignment = HorizontalAlignment.Stretch,
			VerticalAlignment = VerticalAlignment.Stretch,
			ItemTemplateSelector = templateSelector,
			ItemContainerStyle = listItemStyle,
		};
		Grid.SetRow(TimelineList, 1);
		TimelineList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("TimelineItems") });
		TimelineList.SelectionChanged += new SelectionChangedEventHandler(new __EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f.__UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ2_LisVie_SelCha_SelectionChanged_Handler(((IWeakReferenceProvider)this).WeakReference).Invoke);
		ScrollViewer.SetVerticalScrollBarVisibility(TimelineList, ScrollBarVisibility.Visible);
		ScrollViewer.SetHorizontalScrollBarVisibility(TimelineList, ScrollBarVisibility.Disabled);

		var emptyText = new TextBlock
		{
			Text = "No timeline items match the active filters.",
			FontStyle = Windows.UI.Text.FontStyle.Italic,
			HorizontalAlignment = HorizontalAlignment.Center,
			VerticalAlignment = VerticalAlignment.Top,
			TextWrapping = TextWrapping.Wrap,
			TextAlignment = TextAlignment.Center,
			Margin = new Thickness(24, 80, 24, 0),
			MaxWidth = 320,
		};
		Grid.SetRow(emptyText, 1);
		ApplyResourceReference(emptyText, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResource: true);
		emptyText.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("IsEmpty"), Converter = boolToVisibility });

		var pager = new PagingControl
		{
			Margin = new Thickness(0, 4, 0, 0),
			HorizontalAlignment = HorizontalAlignment.Stretch,
			MaxNumberedPages = 5,
		};
		Grid.SetRow(pager, 2);
		pager.SetBinding(PagingControl.TotalItemCountProperty, new Binding { Path = new PropertyPath("TotalCount") });
		pager.SetBinding(PagingControl.CurrentPageProperty, new Binding { Path = new PropertyPath("CurrentPage"), Mode = BindingMode.TwoWay });
		pager.SetBinding(PagingControl.PageSizeProperty, new Binding { Path = new PropertyPath("PageSize"), Mode = BindingMode.TwoWay });

		var detailGrid = new Grid
		{
			HorizontalAlignment = HorizontalAlignment.Stretch,
			VerticalAlignment = VerticalAlignment.Stretch,
		};
		detailGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
		detailGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
		detailGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
		detailGrid.Children.Add(toolbarBorder);
		detailGrid.Children.Add(busyRing);
		detailGrid.Children.Add(TimelineList);
		detailGrid.Children.Add(emptyText);
		detailGrid.Children.Add(pager);
		MasterDetail.DetailContent = detailGrid;

		// Full-screen image overlay
		ImageOverlay = new Grid
		{
			Name = "ImageOverlay",
			Background = new SolidColorBrush(Color.FromArgb(204, 0, 0, 0)),
			Opacity = 0,
		};
		OverlayScale = new ScaleTransform { ScaleX = 0.98, ScaleY = 0.98 };
		ImageOverlay.RenderTransform = OverlayScale;

		ExpandedImage = new Image
		{
			Name = "ExpandedImage",
			Stretch = Stretch.Uniform,
			HorizontalAlignment = HorizontalAlignment.Stretch,
			VerticalAlignment = VerticalAlignment.Stretch,
		};
		ExpandedImage.SetBinding(Image.SourceProperty, new Binding { Path = new PropertyPath("ExpandedImageSource"), Source = this });
		ImageOverlay.Children.Add(ExpandedImage);

		var closeButton = new Button
		{
			Width = 44,
			Height = 44,
			HorizontalAlignment = HorizontalAlignment.Left,
			VerticalAlignment = VerticalAlignment.Top,
			Margin = new Thickness(12),
			Background = new SolidColorBrush(Color.FromArgb(128, 0, 0, 0)),
			Foreground = new SolidColorBrush(Colors.White),
			BorderBrush = new SolidColorBrush(Color.FromArgb(102, 255, 255, 255)),
			BorderThickness = new Thickness(1),
			CornerRadius = new CornerRadius(22),
			Content = new SymbolIcon { Symbol = Symbol.Back },
		};
		closeButton.Click += new RoutedEventHandler(new __EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f.__UseConΞ0_GriΞ1_GriΞ1_But_Cli_Click_Handler(((IWeakReferenceProvider)this).WeakReference).Invoke);
		ToolTipService.SetToolTip(closeButton, "Close image");
		AutomationProperties.SetName(closeButton, "Close image");
		ImageOverlay.Children.Add(closeButton);

		var openImageLink = new HyperlinkButton
		{
			Width = 44,
			Height = 44,
			HorizontalAlignment = HorizontalAlignment.Right,
			VerticalAlignment = VerticalAlignment.Top,
			Background = new SolidColorBrush(Color.FromArgb(80, 0, 0, 0)),
			Padding = new Thickness(0),
			Margin = new Thickness(0, 12, 12, 0),
			Content = new SymbolIcon
			{
				Symbol = Symbol.OpenFile,
				Foreground = new SolidColorBrush(Colors.White),
				Opacity = 0.9,
			},
		};
		openImageLink.SetBinding(HyperlinkButton.NavigateUriProperty, new Binding { Path = new PropertyPath("ExpandedImageUri"), Source = this });
		ImageOverlay.Children.Add(openImageLink);

		ImageOverlay.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("IsImageExpanded"), Source = this, Converter = boolToVisibility });
		ImageOverlay.SetBinding(UIElement.IsHitTestVisibleProperty, new Binding { Path = new PropertyPath("IsImageExpanded"), Source = this });

		var rootGrid = new Grid();
		rootGrid.Children.Add(MasterDetail);
		rootGrid.Children.Add(ImageOverlay);
		Content = rootGrid;

		Name = "Root";
		HorizontalAlignment = HorizontalAlignment.Stretch;
		VerticalAlignment = VerticalAlignment.Stretch;
		Root = this;
	}

	/// <summary>
	/// Maps one provider key to the template the selector uses for it; unmatched keys get
	/// FallbackTemplate.
	/// </summary>
	private static TimelineTemplateBinding CreateTemplateBinding(string providerKey, DataTemplate template)
	{
		var binding = new TimelineTemplateBinding { ProviderKey = providerKey };
		// The template is stored through the dependency property rather than a CLR setter.
		binding.SetValue(TimelineTemplateBinding.TemplateProperty, template);
		return binding;
	}

	/// <summary>
	/// The resource is looked up by key in the global parse context, with hot reload disabled.
	/// </summary>
	private static void ApplyResourceReference(DependencyObject owner, DependencyProperty property, string resourceKey, bool isThemeResource)
	{
		// Theme resources follow theme changes; other keys resolve once.
		Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(owner, property, resourceKey, isThemeResourceExtension: isThemeResource, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
	}
}
