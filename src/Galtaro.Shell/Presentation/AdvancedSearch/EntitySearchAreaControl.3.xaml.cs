/*
 * Takes already created controls, stores in fields those that other members of this class use, and
 * applies layout and theme settings to them. Buttons, the criteria grid and the criteria expander
 * also get their event handlers attached here, so clicks, resizes and expand or collapse reach
 * this class's handlers. Styles and brushes are read by key from the application's resources when
 * each method runs.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
	public sealed partial class EntitySearchAreaControl : UserControl
	{
		private void SetUpClearButton(Button button)
		{
			ClearButton = button;
			// Call once per button: each call adds ClearButton_Click again, so a repeated call
			// would make one click run the handler twice.
			button.Click += ClearButton_Click;
		}

		private void SetUpSearchButton(Button button)
		{
			SearchButton = button;
			// The AccentButtonStyle key must already be in the application resources, because the
			// lookup and the Style cast happen right here.
			button.Style = (Style)Application.Current.Resources["AccentButtonStyle"];
			button.Click += SearchButton_Click;
		}

		private static void SetUpStrongText(TextBlock textBlock)
		{
			textBlock.Style = (Style)Application.Current.Resources["BodyStrongTextBlockStyle"];
		}

		private static void SetUpSecondaryText(TextBlock textBlock)
		{
			textBlock.Foreground = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["TextFillColorSecondaryBrush"];
		}

		private void SetUpCriteriaGrid(Grid grid)
		{
			CriteriaGrid = grid;
			// SizeChanged fires whenever the grid's rendered size changes, including its first
			// layout pass.
			grid.SizeChanged += CriteriaGrid_SizeChanged;
		}

		private void SetUpCriteriaExpander(Expander expander)
		{
			CriteriaExpander = expander;
			// Row 0 is the first row, and it applies only when the expander's parent is a Grid.
			Grid.SetRow(expander, 0);
			// Expanding fires before the content opens, while Collapsed fires after it has closed.
			expander.Expanding += CriteriaExpander_Expanding;
			expander.Collapsed += CriteriaExpander_Collapsed;
		}

		private void SetUpResultsGrid(Grid grid)
		{
			ResultsGrid = grid;
		}

		private void SetUpResultsScroller(ScrollViewer scroller)
		{
			ResultsScroller = scroller;
			// Auto shows each scroll bar only when content overflows on that axis; both axes
			// scroll and zooming stays off.
			ScrollViewer.SetHorizontalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
			ScrollViewer.SetHorizontalScrollMode(scroller, ScrollMode.Enabled);
			ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
			ScrollViewer.SetVerticalScrollMode(scroller, ScrollMode.Enabled);
			ScrollViewer.SetZoomMode(scroller, ZoomMode.Disabled);
		}

		private void SetUpSearchSpinner(ProgressRing spinner)
		{
			SearchSpinner = spinner;
		}

		private void SetUpResultsStatus(TextBlock textBlock)
		{
			ResultsStatus = textBlock;
			SetUpSecondaryText(textBlock);
		}

		private void SetUpResultsStatusPanel(StackPanel panel)
		{
			ResultsStatusPanel = panel;
		}

		/// <summary>
		/// Static, so it styles the border without keeping a reference to it.
		/// </summary>
		private static void SetUpResultsFooterBorder(Border border)
		{
			Grid.SetRow(border, 0);
			border.BorderBrush = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"];
		}

		private void SetUpResultsCountText(TextBlock textBlock)
		{
			ResultsCountText = textBlock;
			SetUpSecondaryText(textBlock);
		}

		private void SetUpResultsPager(PagingControl pager)
		{
			ResultsPager = pager;
			// Column index 1 is the second column of the parent grid.
			Grid.SetColumn(pager, 1);
		}
	}
}
