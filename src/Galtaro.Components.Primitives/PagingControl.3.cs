/*
 * Builds the compact pager layout in code: a bordered row with an indicator button and a next-page
 * button, where the indicator's flyout holds a page-jump box, a page-size picker and a summary
 * line. Each named part is stored in a field with its input events wired to handlers, so those
 * fields are null until this method runs.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
namespace Galtaro.Components.Primitives
{
	public sealed partial class PagingControl : UserControl
	{
		private Border BuildCompactLayout()
		{
			// Each call adds one more OnSizeChanged subscription.
			SizeChanged += OnSizeChanged;

			// The unboxing cast throws unless this resource is a double; the value sizes both text
			// blocks.
			double bodyFontSize = (double)Application.Current.Resources["XcFontSizeBody"];

			PART_CompactJumpInput = new TextBox { Name = "PART_CompactJumpInput" };
			PART_CompactJumpInput.KeyDown += OnCompactJumpInputKeyDown;

			PART_CompactJumpPanel = new StackPanel { Name = "PART_CompactJumpPanel" };
			PART_CompactJumpPanel.Children.Add(PART_CompactJumpInput);

			_component_9 = new TextBlock { FontSize = bodyFontSize };

			PART_CompactPageSizeCombo = new ComboBox { Name = "PART_CompactPageSizeCombo" };
			PART_CompactPageSizeCombo.SelectionChanged += OnCompactPageSizeComboSelectionChanged;

			PART_CompactPageSizePanel = new StackPanel { Name = "PART_CompactPageSizePanel" };
			PART_CompactPageSizePanel.Children.Add(_component_9);
			PART_CompactPageSizePanel.Children.Add(PART_CompactPageSizeCombo);

			// This TextBlock is kept in both _component_10 and PART_CompactSummary.
			_component_10 = new TextBlock { Name = "PART_CompactSummary", FontSize = bodyFontSize };
			PART_CompactSummary = _component_10;

			var flyoutContent = new StackPanel();
			flyoutContent.Children.Add(PART_CompactJumpPanel);
			flyoutContent.Children.Add(PART_CompactPageSizePanel);
			flyoutContent.Children.Add(PART_CompactSummary);

			PART_CompactFlyout = new Flyout { Content = flyoutContent };

			// The Button's Flyout property opens the flyout on click, so no click handler is
			// attached.
			PART_CompactIndicator = new Button { Name = "PART_CompactIndicator", Flyout = PART_CompactFlyout };

			PART_CompactNext = new Button { Name = "PART_CompactNext" };
			ToolTipService.SetToolTip(PART_CompactNext, "Next page");
			PART_CompactNext.Click += OnCompactNextClick;

			var compactPanel = new StackPanel();
			compactPanel.Children.Add(PART_CompactIndicator);
			compactPanel.Children.Add(PART_CompactNext);

			_component_11 = new Border
			{
				Name = "PART_CompactRoot",
				Background = (Brush)Application.Current.Resources["CardBackgroundFillColorDefaultBrush"],
				BorderBrush = (Brush)Application.Current.Resources["ControlStrokeColorDefaultBrush"],
				Child = compactPanel
			};
			// The same Border is kept in both fields and returned.
			PART_CompactRoot = _component_11;

			return PART_CompactRoot;
		}
	}
}
