/*
 * Builds, in code, a header template whose grid has four columns, with widths bound to Band4.W0 to
 * W3 and captions bound to Band4.V0 to V3. Captions therefore line up with column widths that come
 * from the bound data, and the two helpers each create one bound column or one bound caption.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
	public sealed partial class SearchResultsGrid : UserControl
	{
		private static DataTemplate CreateHeaderGridTemplate()
		{
			// The factory runs for each template instance, so every header gets its own grid,
			// columns and bindings.
			return new DataTemplate(() =>
			{
				var headerGrid = new Grid { ColumnSpacing = 8 };

				headerGrid.ColumnDefinitions.Add(CreateBandColumn("Band4.W0"));
				headerGrid.ColumnDefinitions.Add(CreateBandColumn("Band4.W1"));
				headerGrid.ColumnDefinitions.Add(CreateBandColumn("Band4.W2"));
				headerGrid.ColumnDefinitions.Add(CreateBandColumn("Band4.W3"));

				headerGrid.Children.Add(CreateBandCaption(0, "Band4.V0"));
				headerGrid.Children.Add(CreateBandCaption(1, "Band4.V1"));
				headerGrid.Children.Add(CreateBandCaption(2, "Band4.V2"));
				headerGrid.Children.Add(CreateBandCaption(3, "Band4.V3"));

				return headerGrid;
			});
		}

		private static ColumnDefinition CreateBandColumn(string widthPath)
		{
			var column = new ColumnDefinition();
			// Width is bound rather than set, so the column follows later changes to the bound
			// value.
			BindingOperations.SetBinding(column, ColumnDefinition.WidthProperty, new Binding { Path = new PropertyPath(widthPath) });
			return column;
		}

		private static TextBlock CreateBandCaption(int column, string textPath)
		{
			var caption = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
				TextTrimming = TextTrimming.CharacterEllipsis
			};
			// Indices 0 to 3 place each caption in the column with the matching W path.
			Grid.SetColumn(caption, column);
			// Text that is too long is cut with an ellipsis and does not widen the column.
			BindingOperations.SetBinding(caption, TextBlock.TextProperty, new Binding { Path = new PropertyPath(textPath) });
			return caption;
		}
	}
}
