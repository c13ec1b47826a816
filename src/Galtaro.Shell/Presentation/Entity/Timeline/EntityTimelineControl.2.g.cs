using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.Entity.Timeline.Providers;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Entity.Timeline
{
	public sealed partial class EntityTimelineControl : UserControl
	{
		private EventEditorControl EventEditor;
		private MessageDetailControl MessageDetail;
		private AutoSuggestBox TimelineSearchBox;
		private ItemsControl FilterBar;
		private global::CommunityToolkit.WinUI.Controls.Segmented SortSegmented;
		private ListView TimelineList;
		private DockBlade MasterDetail;
		private ScaleTransform OverlayScale;
		private Image ExpandedImage;
		private Grid ImageOverlay;
		private UserControl Root;

		private void InitializeComponent()
		{
			Name = "Root";
			Root = this;

			Resources["TimelineTemplateSelector"] = CreateTimelineTemplateSelector();
			Resources["TimelineListItemStyle"] = CreateTimelineListItemStyle();

			EventEditor = new EventEditorControl { Name = "EventEditor" };
			MessageDetail = new MessageDetailControl { Name = "MessageDetail" };

			var editorBorder = new Border
			{
				BorderBrush = ResolveResource<Brush>("DividerStrokeColorDefaultBrush"),
				Background = ResolveResource<Brush>("ApplicationPageBackgroundThemeBrush"),
				Child = new Grid
				{
					Children = { EventEditor, MessageDetail }
				}
			};

			TimelineSearchBox = new AutoSuggestBox
			{
				Name = "TimelineSearchBox",
				Margin = new Thickness(0, 4, 0, 0),
				PlaceholderText = "Filter timeline",
				QueryIcon = new SymbolIcon(Symbol.Find)
			};
			TimelineSearchBox.SetBinding(AutoSuggestBox.TextProperty, new Binding
			{
				Path = new PropertyPath("SearchText"),
				Mode = BindingMode.TwoWay,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
			});

			FilterBar = new ItemsControl { Name = "FilterBar" };
			FilterBar.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Model.Providers") });

			SortSegmented = new global::CommunityToolkit.WinUI.Controls.Segmented
			{
				Name = "SortSegmented",
				HorizontalAlignment = HorizontalAlignment.Left,
				Items =
				{
					new global::CommunityToolkit.WinUI.Controls.SegmentedItem { Content = "Newest" },
					new global::CommunityToolkit.WinUI.Controls.SegmentedItem { Content = "Oldest" }
				}
			};
			SortSegmented.SelectedIndex = 0;
			SortSegmented.Loaded += OnSortSegmentedLoaded;
			SortSegmented.SelectionChanged += OnSortSegmentedSelectionChanged;

			var header = new Border
			{
				Background = ResolveResource<Brush>("SubtleFillColorSecondaryBrush"),
				BorderBrush = ResolveResource<Brush>("DividerStrokeColorDefaultBrush"),
				Child = new WrapPanel
				{
					Children =
					{
						new StackPanel { Children = { CreateSupportingLabel(), TimelineSearchBox } },
						new StackPanel { Children = { CreateSupportingLabel(), FilterBar } },
						new StackPanel { Children = { CreateSupportingLabel(), SortSegmented } }
					}
				}
			};
			Grid.SetRow(header, 0);

			TimelineList = new ListView
			{
				Name = "TimelineList",
				ItemTemplateSelector = ResolveResource<DataTemplateSelector>("TimelineTemplateSelector"),
				ItemContainerStyle = ResolveResource<Style>("TimelineListItemStyle")
			};
			Grid.SetRow(TimelineList, 1);
			TimelineList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("TimelineItems") });
			ScrollViewer.SetVerticalScrollBarVisibility(TimelineList, ScrollBarVisibility.Visible);
			ScrollViewer.SetHorizontalScrollBarVisibility(TimelineList, ScrollBarVisibility.Disabled);
			TimelineList.SelectionChanged += OnTimelineListSelectionChanged;

			var emptyText = new TextBlock
			{
				Foreground = ResolveResource<Brush>("TextFillColorSecondaryBrush")
			};
			Grid.SetRow(emptyText, 1);
			emptyText.SetBinding(UIElement.VisibilityProperty, new Binding
			{
				Path = new PropertyPath("IsEmpty"),
				Converter = ResolveResource<IValueConverter>("BoolToVisibilityConverter")
			});

			var timelineGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
				},
				Children = { header, TimelineList, emptyText }
			};

			MasterDetail = new DockBlade
			{
				Name = "MasterDetail",
				MasterContent = editorBorder,
				DetailContent = timelineGrid
			};

			OverlayScale = new ScaleTransform();

			ExpandedImage = new Image
			{
				Name = "ExpandedImage",
				RenderTransform = OverlayScale
			};
			ExpandedImage.SetBinding(Image.SourceProperty, new Binding { Path = new PropertyPath("ExpandedImageSource"), Source = this });

			var closeButton = new Button();
			closeButton.Click += OnCloseImageClick;
			ToolTipService.SetToolTip(closeButton, "Close image");
			AutomationProperties.SetName(closeButton, "Close image");

			var openLink = new HyperlinkButton();
			openLink.SetBinding(HyperlinkButton.NavigateUriProperty, new Binding { Path = new PropertyPath("ExpandedImageUri"), Source = this });

			ImageOverlay = new Grid
			{
				Name = "ImageOverlay",
				Children = { ExpandedImage, closeButton, openLink }
			};
			ImageOverlay.SetBinding(UIElement.VisibilityProperty, new Binding
			{
				Path = new PropertyPath("IsImageExpanded"),
				Source = this,
				Converter = ResolveResource<IValueConverter>("BoolToVisibilityConverter")
			});
			ImageOverlay.SetBinding(UIElement.IsHitTestVisibleProperty, new Binding { Path = new PropertyPath("IsImageExpanded"), Source = this });

			Content = new Grid
			{
				Children = { MasterDetail, ImageOverlay }
			};
		}

		private TextBlock CreateSupportingLabel()
		{
			return new TextBlock
			{
				Style = ResolveResource<Style>("GaltaroSupportingTextStyle")
			};
		}

		private ProviderTimelineTemplateSelector CreateTimelineTemplateSelector()
		{
			var selector = new ProviderTimelineTemplateSelector();
			selector.Templates.Add(CreateTemplateBinding("events", "TimelineEventTemplate"));
			selector.Templates.Add(CreateTemplateBinding("orders", "TimelineOrderTemplate"));
			selector.Templates.Add(CreateTemplateBinding("messages", "TimelineMessageTemplate"));
			selector.FallbackTemplate = ResolveResource<DataTemplate>("TimelineUnknownTemplate");
			return selector;
		}

		private TimelineTemplateBinding CreateTemplateBinding(string providerKey, string templateKey)
		{
			var templateBinding = new TimelineTemplateBinding { ProviderKey = providerKey };
			templateBinding.SetValue(TimelineTemplateBinding.TemplateProperty, ResolveResource<DataTemplate>(templateKey));
			return templateBinding;
		}

		private Style CreateTimelineListItemStyle()
		{
			var style = new Style(typeof(ListViewItem));
			style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
			style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0)));
			style.BasedOn = ResolveResource<Style>("GaltaroListViewItemStyle");
			return style;
		}

		private T ResolveResource<T>(string key) where T : class
		{
			if (Resources.TryGetValue(key, out var local))
			{
				return local as T;
			}

			var application = Application.Current;
			if (application != null && application.Resources.TryGetValue(key, out var shared))
			{
				return shared as T;
			}

			return null;
		}
	}
}
