using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Galtaro.Components.Primitives;

// The named parts that PagingControl.Layouts.cs builds in code (no PagingControl.xaml exists to
// declare them), and the two handlers it shares across the inline, overflow and compact parts.
public sealed partial class PagingControl
{
	private Border PART_InlineRoot, PART_CompactRoot;
	private StackPanel PART_PageSizePanel, PART_NumberedPages, PART_JumpPanel,
		PART_OverflowPageSizePanel, PART_OverflowJumpPanel,
		PART_CompactPages, PART_CompactJumpPanel, PART_CompactPageSizePanel;
	private ComboBox PART_PageSizeCombo, PART_OverflowPageSizeCombo, PART_CompactPageSizeCombo;
	private Button PART_First, PART_Prev, PART_Next, PART_Last, PART_OverflowButton,
		PART_CompactPrev, PART_CompactIndicator, PART_CompactNext;
	private TextBox PART_JumpInput, PART_OverflowJumpInput, PART_CompactJumpInput;
	private TextBlock PART_Summary, PART_CompactIndicatorText, PART_CompactSummary;
	private Flyout PART_OverflowFlyout, PART_CompactFlyout;

	private void HandlePageSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
		=> HandlePageSizeSelectionChanged(sender as ComboBox);

	// Enter jumps to the typed page; the overflow and compact inputs close their flyout on success.
	private void HandleJumpInputKeyDown(object sender, KeyRoutedEventArgs e)
	{
		if (e.Key != Windows.System.VirtualKey.Enter || sender is not TextBox input)
		{
			return;
		}

		TryJumpFrom(input,
			input == PART_OverflowJumpInput ? PART_OverflowFlyout
			: input == PART_CompactJumpInput ? PART_CompactFlyout
			: null);
		e.Handled = true;
	}
}
