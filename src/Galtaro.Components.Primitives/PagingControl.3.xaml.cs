/*
 * Builds the paging control's visual tree in code rather than from markup. A root grid holds an
 * inline bar and a compact layout as overlapping children, and every interactive part is created
 * with its event handler already attached. ApplyResources then sets font sizes, the icon font and
 * the inline border's brushes from application resources. It runs once after the tree exists and
 * again on every actual-theme change, so the `_component_N` aliases it writes to must all be
 * assigned before it first runs.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Primitives;

/// <summary>
/// A paging control that displays page navigation and an optional page size selector.
/// </summary>
public sealed partial class PagingControl : Microsoft.UI.Xaml.Controls.UserControl
{
	private void InitializeComponent()
	{
		var root = new Grid();
		root.Children.Add(CreateInlineRoot());
		root.Children.Add(CreateCompactRoot());
		Content = root;

		ApplyResources();
		ActualThemeChanged += (sender, args) => ApplyResources();
	}

	private Border CreateInlineRoot()
	{
		_component_0 = new TextBlock();
		PART_PageSizeCombo = new ComboBox { Name = "PART_PageSizeCombo" };
		PART_PageSizeCombo.SelectionChanged += OnPageSizeSelectionChanged;
		// The order of Children sets the order of the label and combo box inside the panel.
		PART_PageSizePanel = new StackPanel
		{
			Name = "PART_PageSizePanel",
			Children = { _component_0, PART_PageSizeCombo },
		};

		PART_First = CreateNavigationButton("PART_First", "First page", OnFirstClick);
		PART_Prev = CreateNavigationButton("PART_Prev", "Previous page", OnPrevClick);
		PART_NumberedPages = new StackPanel { Name = "PART_NumberedPages" };
		PART_Next = CreateNavigationButton("PART_Next", "Next page", OnNextClick);
		PART_Last = CreateNavigationButton("PART_Last", "Last page", OnLastClick);

		_component_1 = new TextBlock();
		PART_JumpInput = new TextBox { Name = "PART_JumpInput" };
		PART_JumpInput.KeyDown += OnJumpInputKeyDown;
		PART_JumpPanel = new StackPanel
		{
			Name = "PART_JumpPanel",
			Children = { _component_1, PART_JumpInput },
		};

		PART_Summary = new TextBlock { Name = "PART_Summary" };
		// The summary gets its font size through this alias in ApplyResources.
		_component_2 = PART_Summary;

		PART_OverflowButton = CreateOverflowButton();

		PART_InlineRoot = new Border
		{
			Name = "PART_InlineRoot",
			Child = new StackPanel
			{
				Children =
				{
					PART_PageSizePanel,
					PART_First,
					PART_Prev,
					PART_NumberedPages,
					PART_Next,
					PART_Last,
					PART_JumpPanel,
					PART_Summary,
					PART_OverflowButton,
				},
			},
		};
		// Background and border brushes are applied through this alias, so they reach the inline
		// border but not the compact root.
		_component_6 = PART_InlineRoot;
		return PART_InlineRoot;
	}

	/// <summary>
	/// The flyout repeats the page-size and jump inputs as separate instances with their own
	/// handlers, so these controls are distinct from PART_PageSizeCombo and PART_JumpInput.
	/// </summary>
	private Button CreateOverflowButton()
	{
		_component_3 = new TextBlock();
		PART_OverflowPageSizeCombo = new ComboBox { Name = "PART_OverflowPageSizeCombo" };
		PART_OverflowPageSizeCombo.SelectionChanged += OnOverflowPageSizeSelectionChanged;
		PART_OverflowPageSizePanel = new StackPanel
		{
			Name = "PART_OverflowPageSizePanel",
			Children = { _component_3, PART_OverflowPageSizeCombo },
		};

		_component_4 = new TextBlock();
		PART_OverflowJumpInput = new TextBox { Name = "PART_OverflowJumpInput" };
		PART_OverflowJumpInput.KeyDown += OnOverflowJumpInputKeyDown;
		PART_OverflowJumpPanel = new StackPanel
		{
			Name = "PART_OverflowJumpPanel",
			Children = { _component_4, PART_OverflowJumpInput },
		};

		PART_OverflowFlyout = new Flyout
		{
			Content = new StackPanel
			{
				Children = { PART_OverflowPageSizePanel, PART_OverflowJumpPanel },
			},
		};

		// The glyph's font family comes from SymbolThemeFontFamily in ApplyResources.
		_component_5 = new FontIcon();
		var button = new Button
		{
			Name = "PART_OverflowButton",
			Content = _component_5,
			Flyout = PART_OverflowFlyout,
		};
		ToolTipService.SetToolTip(button, "Page options");
		return button;
	}

	/// <summary>
	/// The compact root is kept in PART_CompactRoot, like the inline root, so its visibility can be
	/// switched against the inline bar.
	/// </summary>
	private Border CreateCompactRoot()
	{
		PART_CompactPrev = CreateNavigationButton("PART_CompactPrev", "Previous page", OnCompactPrevClick);

		PART_CompactIndicatorText = new TextBlock { Name = "PART_CompactIndicatorText" };
		_component_7 = PART_CompactIndicatorText;

		PART_CompactPages = new StackPanel { Name = "PART_CompactPages" };
		// The page list scrolls vertically, and the scroll bar appears only when the pages
		// overflow.
		var pagesScroller = new ScrollViewer
		{
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
			Content = PART_CompactPages,
		};

		_component_8 = new TextBlock();

		PART_CompactRoot = new Border
		{
			Name = "PART_CompactRoot",
			Child = new StackPanel
			{
				Children = { PART_CompactPrev, PART_CompactIndicatorText, pagesScroller, _component_8 },
			},
		};
		return PART_CompactRoot;
	}

	/// <summary>
	/// The name lets the button be found as a template part, and the tooltip is also its only text,
	/// since no Content is set here.
	/// </summary>
	private static Button CreateNavigationButton(string name, string toolTip, RoutedEventHandler click)
	{
		var button = new Button { Name = name };
		ToolTipService.SetToolTip(button, toolTip);
		button.Click += click;
		return button;
	}

	/// <summary>
	/// Each key is checked on its own. A missing key or a value of another type skips that
	/// assignment, and the affected property keeps its previous value rather than being reset.
	/// </summary>
	private void ApplyResources()
	{
		if (LookupResource("XcFontSizeBody") is double bodyFontSize)
		{
			_component_0.FontSize = bodyFontSize;
			_component_1.FontSize = bodyFontSize;
			_component_2.FontSize = bodyFontSize;
			_component_3.FontSize = bodyFontSize;
			_component_4.FontSize = bodyFontSize;
			_component_7.FontSize = bodyFontSize;
			_component_8.FontSize = bodyFontSize;
		}

		if (LookupResource("SymbolThemeFontFamily") is FontFamily symbolFont)
		{
			_component_5.FontFamily = symbolFont;
		}

		if (LookupResource("CardBackgroundFillColorDefaultBrush") is Brush background)
		{
			_component_6.Background = background;
		}

		if (LookupResource("ControlStrokeColorDefaultBrush") is Brush borderBrush)
		{
			_component_6.BorderBrush = borderBrush;
		}
	}

	/// <summary>
	/// Returns null when the key is absent, which makes the type patterns in ApplyResources fail
	/// and skip the assignment.
	/// </summary>
	private static object LookupResource(string key)
	{
		return Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
	}
}
