/*
 * Builds the pager's whole visual tree in code rather than from markup. InitializeComponent places
 * two alternative bars in the same cell of one root grid: a full inline bar and a narrow compact
 * bar. The compact bar and the inline overflow button start collapsed, so only the inline bar
 * shows at first. Each factory method stores its controls in PART_ fields that the rest of the
 * class reads. Duplicate controls in both layouts (navigation buttons, page-size combos and jump
 * boxes) share the same click, selection and key handlers, so every copy drives the same paging
 * logic. Theme values come from application resources through ApplyResource.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Primitives
{
	public sealed partial class PagingControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		/// <summary>
		/// Neither layout gets a row or column, so both sit in cell 0,0 and overlap; which one
		/// shows is decided only by their Visibility. MinHeight 35 gives the bar a height floor
		/// whichever layout is visible.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification = "Generated code")]
		private void InitializeComponent()
		{
			var root = new Grid
			{
				HorizontalAlignment = HorizontalAlignment.Stretch,
				VerticalAlignment = VerticalAlignment.Center,
				MinHeight = 35,
			};

			root.Children.Add(CreateInlineLayout());
			root.Children.Add(CreateCompactLayout());

			Content = root;

			SizeChanged += OnRootSizeChanged;
		}

		/// <summary>
		/// Lays out, left to right, the page-size picker, first/prev, numbered pages, next/last,
		/// jump box, summary and overflow button, right-aligned in a horizontal panel.
		/// </summary>
		private Border CreateInlineLayout()
		{
			PART_PageSizeCombo = CreatePageSizeCombo("PART_PageSizeCombo");
			PART_PageSizePanel = CreateRow("PART_PageSizePanel", 4);
			PART_PageSizePanel.VerticalAlignment = VerticalAlignment.Center;
			// The "Rows:" label is a separate TextBlock, so the label and the combo line up
			// through the panel's 4-pixel spacing.
			PART_PageSizePanel.Children.Add(CreateBodyText("Rows:"));
			PART_PageSizePanel.Children.Add(PART_PageSizeCombo);

			PART_First = CreateNavigationButton("PART_First", "|<", "First page");
			PART_First.Click += OnFirstClick;

			PART_Prev = CreateNavigationButton("PART_Prev", "<", "Previous page");
			PART_Prev.Click += OnPrevClick;

			// Left empty here; the page buttons are added at run time elsewhere in the class.
			PART_NumberedPages = CreateRow("PART_NumberedPages", 2);
			PART_NumberedPages.VerticalAlignment = VerticalAlignment.Center;

			PART_Next = CreateNavigationButton("PART_Next", ">", "Next page");
			PART_Next.Click += OnNextClick;

			PART_Last = CreateNavigationButton("PART_Last", ">|", "Last page");
			PART_Last.Click += OnLastClick;

			PART_JumpInput = CreateJumpInput("PART_JumpInput");
			PART_JumpPanel = CreateRow("PART_JumpPanel", 4);
			PART_JumpPanel.VerticalAlignment = VerticalAlignment.Center;
			PART_JumpPanel.Children.Add(CreateBodyText("Go to:"));
			PART_JumpPanel.Children.Add(PART_JumpInput);

			// A null text leaves Text unset; the summary wording is filled in later.
			PART_Summary = CreateBodyText(null);
			PART_Summary.Name = "PART_Summary";
			PART_Summary.Margin = new Thickness(8, 0, 0, 0);

			// The overflow flyout holds a second page-size combo and jump box, wired to the same
			// handlers as the bar's copies.
			PART_OverflowPageSizeCombo = CreatePageSizeCombo("PART_OverflowPageSizeCombo");
			PART_OverflowPageSizePanel = CreateRow("PART_OverflowPageSizePanel", 4);
			PART_OverflowPageSizePanel.Children.Add(CreateBodyText("Rows:"));
			PART_OverflowPageSizePanel.Children.Add(PART_OverflowPageSizeCombo);

			PART_OverflowJumpInput = CreateJumpInput("PART_OverflowJumpInput");
			PART_OverflowJumpPanel = CreateRow("PART_OverflowJumpPanel", 4);
			PART_OverflowJumpPanel.Children.Add(CreateBodyText("Go to:"));
			PART_OverflowJumpPanel.Children.Add(PART_OverflowJumpInput);

			var overflowContent = new StackPanel { Spacing = 8, MinWidth = 180 };
			overflowContent.Children.Add(PART_OverflowPageSizePanel);
			overflowContent.Children.Add(PART_OverflowJumpPanel);

			PART_OverflowFlyout = new Flyout
			{
				Placement = FlyoutPlacementMode.Top,
				Content = overflowContent,
			};

			var overflowIcon = new FontIcon { Glyph = "\uE712", FontSize = 14 };
			// If the SymbolThemeFontFamily resource is absent, the icon keeps its default font
			// family.
			ApplyResource(overflowIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");

			PART_OverflowButton = CreateNavigationButton("PART_OverflowButton", overflowIcon, "Page options");
			PART_OverflowButton.Visibility = Visibility.Collapsed;
			PART_OverflowButton.Flyout = PART_OverflowFlyout;

			var bar = new StackPanel
			{
				Orientation = Orientation.Horizontal,
				Spacing = 4,
				VerticalAlignment = VerticalAlignment.Center,
				HorizontalAlignment = HorizontalAlignment.Right,
			};
			// The order of these Add calls is the on-screen order.
			bar.Children.Add(PART_PageSizePanel);
			bar.Children.Add(PART_First);
			bar.Children.Add(PART_Prev);
			bar.Children.Add(PART_NumberedPages);
			bar.Children.Add(PART_Next);
			bar.Children.Add(PART_Last);
			bar.Children.Add(PART_JumpPanel);
			bar.Children.Add(PART_Summary);
			bar.Children.Add(PART_OverflowButton);

			PART_InlineRoot = CreateRootBorder("PART_InlineRoot");
			PART_InlineRoot.Child = bar;
			return PART_InlineRoot;
		}

		/// <summary>
		/// A three-column grid: prev in an auto column, an indicator button that takes the
		/// remaining width, and next in an auto column. The indicator opens a flyout with the page
		/// list, jump box, page-size combo and summary.
		/// </summary>
		private Border CreateCompactLayout()
		{
			PART_CompactPrev = CreateNavigationButton("PART_CompactPrev", "<", "Previous page");
			// This reuses OnPrevClick from the inline layout.
			PART_CompactPrev.Click += OnPrevClick;

			PART_CompactIndicatorText = CreateBodyText(null);
			PART_CompactIndicatorText.Name = "PART_CompactIndicatorText";
			PART_CompactIndicatorText.TextTrimming = TextTrimming.CharacterEllipsis;

			var indicatorContent = new Grid
			{
				ColumnSpacing = 4,
				VerticalAlignment = VerticalAlignment.Center,
			};
			// The indicator text sits in a star column, so in a narrow bar it is squeezed and
			// CharacterEllipsis trims it, while the chevron keeps its auto width.
			indicatorContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			indicatorContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			indicatorContent.Children.Add(PART_CompactIndicatorText);
			indicatorContent.Children.Add(new FontIcon
			{
				Glyph = "\uE70D",
				FontSize = 10,
				VerticalAlignment = VerticalAlignment.Center,
			});
			// Index 1 is the chevron icon added just above, so this depends on the order of the
			// two Add calls.
			Grid.SetColumn((FrameworkElement)indicatorContent.Children[1], 1);

			PART_CompactPages = new StackPanel
			{
				Name = "PART_CompactPages",
				Orientation = Orientation.Vertical,
				Spacing = 2,
			};

			// MaxHeight 240 caps the page list; longer lists scroll vertically instead of growing
			// the flyout.
			var pagesScroller = new ScrollViewer
			{
				MaxHeight = 240,
				VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
				Content = PART_CompactPages,
			};

			PART_CompactJumpInput = CreateJumpInput("PART_CompactJumpInput");
			PART_CompactJumpPanel = CreateRow("PART_CompactJumpPanel", 4);
			PART_CompactJumpPanel.Children.Add(CreateBodyText("Go to:"));
			PART_CompactJumpPanel.Children.Add(PART_CompactJumpInput);

			PART_CompactPageSizeCombo = CreatePageSizeCombo("PART_CompactPageSizeCombo");
			PART_CompactPageSizePanel = CreateRow("PART_CompactPageSizePanel", 4);
			PART_CompactPageSizePanel.Children.Add(CreateBodyText("Rows:"));
			PART_CompactPageSizePanel.Children.Add(PART_CompactPageSizeCombo);

			PART_CompactSummary = CreateBodyText(null);
			PART_CompactSummary.Name = "PART_CompactSummary";

			var compactContent = new StackPanel { Spacing = 8, MinWidth = 180 };
			compactContent.Children.Add(pagesScroller);
			compactContent.Children.Add(PART_CompactJumpPanel);
			compactContent.Children.Add(PART_CompactPageSizePanel);
			compactContent.Children.Add(PART_CompactSummary);

			PART_CompactFlyout = new Flyout
			{
				Placement = FlyoutPlacementMode.Top,
				Content = compactContent,
			};

			PART_CompactIndicator = new Button
			{
				Name = "PART_CompactIndicator",
				HorizontalAlignment = HorizontalAlignment.Stretch,
				VerticalAlignment = VerticalAlignment.Center,
				MinWidth = 0,
				Content = indicatorContent,
				Flyout = PART_CompactFlyout,
			};

			PART_CompactNext = CreateNavigationButton("PART_CompactNext", ">", "Next page");
			PART_CompactNext.Click += OnNextClick;

			var bar = new Grid
			{
				ColumnSpacing = 4,
				VerticalAlignment = VerticalAlignment.Center,
				HorizontalAlignment = HorizontalAlignment.Stretch,
			};
			bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			bar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			// PART_CompactPrev gets no SetColumn call and so stays in the default column 0.
			Grid.SetColumn(PART_CompactIndicator, 1);
			Grid.SetColumn(PART_CompactNext, 2);
			bar.Children.Add(PART_CompactPrev);
			bar.Children.Add(PART_CompactIndicator);
			bar.Children.Add(PART_CompactNext);

			PART_CompactRoot = CreateRootBorder("PART_CompactRoot");
			PART_CompactRoot.Visibility = Visibility.Collapsed;
			PART_CompactRoot.Child = bar;
			return PART_CompactRoot;
		}

		/// <summary>
		/// The combo starts with no items. Inline, overflow and compact combos all raise the one
		/// selection handler.
		/// </summary>
		private ComboBox CreatePageSizeCombo(string name)
		{
			var combo = new ComboBox
			{
				Name = name,
				MinWidth = 64,
				VerticalAlignment = VerticalAlignment.Center,
			};
			combo.SelectionChanged += HandlePageSizeSelectionChanged;
			return combo;
		}

		/// <summary>
		/// The three jump boxes share one KeyDown handler. The Number input scope only requests a
		/// numeric on-screen keyboard and does not block other characters, so typed text still has
		/// to be checked where it is parsed.
		/// </summary>
		private TextBox CreateJumpInput(string name)
		{
			var input = new TextBox
			{
				Name = name,
				MinWidth = 48,
				Width = 56,
				VerticalAlignment = VerticalAlignment.Center,
				InputScope = new InputScope
				{
					Names = { new InputScopeName { NameValue = InputScopeNameValue.Number } },
				},
			};
			input.KeyDown += HandleJumpInputKeyDown;
			return input;
		}

		private static StackPanel CreateRow(string name, double spacing)
		{
			return new StackPanel
			{
				Name = name,
				Orientation = Orientation.Horizontal,
				Spacing = spacing,
			};
		}

		/// <summary>
		/// Passing null leaves Text at its default. The font size comes from the XcFontSizeBody
		/// resource when it exists.
		/// </summary>
		private static TextBlock CreateBodyText(string text)
		{
			var textBlock = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
			if (text != null)
			{
				textBlock.Text = text;
			}
			ApplyResource(textBlock, TextBlock.FontSizeProperty, "XcFontSizeBody");
			return textBlock;
		}

		/// <summary>
		/// The content may be a string or an element such as the overflow FontIcon. A transparent
		/// background and zero border give a flat button, and the tooltip carries the full action
		/// name.
		/// </summary>
		private static Button CreateNavigationButton(string name, object content, string toolTip)
		{
			var button = new Button
			{
				Name = name,
				MinWidth = 32,
				Padding = new Thickness(4, 0, 4, 0),
				VerticalAlignment = VerticalAlignment.Center,
				Background = new SolidColorBrush(Colors.Transparent),
				BorderThickness = new Thickness(0),
				Content = content,
			};
			ToolTipService.SetToolTip(button, toolTip);
			return button;
		}

		/// <summary>
		/// Both layout roots get the same card look: a 1-pixel border, 4-pixel corners and padding,
		/// and themed background and stroke brushes.
		/// </summary>
		private static Border CreateRootBorder(string name)
		{
			var border = new Border
			{
				Name = name,
				BorderThickness = new Thickness(1),
				CornerRadius = new CornerRadius(4),
				Padding = new Thickness(4),
			};
			ApplyResource(border, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush");
			ApplyResource(border, Border.BorderBrushProperty, "ControlStrokeColorDefaultBrush");
			return border;
		}

		/// <summary>
		/// If there is no current Application or the key is missing, nothing is set and the
		/// property keeps its default without any error. A value that is found is stored as a plain
		/// local value, not as a resource reference.
		/// </summary>
		private static void ApplyResource(DependencyObject target, DependencyProperty property, string key)
		{
			var resources = Application.Current?.Resources;
			if (resources != null && resources.TryGetValue(key, out var value))
			{
				target.SetValue(property, value);
			}
		}
	}
}
