/*
 * Builds the row template for search-result bands: each row is a four-column grid whose column
 * widths and cell texts bind to the row item's Band0 values, so the layout comes from the data.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
	public sealed partial class SearchResultsGrid : UserControl
	{
		private const int BandColumnCount = 4;

		private sealed record ExportField(string Header, Func<object, string> Read);

		private static DataTemplate CreateBandRowTemplate() => new DataTemplate(CreateBandRow);

		private static UIElement CreateBandRow()
		{
			var grid = new Grid { ColumnSpacing = 8d };

			for (var i = 0; i < BandColumnCount; i++)
			{
				var column = new ColumnDefinition();
				// Column i takes its width from Band0.W{i}; for i = 2 the path is Band0.W2.
				BindingOperations.SetBinding(column, ColumnDefinition.WidthProperty, new Binding { Path = new PropertyPath($"Band0.W{i}") });
				grid.ColumnDefinitions.Add(column);
			}

			for (var i = 0; i < BandColumnCount; i++)
			{
				var text = new TextBlock
				{
					VerticalAlignment = VerticalAlignment.Center,
					TextTrimming = TextTrimming.CharacterEllipsis,
				};
				// Puts text i in the column sized by Band0.W{i}, so each value V{i} lines up with
				// its width.
				Grid.SetColumn(text, i);
				BindingOperations.SetBinding(text, TextBlock.TextProperty, new Binding { Path = new PropertyPath($"Band0.V{i}") });
				grid.Children.Add(text);
			}

			return grid;
		}
	}
}
