/*
 * Builds the row layout for the third band of search results: a grid of four text cells whose
 * column widths and texts are bound to W0–W3 and V0–V3 of the row's Band3 object. The DataTemplate
 * calls BuildBand3Row each time it is used, so each row gets its own grid.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.UI.Toolkit;
using Uno.Extensions.Reactive.Sources;
using Uno.Extensions.Reactive.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto;
using Galtaro.Api.Client;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
	public sealed partial class SearchResultsGrid : UserControl
	{
		/// <summary>
		/// Creates the template that lays out the four cells of the third band of a result row.
		/// </summary>
		private static DataTemplate CreateBand3RowTemplate()
		{
			return new DataTemplate(() => BuildBand3Row());
		}

		private static Grid BuildBand3Row()
		{
			var grid = new Grid
			{
				ColumnSpacing = 8d
			};

			for (var column = 0; column < 4; column++)
			{
				var definition = new ColumnDefinition();
				// Width index matches the text index below, so column 2 reads Band3.W2 and shows
				// Band3.V2.
				BindingOperations.SetBinding(
					definition,
					ColumnDefinition.WidthProperty,
					new Binding { Path = new PropertyPath($"Band3.W{column}") });
				grid.ColumnDefinitions.Add(definition);
			}

			for (var column = 0; column < 4; column++)
			{
				// Text longer than its bound column width is cut off with an ellipsis.
				var text = new TextBlock
				{
					VerticalAlignment = VerticalAlignment.Center,
					TextTrimming = TextTrimming.CharacterEllipsis
				};
				// Without this, all four cells would stack in column 0.
				Grid.SetColumn(text, column);
				BindingOperations.SetBinding(
					text,
					TextBlock.TextProperty,
					new Binding { Path = new PropertyPath($"Band3.V{column}") });
				grid.Children.Add(text);
			}

			return grid;
		}
	}
}
