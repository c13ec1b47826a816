/*
 * Builds code-only row layouts whose content comes entirely from data bindings with no explicit
 * source, so each resolves against whatever DataContext the returned element inherits.
 * BuildBandRow lays out four text cells with widths and values taken from the Band5 object, while
 * the two jump builders attach the bound EntityId to a JumpToButton, alone or beside a text line.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
	public sealed partial class SearchResultsGrid : UserControl
	{
		private static UIElement BuildBandRow()
		{
			var grid = new Grid
			{
				ColumnSpacing = 8,
			};

			// Index 0 to 3 yields paths Band5.W0 to Band5.W3, so column widths come from the data
			// rather than being fixed.
			for (var index = 0; index < 4; index++)
			{
				var column = new ColumnDefinition();
				BindingOperations.SetBinding(column, ColumnDefinition.WidthProperty, new Binding { Path = new PropertyPath("Band5.W" + index) });
				grid.ColumnDefinitions.Add(column);
			}

			for (var index = 0; index < 4; index++)
			{
				var text = new TextBlock
				{
					VerticalAlignment = VerticalAlignment.Center,
					TextTrimming = TextTrimming.CharacterEllipsis,
				};
				// Text i sits in column i, so width Wi governs value Vi and overlong values trim
				// with an ellipsis.
				Grid.SetColumn(text, index);
				BindingOperations.SetBinding(text, TextBlock.TextProperty, new Binding { Path = new PropertyPath("Band5.V" + index) });
				grid.Children.Add(text);
			}

			return grid;
		}

		private static UIElement BuildJumpButton()
		{
			var button = new JumpToButton
			{
				Caption = "Go to entity",
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center,
			};
			BindingOperations.SetBinding(button, JumpToButton.EntityIdProperty, new Binding { Path = new PropertyPath("EntityId") });
			return button;
		}

		private static UIElement BuildEntityJumpRow()
		{
			var grid = new Grid();
			// The Auto column sizes to the button and the star column takes what remains, so long
			// text trims instead of pushing the button out.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

			var text = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
				TextTrimming = TextTrimming.CharacterEllipsis,
			};
			Grid.SetColumn(text, 0);
			BindingOperations.SetBinding(text, TextBlock.TextProperty, new Binding { Path = new PropertyPath("EntityJumpText") });
			grid.Children.Add(text);

			var button = new JumpToButton
			{
				Caption = "Go to entity",
				HorizontalAlignment = HorizontalAlignment.Right,
				VerticalAlignment = VerticalAlignment.Center,
			};
			Grid.SetColumn(button, 1);
			BindingOperations.SetBinding(button, JumpToButton.EntityIdProperty, new Binding { Path = new PropertyPath("EntityId") });
			grid.Children.Add(button);

			return grid;
		}
	}
}
